using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProtoDFSettingsTypeApplicationOptionsAdvanced
    {
        private bool showFolderEntriesInFileListField;
        private bool cacheAnalysisDataOfMultipleDrivesField;
        private bool useCustomFragmentationOptionsField;
        private bool excludeRestorePointsField;
        private bool excludeHibernationFileField;
        private bool stopVssWhenDefragNtfsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool showFolderEntriesInFileList
        {
            get
            {
                return this.showFolderEntriesInFileListField;
            }
            set
            {
                this.showFolderEntriesInFileListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool cacheAnalysisDataOfMultipleDrives
        {
            get
            {
                return this.cacheAnalysisDataOfMultipleDrivesField;
            }
            set
            {
                this.cacheAnalysisDataOfMultipleDrivesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool useCustomFragmentationOptions
        {
            get
            {
                return this.useCustomFragmentationOptionsField;
            }
            set
            {
                this.useCustomFragmentationOptionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool excludeRestorePoints
        {
            get
            {
                return this.excludeRestorePointsField;
            }
            set
            {
                this.excludeRestorePointsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool excludeHibernationFile
        {
            get
            {
                return this.excludeHibernationFileField;
            }
            set
            {
                this.excludeHibernationFileField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool stopVssWhenDefragNtfs
        {
            get
            {
                return this.stopVssWhenDefragNtfsField;
            }
            set
            {
                this.stopVssWhenDefragNtfsField = value;
            }
        }

        public ProtoDFSettingsTypeApplicationOptionsAdvanced() { }

        public ProtoDFSettingsTypeApplicationOptionsAdvanced(Norravo.DRANENEX.Shared.Entities.Defraggler.DFAdvancedOptions options)
        {
            if (options == null) throw new ArgumentNullException("options");

            this.cacheAnalysisDataOfMultipleDrives = options.CacheAnalysisDataOfMultipleDrives;
            this.excludeHibernationFile = options.ExcludeHibernationFile;
            this.excludeRestorePoints = options.ExcludeRestorePointFiles;
            this.showFolderEntriesInFileList = options.ShowFolderEntriesInFileList;
            this.useCustomFragmentationOptions = options.UseCustomFragmentationOptions;
        }
    }
}
