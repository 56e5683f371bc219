namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPGeneralGrouperType {
        
        private ProtoRPGeneralGrouperTypeMode modeField;
        
        private int topLastValueField;
        
        private bool topLastValueFieldSpecified;
        
        private ProtoRPGeneralGrouperTypeOperation operationField;
        
        private bool hideEmptyValuesField;
        
        private bool showOthersField;
        
        private bool showOthersFieldSpecified;
        
        public ProtoRPGeneralGrouperType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPGeneralGrouperTypeMode mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int topLastValue {
            get {
                return this.topLastValueField;
            }
            set {
                this.topLastValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool topLastValueSpecified {
            get {
                return this.topLastValueFieldSpecified;
            }
            set {
                this.topLastValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPGeneralGrouperTypeOperation operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool hideEmptyValues {
            get {
                return this.hideEmptyValuesField;
            }
            set {
                this.hideEmptyValuesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool showOthers {
            get {
                return this.showOthersField;
            }
            set {
                this.showOthersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showOthersSpecified {
            get {
                return this.showOthersFieldSpecified;
            }
            set {
                this.showOthersFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// A copy of every field.
        /// </summary>
        internal ProtoRPGeneralGrouperType Copy() {
            ProtoRPGeneralGrouperType copy = new ProtoRPGeneralGrouperType();
            copy.modeField = this.modeField;
            copy.topLastValueField = this.topLastValueField;
            copy.topLastValueFieldSpecified = this.topLastValueFieldSpecified;
            copy.operationField = this.operationField;
            copy.hideEmptyValuesField = this.hideEmptyValuesField;
            copy.showOthersField = this.showOthersField;
            copy.showOthersFieldSpecified = this.showOthersFieldSpecified;
            return copy;
        }
    }
}
