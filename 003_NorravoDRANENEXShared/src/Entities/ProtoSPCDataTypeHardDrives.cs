namespace Norravo.DRANENEX.Shared.Entities {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProtoSPCDataTypeHardDrives {
        
        private ProtoSPCHardDriveType[] driveField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("drive", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCHardDriveType[] drive {
            get {
                return this.driveField;
            }
            set {
                this.driveField = value;
            }
        }
    }
}
