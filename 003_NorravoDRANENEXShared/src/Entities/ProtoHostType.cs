namespace Norravo.DRANENEX.Shared.Entities
{
	using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoHostType {
        
        private string platformField;
        
        private string cpuField;
        
        private string ramField;
        
        private string graphicsField;
        
        private string ucVerField;
        
        private ProtoHostStateType stateField;
        
        private System.DateTime lastCleanTimeField;
        
        private bool lastCleanTimeFieldSpecified;
        
        private System.DateTime lastRegistryFixTimeField;
        
        private bool lastRegistryFixTimeFieldSpecified;
        
        private ProtoHostTypeDrive[] drivesField;
        
        private ProtoHostSettingsType settingsField;
        
        private ProtoHostAuditDataType auditField;

        private ProtoRegionalSettingsType regionalSettingsField;

        private ProtoHostTypeActivity activityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string platform {
            get {
                return this.platformField;
            }
            set {
                this.platformField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cpu {
            get {
                return this.cpuField;
            }
            set {
                this.cpuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ram {
            get {
                return this.ramField;
            }
            set {
                this.ramField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string graphics {
            get {
                return this.graphicsField;
            }
            set {
                this.graphicsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ucVer {
            get {
                return this.ucVerField;
            }
            set {
                this.ucVerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoHostStateType state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime lastCleanTime {
            get {
                return this.lastCleanTimeField;
            }
            set {
                this.lastCleanTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastCleanTimeSpecified {
            get {
                return this.lastCleanTimeFieldSpecified;
            }
            set {
                this.lastCleanTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime lastRegistryFixTime {
            get {
                return this.lastRegistryFixTimeField;
            }
            set {
                this.lastRegistryFixTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastRegistryFixTimeSpecified {
            get {
                return this.lastRegistryFixTimeFieldSpecified;
            }
            set {
                this.lastRegistryFixTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("drive", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoHostTypeDrive[] drives {
            get {
                return this.drivesField;
            }
            set {
                this.drivesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoHostSettingsType settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoHostAuditDataType audit {
            get {
                return this.auditField;
            }
            set {
                this.auditField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRegionalSettingsType regionalSettings
        {
            get
            {
                return this.regionalSettingsField;
            }
            set
            {
                this.regionalSettingsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoHostTypeActivity activity
        {
            get
            {
                return this.activityField;
            }
            set
            {
                this.activityField = value;
            }
        }
    }
}
