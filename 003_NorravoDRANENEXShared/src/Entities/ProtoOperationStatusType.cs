namespace Norravo.DRANENEX.Shared.Entities
{
	using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoOperationStatusType {
        
        private int statusIdField;
        
        private string[] statusValueField;
        
        private ProtoHostType gnHostStatusField;
        
        private ProtoOperationStatusTypeCcHostStatus ccHostStatusField;
        
        private ProtoOperationStatusTypeDfHostStatus dfHostStatusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int statusId {
            get {
                return this.statusIdField;
            }
            set {
                this.statusIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] statusValue {
            get {
                return this.statusValueField;
            }
            set {
                this.statusValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoHostType gnHostStatus {
            get {
                return this.gnHostStatusField;
            }
            set {
                this.gnHostStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoOperationStatusTypeCcHostStatus ccHostStatus {
            get {
                return this.ccHostStatusField;
            }
            set {
                this.ccHostStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoOperationStatusTypeDfHostStatus dfHostStatus {
            get {
                return this.dfHostStatusField;
            }
            set {
                this.dfHostStatusField = value;
            }
        }
        
        /// <summary>
        /// statusId read as a NotificationStatus. Computed, never sent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public NotificationStatus StatusType {
            get {
                return (NotificationStatus)this.statusIdField;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoOperationStatusTypeCcHostStatus {
        
        private ProtoZalreTraSettingsType ccSettingsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsType ccSettings {
            get {
                return this.ccSettingsField;
            }
            set {
                this.ccSettingsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoOperationStatusTypeDfHostStatus {
        
        private ProtoDFDriveType[] drivesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("drive", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoDFDriveType[] drives {
            get {
                return this.drivesField;
            }
            set {
                this.drivesField = value;
            }
        }
    }
}
