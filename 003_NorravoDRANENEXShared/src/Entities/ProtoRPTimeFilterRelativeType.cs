namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPTimeFilterRelativeType {
        
        private ProtoRPTimeFilterRelativeTypeMode modeField;
        
        private ProtoRPTimeFilterRelativeTypeUnit unitField;
        
        private int valueField;
        
        public ProtoRPTimeFilterRelativeType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPTimeFilterRelativeTypeMode mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPTimeFilterRelativeTypeUnit unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <summary>
        /// A copy of every field.
        /// </summary>
        internal ProtoRPTimeFilterRelativeType Copy() {
            ProtoRPTimeFilterRelativeType copy = new ProtoRPTimeFilterRelativeType();
            copy.modeField = this.modeField;
            copy.unitField = this.unitField;
            copy.valueField = this.valueField;
            return copy;
        }
    }
}
