namespace Norravo.DRANENEX.Shared.Entities {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProtoSPCNetworkWifiType {
        
        private ProtoSPCNetworkWifiTypeState stateField;
        
        private bool stateFieldSpecified;
        
        private int apiVersionField;
        
        private bool apiVersionFieldSpecified;
        
        private ProtoSPCNetworkWifiTypeAccessPointsNumber accessPointsNumberField;
        
        private ProtoSPCNetworkWifiTypeInterfaces interfacesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkWifiTypeState state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stateSpecified {
            get {
                return this.stateFieldSpecified;
            }
            set {
                this.stateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int apiVersion {
            get {
                return this.apiVersionField;
            }
            set {
                this.apiVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool apiVersionSpecified {
            get {
                return this.apiVersionFieldSpecified;
            }
            set {
                this.apiVersionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkWifiTypeAccessPointsNumber accessPointsNumber {
            get {
                return this.accessPointsNumberField;
            }
            set {
                this.accessPointsNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkWifiTypeInterfaces interfaces {
            get {
                return this.interfacesField;
            }
            set {
                this.interfacesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProtoSPCNetworkWifiTypeAccessPointsNumber {
        
        private int entityIdField;

        private bool entityIdFieldSpecified;

        private int entityTypeIdField;

        private bool entityTypeIdFieldSpecified;

        private int valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityIdSpecified {
            get {
                return this.entityIdFieldSpecified;
            }
            set {
                this.entityIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityTypeId {
            get {
                return this.entityTypeIdField;
            }
            set {
                this.entityTypeIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityTypeIdSpecified {
            get {
                return this.entityTypeIdFieldSpecified;
            }
            set {
                this.entityTypeIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public int Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProtoSPCNetworkWifiTypeInterfaces {
        
        private ProtoSPCNetworkWifiInterfaceType[] interfaceField;
        
        private int entityIdField;
        
        private bool entityIdFieldSpecified;
        
        private int entityTypeIdField;
        
        private bool entityTypeIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("interface", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkWifiInterfaceType[] @interface {
            get {
                return this.interfaceField;
            }
            set {
                this.interfaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityIdSpecified {
            get {
                return this.entityIdFieldSpecified;
            }
            set {
                this.entityIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityTypeId {
            get {
                return this.entityTypeIdField;
            }
            set {
                this.entityTypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityTypeIdSpecified {
            get {
                return this.entityTypeIdFieldSpecified;
            }
            set {
                this.entityTypeIdFieldSpecified = value;
            }
        }
    }
}
