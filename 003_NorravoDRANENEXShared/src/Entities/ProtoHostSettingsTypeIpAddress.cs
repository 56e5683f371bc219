namespace Norravo.DRANENEX.Shared.Entities
{
	using System;
	using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoHostSettingsTypeIpAddress {
        
        private string ipField;
        
        private bool isDefaultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ip {
            get {
                return this.ipField;
            }
            set {
                this.ipField = value;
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
        
        public ProtoHostSettingsTypeIpAddress() {
        }
        
        /// <summary>
        /// The reverse of IPAddressEx(ProtoHostSettingsTypeIpAddress).
        /// </summary>
        public ProtoHostSettingsTypeIpAddress(IPAddressEx ip) {
            if (ip == null)
                throw new ArgumentNullException("ip");

            this.ip = ip.IP;
            this.isDefault = ip.IsDefault;
        }
    }
}
