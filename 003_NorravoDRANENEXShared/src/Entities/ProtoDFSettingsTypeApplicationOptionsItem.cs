using System;
using Norravo.DRANENEX.Shared.Entities.Defraggler;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProtoDFSettingsTypeApplicationOptionsItem
    {
        private ProtoDFItemExclusionModeType exclusionModeField;

        private bool resurseSubfoldersField;

        private ProtoExtensionModeType extensionModeField;

        private string extensionsField;

        private string directoryPathField;

        private string filePathField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDFItemExclusionModeType exclusionMode
        {
            get
            {
                return this.exclusionModeField;
            }
            set
            {
                this.exclusionModeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool resurseSubfolders
        {
            get
            {
                return this.resurseSubfoldersField;
            }
            set
            {
                this.resurseSubfoldersField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoExtensionModeType extensionMode
        {
            get
            {
                return this.extensionModeField;
            }
            set
            {
                this.extensionModeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string directoryPath
        {
            get
            {
                return this.directoryPathField;
            }
            set
            {
                this.directoryPathField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string filePath
        {
            get
            {
                return this.filePathField;
            }
            set
            {
                this.filePathField = value;
            }
        }

        public ProtoDFSettingsTypeApplicationOptionsItem() { }

        /// <summary>
        /// The reverse of <see cref="DFExcludeItem(ProtoDFSettingsTypeApplicationOptionsItem)"/>.
        /// An Unknown mode has no protocol value and leaves the enum's first member
        /// (fromAllDrives, all).
        /// </summary>
        public ProtoDFSettingsTypeApplicationOptionsItem(DFExcludeItem item)
        {
            if (item == null) throw new ArgumentNullException("item");

            switch (item.ExclusionMode)
            {
                case DFExclusionMode.FromAllDrives:
                    this.exclusionMode = ProtoDFItemExclusionModeType.fromAllDrives;
                    break;
                case DFExclusionMode.FromFolder:
                    this.exclusionMode = ProtoDFItemExclusionModeType.fromFolder;
                    break;
                case DFExclusionMode.File:
                    this.exclusionMode = ProtoDFItemExclusionModeType.file;
                    break;
            }
            switch (item.ExtensionMode)
            {
                case ExtensionMode.All:
                    this.extensionMode = ProtoExtensionModeType.all;
                    break;
                case ExtensionMode.Custom:
                    this.extensionMode = ProtoExtensionModeType.custom;
                    break;
            }
            this.resurseSubfolders = item.RecurseSubfolders;
            this.extensions = item.Extensions;
            this.directoryPath = item.DirectoryPath;
            this.filePath = item.FilePath;
        }
    }
}
