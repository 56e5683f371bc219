using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProtoDFSettingsTypeApplicationOptionsDefragMovement
    {
        private bool moveLargeFileToEndField;
        private int minimumFileSizeField;
        private bool minimumFileSizeFieldSpecified;
        private bool moveSpecifiedFileTypesField;
        private bool moveSpecifiedFileTypesFieldSpecified;
        private bool moveLargeFilesDuringFreespaceDefragField;
        private bool moveLargeFilesDuringFreespaceDefragFieldSpecified;
        private ProtoDFSettingsTypeApplicationOptionsDefragMovementFileType[] fileTypesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool moveLargeFileToEnd
        {
            get
            {
                return this.moveLargeFileToEndField;
            }
            set
            {
                this.moveLargeFileToEndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int minimumFileSize
        {
            get
            {
                return this.minimumFileSizeField;
            }
            set
            {
                this.minimumFileSizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minimumFileSizeSpecified
        {
            get
            {
                return this.minimumFileSizeFieldSpecified;
            }
            set
            {
                this.minimumFileSizeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool moveSpecifiedFileTypes
        {
            get
            {
                return this.moveSpecifiedFileTypesField;
            }
            set
            {
                this.moveSpecifiedFileTypesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool moveSpecifiedFileTypesSpecified
        {
            get
            {
                return this.moveSpecifiedFileTypesFieldSpecified;
            }
            set
            {
                this.moveSpecifiedFileTypesFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool moveLargeFilesDuringFreespaceDefrag
        {
            get
            {
                return this.moveLargeFilesDuringFreespaceDefragField;
            }
            set
            {
                this.moveLargeFilesDuringFreespaceDefragField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool moveLargeFilesDuringFreespaceDefragSpecified
        {
            get
            {
                return this.moveLargeFilesDuringFreespaceDefragFieldSpecified;
            }
            set
            {
                this.moveLargeFilesDuringFreespaceDefragFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("fileType", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public ProtoDFSettingsTypeApplicationOptionsDefragMovementFileType[] fileTypes
        {
            get
            {
                return this.fileTypesField;
            }
            set
            {
                this.fileTypesField = value;
            }
        }

        public ProtoDFSettingsTypeApplicationOptionsDefragMovement() { }

        public ProtoDFSettingsTypeApplicationOptionsDefragMovement(Norravo.DRANENEX.Shared.Entities.Defraggler.DFDefragMovementOptions options)
        {
            if (options == null) throw new ArgumentNullException("options");

            this.moveLargeFileToEnd = options.MoveLargeFileToEnd;
            this.minimumFileSize = options.MinimumFileSize;
            this.minimumFileSizeSpecified = true;
            this.moveSpecifiedFileTypes = options.MoveSpecifiedFileTypes;
            this.moveSpecifiedFileTypesSpecified = true;

            if (options.FileTypes != null)
            {
                this.fileTypes = new ProtoDFSettingsTypeApplicationOptionsDefragMovementFileType[options.FileTypes.Count];
                for (int i = 0; i < options.FileTypes.Count; i++)
                {
                    this.fileTypes[i] = new ProtoDFSettingsTypeApplicationOptionsDefragMovementFileType(options.FileTypes[i]);
                }
            }

            this.moveLargeFilesDuringFreespaceDefrag = options.MoveLargeFilesDuringFreespaceDefrag;
            this.moveLargeFilesDuringFreespaceDefragSpecified = true;
        }
    }
}
