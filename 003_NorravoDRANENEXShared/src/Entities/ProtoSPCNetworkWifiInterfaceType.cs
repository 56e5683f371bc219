namespace Norravo.DRANENEX.Shared.Entities {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProtoSPCNetworkWifiInterfaceType {
        
        private string profileNameField;
        
        private string ssidField;
        
        private long frequencyField;
        
        private bool frequencyFieldSpecified;
        
        private int channelField;
        
        private bool channelFieldSpecified;
        
        private int signalQualityField;
        
        private bool signalQualityFieldSpecified;
        
        private bool securityField;
        
        private bool securityFieldSpecified;
        
        private ProtoSPCNetworkWifiInterfaceTypeState stateField;
        
        private bool stateFieldSpecified;
        
        private ProtoSPCNetworkWifiInterfaceTypeDot11Type dot11TypeField;
        
        private bool dot11TypeFieldSpecified;
        
        private bool connectableField;
        
        private bool connectableFieldSpecified;
        
        private string notConnectableReasonField;
        
        private ProtoSPCNetworkWifiInterfaceTypeDot11CipherAlgorithm dot11CipherAlgorithmField;
        
        private bool dot11CipherAlgorithmFieldSpecified;
        
        private ProtoSPCNetworkWifiInterfaceTypeDot11AuthAlgorithm dot11AuthAlgorithmField;
        
        private bool dot11AuthAlgorithmFieldSpecified;
        
        private ProtoSPCNetworkWifiInterfaceTypeFlags[] flagsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string profileName {
            get {
                return this.profileNameField;
            }
            set {
                this.profileNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ssid {
            get {
                return this.ssidField;
            }
            set {
                this.ssidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long frequency {
            get {
                return this.frequencyField;
            }
            set {
                this.frequencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool frequencySpecified {
            get {
                return this.frequencyFieldSpecified;
            }
            set {
                this.frequencyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int channel {
            get {
                return this.channelField;
            }
            set {
                this.channelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool channelSpecified {
            get {
                return this.channelFieldSpecified;
            }
            set {
                this.channelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int signalQuality {
            get {
                return this.signalQualityField;
            }
            set {
                this.signalQualityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signalQualitySpecified {
            get {
                return this.signalQualityFieldSpecified;
            }
            set {
                this.signalQualityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool securitySpecified {
            get {
                return this.securityFieldSpecified;
            }
            set {
                this.securityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkWifiInterfaceTypeState state {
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
        public ProtoSPCNetworkWifiInterfaceTypeDot11Type dot11Type {
            get {
                return this.dot11TypeField;
            }
            set {
                this.dot11TypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dot11TypeSpecified {
            get {
                return this.dot11TypeFieldSpecified;
            }
            set {
                this.dot11TypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool connectable {
            get {
                return this.connectableField;
            }
            set {
                this.connectableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectableSpecified {
            get {
                return this.connectableFieldSpecified;
            }
            set {
                this.connectableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string notConnectableReason {
            get {
                return this.notConnectableReasonField;
            }
            set {
                this.notConnectableReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkWifiInterfaceTypeDot11CipherAlgorithm dot11CipherAlgorithm {
            get {
                return this.dot11CipherAlgorithmField;
            }
            set {
                this.dot11CipherAlgorithmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dot11CipherAlgorithmSpecified {
            get {
                return this.dot11CipherAlgorithmFieldSpecified;
            }
            set {
                this.dot11CipherAlgorithmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkWifiInterfaceTypeDot11AuthAlgorithm dot11AuthAlgorithm {
            get {
                return this.dot11AuthAlgorithmField;
            }
            set {
                this.dot11AuthAlgorithmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dot11AuthAlgorithmSpecified {
            get {
                return this.dot11AuthAlgorithmFieldSpecified;
            }
            set {
                this.dot11AuthAlgorithmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("flags", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkWifiInterfaceTypeFlags[] flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
    }
}
