namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <summary>
    /// One floating point entry of a report data set, carried as the element's text.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPDataSetTypeF {
        
        private float ValueField;
        
        public ProtoRPDataSetTypeF() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public float Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
}
