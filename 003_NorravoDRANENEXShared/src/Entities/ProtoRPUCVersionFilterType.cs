namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPUCVersionFilterType {
        
        private ProtoRPUCVersionFilterTypeMode modeField;
        
        private ProtoRPUCVersionFilterTypeComparer comparerField;
        
        private string versionField;
        
        public ProtoRPUCVersionFilterType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPUCVersionFilterTypeMode mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPUCVersionFilterTypeComparer comparer {
            get {
                return this.comparerField;
            }
            set {
                this.comparerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <summary>
        /// A copy of every field.
        /// </summary>
        internal ProtoRPUCVersionFilterType Copy() {
            ProtoRPUCVersionFilterType copy = new ProtoRPUCVersionFilterType();
            copy.modeField = this.modeField;
            copy.comparerField = this.comparerField;
            copy.versionField = this.versionField;
            return copy;
        }
    }
}
