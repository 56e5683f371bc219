namespace Norravo.DRANENEX.Shared.Entities
{
	using System;
	using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoNSNameType {
        
        private string nameField;
        
        private bool isDefaultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isDefault {
            get {
                return this.isDefaultField;
            }
            set {
                this.isDefaultField = value;
            }
        }
        
        public ProtoNSNameType() {
        }
        
        /// <summary>
        /// The reverse of NSName(ProtoNSNameType).
        /// </summary>
        public ProtoNSNameType(NSName name) {
            if (name == null)
                throw new ArgumentNullException("name");

            this.name = name.Name;
            this.isDefault = name.IsDefault;
        }
    }
}
