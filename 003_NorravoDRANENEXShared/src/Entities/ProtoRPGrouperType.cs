namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPGrouperType {
        
        private int idField;
        
        private ProtoRPGeneralGrouperType generalOptionsField;
        
        private ProtoRPTimeGrouperType timeOptionsField;
        
        public ProtoRPGrouperType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPGeneralGrouperType generalOptions {
            get {
                return this.generalOptionsField;
            }
            set {
                this.generalOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPTimeGrouperType timeOptions {
            get {
                return this.timeOptionsField;
            }
            set {
                this.timeOptionsField = value;
            }
        }
        
        /// <summary>
        /// A copy that shares no object with this grouper: each option block is copied too.
        /// </summary>
        public ProtoRPGrouperType DeepClone() {
            ProtoRPGrouperType clone = new ProtoRPGrouperType();
            clone.idField = this.idField;
            clone.generalOptionsField = this.generalOptionsField == null ? null : this.generalOptionsField.Copy();
            clone.timeOptionsField = this.timeOptionsField == null ? null : this.timeOptionsField.Copy();
            return clone;
        }
    }
}
