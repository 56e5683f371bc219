namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <summary>
    /// One date and time entry of a report extra data set, carried as the element's text.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPExtraDataSetTypeD {
        
        private System.DateTime ValueField;
        
        public ProtoRPExtraDataSetTypeD() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public System.DateTime Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
}
