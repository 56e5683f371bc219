namespace Norravo.DRANENEX.Shared.Entities
{
	using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoHostAuditDataType {
        
        private System.DateTime lastAuditTimeField;
        
        private bool lastAuditTimeFieldSpecified;
        
        private float generalScoreField;
        
        private bool generalScoreFieldSpecified;
        
        private ProtoHostAuditDataTypeZalretra zalretraField;
        
        private ProtoHostAuditDataTypeDefraggler defragglerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime lastAuditTime {
            get {
                return this.lastAuditTimeField;
            }
            set {
                this.lastAuditTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastAuditTimeSpecified {
            get {
                return this.lastAuditTimeFieldSpecified;
            }
            set {
                this.lastAuditTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float generalScore {
            get {
                return this.generalScoreField;
            }
            set {
                this.generalScoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool generalScoreSpecified {
            get {
                return this.generalScoreFieldSpecified;
            }
            set {
                this.generalScoreFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoHostAuditDataTypeZalretra zalretra {
            get {
                return this.zalretraField;
            }
            set {
                this.zalretraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoHostAuditDataTypeDefraggler defraggler {
            get {
                return this.defragglerField;
            }
            set {
                this.defragglerField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoHostAuditDataTypeZalretra {
        
        private float generalScoreField;
        
        private bool generalScoreFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float generalScore {
            get {
                return this.generalScoreField;
            }
            set {
                this.generalScoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool generalScoreSpecified {
            get {
                return this.generalScoreFieldSpecified;
            }
            set {
                this.generalScoreFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoHostAuditDataTypeDefraggler {
        
        private float generalScoreField;
        
        private bool generalScoreFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float generalScore {
            get {
                return this.generalScoreField;
            }
            set {
                this.generalScoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool generalScoreSpecified {
            get {
                return this.generalScoreFieldSpecified;
            }
            set {
                this.generalScoreFieldSpecified = value;
            }
        }
    }
}
