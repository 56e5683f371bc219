namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPEntityTopologyDefinitionType {
        
        private int fromEntityTypeIdField;
        
        private bool fromEntityTypeIdFieldSpecified;
        
        private int toEntityTypeIdField;
        
        public ProtoRPEntityTopologyDefinitionType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fromEntityTypeId {
            get {
                return this.fromEntityTypeIdField;
            }
            set {
                this.fromEntityTypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fromEntityTypeIdSpecified {
            get {
                return this.fromEntityTypeIdFieldSpecified;
            }
            set {
                this.fromEntityTypeIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int toEntityTypeId {
            get {
                return this.toEntityTypeIdField;
            }
            set {
                this.toEntityTypeIdField = value;
            }
        }
    }
}
