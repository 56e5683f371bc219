namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPTimeGrouperType {
        
        private ProtoRPTimeLevelType groupByField;
        
        public ProtoRPTimeGrouperType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPTimeLevelType groupBy {
            get {
                return this.groupByField;
            }
            set {
                this.groupByField = value;
            }
        }
        
        /// <summary>
        /// A copy of every field.
        /// </summary>
        internal ProtoRPTimeGrouperType Copy() {
            ProtoRPTimeGrouperType copy = new ProtoRPTimeGrouperType();
            copy.groupByField = this.groupByField;
            return copy;
        }
    }
}
