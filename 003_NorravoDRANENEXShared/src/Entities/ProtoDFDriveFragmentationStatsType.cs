namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoDFDriveFragmentationStatsType
    {
        private long fragmentedFilesField;

        private long fragmentedFileSizeField;

        private long totalFragmentsField;

        private float fragmentationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long fragmentedFiles
        {
            get
            {
                return this.fragmentedFilesField;
            }
            set
            {
                this.fragmentedFilesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long fragmentedFileSize
        {
            get
            {
                return this.fragmentedFileSizeField;
            }
            set
            {
                this.fragmentedFileSizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long totalFragments
        {
            get
            {
                return this.totalFragmentsField;
            }
            set
            {
                this.totalFragmentsField = value;
            }
        }

        /// <summary>
        /// Fragmentation in percent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float fragmentation
        {
            get
            {
                return this.fragmentationField;
            }
            set
            {
                this.fragmentationField = value;
            }
        }
    }
}
