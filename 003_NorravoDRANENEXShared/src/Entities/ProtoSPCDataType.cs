namespace Norravo.DRANENEX.Shared.Entities {
    /// <summary>
    /// System-info (speccyData) part of a request or response: each SP*Get*Info action fills its own section.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProtoSPCDataType {
        
        private ProtoSPCOsType osField;
        
        private ProtoSPCMotherboardType motherboardField;
        
        private ProtoSPCMemoryType memoryField;
        
        private ProtoSPCCpusType cpusField;
        
        private ProtoSPCNetworkType networkField;
        
        private ProtoSPCPeripheralsType peripheralsField;
        
        private ProtoSPCAudioType audioField;
        
        private ProtoSPCDataTypeOpticalDrives opticalDrivesField;
        
        private ProtoSPCDataTypeHardDrives hardDrivesField;
        
        private ProtoSPCGraphicsType graphicsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCOsType os {
            get {
                return this.osField;
            }
            set {
                this.osField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCMotherboardType motherboard {
            get {
                return this.motherboardField;
            }
            set {
                this.motherboardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCMemoryType memory {
            get {
                return this.memoryField;
            }
            set {
                this.memoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCCpusType cpus {
            get {
                return this.cpusField;
            }
            set {
                this.cpusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkType network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCPeripheralsType peripherals {
            get {
                return this.peripheralsField;
            }
            set {
                this.peripheralsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCAudioType audio {
            get {
                return this.audioField;
            }
            set {
                this.audioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCDataTypeOpticalDrives opticalDrives {
            get {
                return this.opticalDrivesField;
            }
            set {
                this.opticalDrivesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCDataTypeHardDrives hardDrives {
            get {
                return this.hardDrivesField;
            }
            set {
                this.hardDrivesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCGraphicsType graphics {
            get {
                return this.graphicsField;
            }
            set {
                this.graphicsField = value;
            }
        }
    }
}
