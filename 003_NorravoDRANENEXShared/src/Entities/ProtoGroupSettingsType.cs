namespace Norravo.DRANENEX.Shared.Entities
{
	using System;
	using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoGroupSettingsType {
        
        private string guidField;
        
        private string nameField;
        
        private ProtoGroupSettingsTypeType typeField;
        
        private string defaultCredentialsIdField;
        
        private string ldapPathField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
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
        public ProtoGroupSettingsTypeType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string defaultCredentialsId {
            get {
                return this.defaultCredentialsIdField;
            }
            set {
                this.defaultCredentialsIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ldapPath {
            get {
                return this.ldapPathField;
            }
            set {
                this.ldapPathField = value;
            }
        }
        
        public ProtoGroupSettingsType() {
        }
        
        /// <summary>
        /// The reverse of GroupSettings(ProtoGroupSettingsType). GroupType.Unknown goes out as
        /// regular (see GroupType.ToProtoGroupType).
        /// </summary>
        public ProtoGroupSettingsType(GroupSettings settings) {
            if (settings == null)
                throw new ArgumentNullException("settings");

            this.guid = settings.Guid;
            this.name = settings.Name;
            this.type = settings.Type.ToProtoGroupType();
            this.defaultCredentialsId = settings.DefaultCredentialsGuid;
            this.ldapPath = settings.LdapPath;
        }
    }
}
