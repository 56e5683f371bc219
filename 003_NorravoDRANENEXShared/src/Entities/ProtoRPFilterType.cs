namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPFilterType {
        
        private int idField;
        
        private string[] generalOptionsField;
        
        private ProtoRPUCVersionFilterType ucVersionOptionsField;
        
        private ProtoRPTimeFilterType timeOptionsField;
        
        public ProtoRPFilterType() {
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
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("option", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] generalOptions {
            get {
                return this.generalOptionsField;
            }
            set {
                this.generalOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPUCVersionFilterType ucVersionOptions {
            get {
                return this.ucVersionOptionsField;
            }
            set {
                this.ucVersionOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPTimeFilterType timeOptions {
            get {
                return this.timeOptionsField;
            }
            set {
                this.timeOptionsField = value;
            }
        }
        
        /// <summary>
        /// A copy that shares no object with this filter: the option array and each option block
        /// are copied too.
        /// </summary>
        public ProtoRPFilterType DeepClone() {
            ProtoRPFilterType clone = new ProtoRPFilterType();
            clone.idField = this.idField;
            clone.generalOptionsField = this.generalOptionsField == null ? null : (string[])this.generalOptionsField.Clone();
            clone.ucVersionOptionsField = this.ucVersionOptionsField == null ? null : this.ucVersionOptionsField.Copy();
            clone.timeOptionsField = this.timeOptionsField == null ? null : this.timeOptionsField.Copy();
            return clone;
        }
    }
}
