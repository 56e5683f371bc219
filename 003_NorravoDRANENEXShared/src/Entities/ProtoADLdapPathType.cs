namespace Norravo.DRANENEX.Shared.Entities
{
	using System;
	using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoADLdapPathType {
        
        private string pathField;
        
        private string credentialsIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string credentialsId {
            get {
                return this.credentialsIdField;
            }
            set {
                this.credentialsIdField = value;
            }
        }
        
        public ProtoADLdapPathType() {
        }
        
        /// <summary>
        /// The reverse of LdapPathInfo(ProtoADLdapPathType).
        /// </summary>
        public ProtoADLdapPathType(LdapPathInfo item) {
            if (item == null)
                throw new ArgumentNullException("item");

            this.path = item.Path;
            this.credentialsId = item.CredentialsGuid;
        }
    }
}
