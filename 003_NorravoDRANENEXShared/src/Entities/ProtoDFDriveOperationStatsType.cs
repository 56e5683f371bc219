namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoDFDriveOperationStatsType
    {
        private ProtoDFDriveOperationStatusType statusField;

        private float percentDoneField;

        private ProtoDFDriveFragmentationStatsType analysisStatsField;

        private ProtoDFDriveFragmentationStatsType defragStatsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDFDriveOperationStatusType status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float percentDone
        {
            get
            {
                return this.percentDoneField;
            }
            set
            {
                this.percentDoneField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDFDriveFragmentationStatsType analysisStats
        {
            get
            {
                return this.analysisStatsField;
            }
            set
            {
                this.analysisStatsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDFDriveFragmentationStatsType defragStats
        {
            get
            {
                return this.defragStatsField;
            }
            set
            {
                this.defragStatsField = value;
            }
        }
    }
}
