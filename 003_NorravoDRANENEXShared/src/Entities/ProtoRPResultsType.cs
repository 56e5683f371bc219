namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <summary>
    /// The data of one report run: the values cube (x labels times y labels cells) with its labels
    /// and the extra data of each.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPResultsType {
        
        private ProtoRPDataSetType valuesField;
        
        private ProtoRPDataSetType xLabelsField;
        
        private ProtoRPDataSetType yLabelsField;
        
        private ProtoRPExtraDataSetType[] valuesExtraDataField;
        
        private ProtoRPExtraDataSetType[] xLabelsExtraDataField;
        
        private ProtoRPExtraDataSetType[] yLabelsExtraDataField;
        
        public ProtoRPResultsType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPDataSetType values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPDataSetType xLabels {
            get {
                return this.xLabelsField;
            }
            set {
                this.xLabelsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPDataSetType yLabels {
            get {
                return this.yLabelsField;
            }
            set {
                this.yLabelsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("valuesExtraData", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPExtraDataSetType[] valuesExtraData {
            get {
                return this.valuesExtraDataField;
            }
            set {
                this.valuesExtraDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("xLabelsExtraData", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPExtraDataSetType[] xLabelsExtraData {
            get {
                return this.xLabelsExtraDataField;
            }
            set {
                this.xLabelsExtraDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("yLabelsExtraData", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPExtraDataSetType[] yLabelsExtraData {
            get {
                return this.yLabelsExtraDataField;
            }
            set {
                this.yLabelsExtraDataField = value;
            }
        }
        
        /// <summary>
        /// Number of values (cells); not sent, computed from values. 0 when values is absent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int ValuesCount {
            get {
                return this.valuesField == null ? 0 : this.valuesField.CountOfType();
            }
        }
        
        /// <summary>
        /// Number of x labels; not sent, computed from xLabels. 0 when xLabels is absent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int XLablesCount {
            get {
                return this.xLabelsField == null ? 0 : this.xLabelsField.CountOfType();
            }
        }
        
        /// <summary>
        /// Number of y labels; not sent, computed from yLabels. 0 when yLabels is absent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int YLablesCount {
            get {
                return this.yLabelsField == null ? 0 : this.yLabelsField.CountOfType();
            }
        }
    }
}
