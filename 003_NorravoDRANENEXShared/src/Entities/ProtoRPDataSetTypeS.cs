namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <summary>
    /// One string entry of a report data set, carried as the element's text.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPDataSetTypeS {
        
        private string ValueField;
        
        private bool isEmptyField;
        
        public ProtoRPDataSetTypeS() {
            this.isEmptyField = false;
            // An element without text (an empty string) sets no text: the value stays empty.
            this.ValueField = string.Empty;
        }
        
        /// <summary>
        /// True when the entry has no value (e.g. a host never seen, no score); the element's text
        /// is then only a filler.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isEmpty {
            get {
                return this.isEmptyField;
            }
            set {
                this.isEmptyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
}
