using System;
using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoZalreTraSettingsTypeSettings {
        
        private ProtoZalreTraSettingsTypeSettingsGeneral generalField;
        
        private string[] cookiesField;
        
        private string[] cookiesToDeleteField;
        
        private ProtoZalreTraSettingsTypeSettingsInclude includeField;
        
        private ProtoZalreTraSettingsTypeSettingsExclude excludeField;
        
        private ProtoSettingsScheduleType scheduleField;
        
        private ProtoDataHashesType cookiesToDeleteHashesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeSettingsGeneral general {
            get {
                return this.generalField;
            }
            set {
                this.generalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("domain", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] cookies {
            get {
                return this.cookiesField;
            }
            set {
                this.cookiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("domain", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] cookiesToDelete {
            get {
                return this.cookiesToDeleteField;
            }
            set {
                this.cookiesToDeleteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeSettingsInclude include {
            get {
                return this.includeField;
            }
            set {
                this.includeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeSettingsExclude exclude {
            get {
                return this.excludeField;
            }
            set {
                this.excludeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSettingsScheduleType schedule {
            get {
                return this.scheduleField;
            }
            set {
                this.scheduleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDataHashesType cookiesToDeleteHashes {
            get {
                return this.cookiesToDeleteHashesField;
            }
            set {
                this.cookiesToDeleteHashesField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeSettings"/> class.
        /// </summary>
        public ProtoZalreTraSettingsTypeSettings() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeSettings"/> class.
        /// </summary>
        /// <param name="settings">Settings.</param>
        public ProtoZalreTraSettingsTypeSettings(CCSettings settings) {
            if (settings == null)
                throw new ArgumentNullException("settings");

            if (settings.CookieDomains != null) {
                this.cookies = new string[settings.CookieDomains.Count];
                for (Int32 i = 0; i < settings.CookieDomains.Count; i++)
                    this.cookies[i] = settings.CookieDomains[i];
            }

            if (settings.ExcludeDirectories != null || settings.ExcludeFiles != null || settings.ExcludeRegistryKeys != null)
                this.exclude = new ProtoZalreTraSettingsTypeSettingsExclude(settings.ExcludeDirectories, settings.ExcludeFiles, settings.ExcludeRegistryKeys);

            if (settings.IncludeDirectories != null || settings.IncludeFiles != null)
                this.include = new ProtoZalreTraSettingsTypeSettingsInclude(settings.IncludeDirectories, settings.IncludeFiles);

            this.general = new ProtoZalreTraSettingsTypeSettingsGeneral(settings);
            this.schedule = new ProtoSettingsScheduleType(settings.Schedule);
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoZalreTraSettingsTypeSettingsGeneral {
        
        private ProtoZalreTraDeletionModeType deletionModeField;
        
        private bool deletionModeFieldSpecified;
        
        private ProtoZalreTraSettingsTypeSettingsGeneralDrive[] wipeFreeSpaceDrivesField;
        
        private bool wipeMFTFreeSpaceField;
        
        private bool wipeMFTFreeSpaceFieldSpecified;
        
        private bool deleteWinTempFiles24OnlyField;
        
        private bool deleteWinTempFiles24OnlyFieldSpecified;
        
        private bool wipeAlternateDataStreamsField;
        
        private bool wipeAlternateDataStreamsFieldSpecified;
        
        private bool wipeClusterTipsField;
        
        private bool wipeClusterTipsFieldSpecified;
        
        private bool deleteRecycleBinFiles24OnlyField;
        
        private bool deleteRecycleBinFiles24OnlyFieldSpecified;
        
        private bool showRegistryBackupPromptsField;
        
        private bool showRegistryBackupPromptsFieldSpecified;
        
        private bool hideRuleWarningMessagesField;
        
        private bool hideRuleWarningMessagesFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraDeletionModeType deletionMode {
            get {
                return this.deletionModeField;
            }
            set {
                this.deletionModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deletionModeSpecified {
            get {
                return this.deletionModeFieldSpecified;
            }
            set {
                this.deletionModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("drive", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoZalreTraSettingsTypeSettingsGeneralDrive[] wipeFreeSpaceDrives {
            get {
                return this.wipeFreeSpaceDrivesField;
            }
            set {
                this.wipeFreeSpaceDrivesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool wipeMFTFreeSpace {
            get {
                return this.wipeMFTFreeSpaceField;
            }
            set {
                this.wipeMFTFreeSpaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wipeMFTFreeSpaceSpecified {
            get {
                return this.wipeMFTFreeSpaceFieldSpecified;
            }
            set {
                this.wipeMFTFreeSpaceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool deleteWinTempFiles24Only {
            get {
                return this.deleteWinTempFiles24OnlyField;
            }
            set {
                this.deleteWinTempFiles24OnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deleteWinTempFiles24OnlySpecified {
            get {
                return this.deleteWinTempFiles24OnlyFieldSpecified;
            }
            set {
                this.deleteWinTempFiles24OnlyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool wipeAlternateDataStreams {
            get {
                return this.wipeAlternateDataStreamsField;
            }
            set {
                this.wipeAlternateDataStreamsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wipeAlternateDataStreamsSpecified {
            get {
                return this.wipeAlternateDataStreamsFieldSpecified;
            }
            set {
                this.wipeAlternateDataStreamsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool wipeClusterTips {
            get {
                return this.wipeClusterTipsField;
            }
            set {
                this.wipeClusterTipsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wipeClusterTipsSpecified {
            get {
                return this.wipeClusterTipsFieldSpecified;
            }
            set {
                this.wipeClusterTipsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool deleteRecycleBinFiles24Only {
            get {
                return this.deleteRecycleBinFiles24OnlyField;
            }
            set {
                this.deleteRecycleBinFiles24OnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deleteRecycleBinFiles24OnlySpecified {
            get {
                return this.deleteRecycleBinFiles24OnlyFieldSpecified;
            }
            set {
                this.deleteRecycleBinFiles24OnlyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool showRegistryBackupPrompts {
            get {
                return this.showRegistryBackupPromptsField;
            }
            set {
                this.showRegistryBackupPromptsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showRegistryBackupPromptsSpecified {
            get {
                return this.showRegistryBackupPromptsFieldSpecified;
            }
            set {
                this.showRegistryBackupPromptsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool hideRuleWarningMessages {
            get {
                return this.hideRuleWarningMessagesField;
            }
            set {
                this.hideRuleWarningMessagesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hideRuleWarningMessagesSpecified {
            get {
                return this.hideRuleWarningMessagesFieldSpecified;
            }
            set {
                this.hideRuleWarningMessagesFieldSpecified = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeSettingsGeneral"/> class.
        /// </summary>
        public ProtoZalreTraSettingsTypeSettingsGeneral() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeSettingsGeneral"/> class.
        /// </summary>
        /// <param name="settings">Settings.</param>
        public ProtoZalreTraSettingsTypeSettingsGeneral(CCSettings settings) {
            if (settings == null)
                throw new ArgumentNullException("settings");

            this.deleteWinTempFiles24Only = settings.DeleteWinTempFiles24Only;
            this.deleteWinTempFiles24OnlySpecified = true;

            switch (settings.DeletionMode) {
            case CCDeletionMode.Normal:
                this.deletionMode = ProtoZalreTraDeletionModeType.normal;
                break;
            case CCDeletionMode.SecureDOD:
                this.deletionMode = ProtoZalreTraDeletionModeType.secureDOD;
                break;
            case CCDeletionMode.SecureGutmann:
                this.deletionMode = ProtoZalreTraDeletionModeType.secureGutmann;
                break;
            case CCDeletionMode.SecureNSA:
                this.deletionMode = ProtoZalreTraDeletionModeType.secureNSA;
                break;
            case CCDeletionMode.SecureSimple:
                this.deletionMode = ProtoZalreTraDeletionModeType.secureSimple;
                break;
            }
            this.deletionModeSpecified = true;

            if (settings.WipeAlternateDataStreams.HasValue) {
                this.wipeAlternateDataStreams = settings.WipeAlternateDataStreams.Value;
                this.wipeAlternateDataStreamsSpecified = true;
            } else
                this.wipeAlternateDataStreamsSpecified = false;

            if (settings.WipeClusterTips.HasValue) {
                this.wipeClusterTips = settings.WipeClusterTips.Value;
                this.wipeClusterTipsSpecified = true;
            } else
                this.wipeClusterTipsSpecified = false;

            if (settings.WipeFreeSpaceDrives != null) {
                this.wipeFreeSpaceDrives = new ProtoZalreTraSettingsTypeSettingsGeneralDrive[settings.WipeFreeSpaceDrives.Count];
                for (Int32 i = 0; i < settings.WipeFreeSpaceDrives.Count; i++) {
                    this.wipeFreeSpaceDrives[i] = new ProtoZalreTraSettingsTypeSettingsGeneralDrive(settings.WipeFreeSpaceDrives[i]);
                }
            }

            this.wipeMFTFreeSpace = settings.WipeMFTFreeSpace;
            this.wipeMFTFreeSpaceSpecified = true;

        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoZalreTraSettingsTypeSettingsGeneralDrive {
        
        private string nameField;
        
        private bool isSelectedField;
        
        private ProtoDriveTraitsType[] traitsField;
        
        private string labelField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isSelected {
            get {
                return this.isSelectedField;
            }
            set {
                this.isSelectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("traits", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDriveTraitsType[] traits {
            get {
                return this.traitsField;
            }
            set {
                this.traitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeSettingsGeneralDrive"/> class.
        /// </summary>
        public ProtoZalreTraSettingsTypeSettingsGeneralDrive() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeSettingsGeneralDrive"/> class.
        /// </summary>
        /// <param name="drive">Drive.</param>
        public ProtoZalreTraSettingsTypeSettingsGeneralDrive(CCDrive drive) {
            if (drive == null)
                throw new ArgumentNullException("drive");

            this.isSelected = drive.Selected;
            this.name = drive.Name;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoZalreTraSettingsTypeSettingsInclude {
        
        private string[] fileField;
        
        private ProtoZalreTraSettingsTypeSettingsIncludeDirectory[] directoryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("file", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] file {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("directory", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeSettingsIncludeDirectory[] directory {
            get {
                return this.directoryField;
            }
            set {
                this.directoryField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeSettingsInclude"/> class.
        /// </summary>
        public ProtoZalreTraSettingsTypeSettingsInclude() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeSettingsInclude"/> class.
        /// </summary>
        /// <param name="directories">Directories.</param>
        /// <param name="files">Files.</param>
        public ProtoZalreTraSettingsTypeSettingsInclude(List<CCDirectory> directories, List<CCFile> files) {
            if (directories != null) {
                this.directory = new ProtoZalreTraSettingsTypeSettingsIncludeDirectory[directories.Count];
                for (Int32 i = 0; i < directories.Count; i++) {
                    this.directory[i] = new ProtoZalreTraSettingsTypeSettingsIncludeDirectory(directories[i]);
                }
            }
            if (files != null) {
                this.file = new string[files.Count];
                for (Int32 i = 0; i < files.Count; i++) {
                    this.file[i] = files[i].FullName;
                }
            } 
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoZalreTraSettingsTypeSettingsIncludeDirectory {
        
        private string pathField;
        
        private ProtoZalreTraSettingsTypeSettingsIncludeDirectoryTypesMode typesModeField;
        
        private string typesField;
        
        private ProtoZalreTraSettingsTypeSettingsIncludeDirectoryRecurse recurseField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeSettingsIncludeDirectoryTypesMode typesMode {
            get {
                return this.typesModeField;
            }
            set {
                this.typesModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string types {
            get {
                return this.typesField;
            }
            set {
                this.typesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeSettingsIncludeDirectoryRecurse recurse {
            get {
                return this.recurseField;
            }
            set {
                this.recurseField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeSettingsIncludeDirectory"/> class.
        /// </summary>
        public ProtoZalreTraSettingsTypeSettingsIncludeDirectory() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeSettingsIncludeDirectory"/> class.
        /// </summary>
        /// <param name="directory">Directory.</param>
        public ProtoZalreTraSettingsTypeSettingsIncludeDirectory(CCDirectory directory) {
            if (directory == null)
                throw new ArgumentNullException("directory");

            this.path = directory.FullName;
            switch (directory.Recurse) {
            case RecurseMode.FilesOnly:
                this.recurse = ProtoZalreTraSettingsTypeSettingsIncludeDirectoryRecurse.filesOnly;
                break;
            case RecurseMode.FilesSubfolders:
                this.recurse = ProtoZalreTraSettingsTypeSettingsIncludeDirectoryRecurse.filesSubfolders;
                break;
            case RecurseMode.FilesSubfoldersItself:
                this.recurse = ProtoZalreTraSettingsTypeSettingsIncludeDirectoryRecurse.filesSubfoldersItself;
                break;
            }
            this.types = directory.Extensions;
            switch (directory.ExtensionMode) {
            case ExtensionMode.All:
                this.typesMode = ProtoZalreTraSettingsTypeSettingsIncludeDirectoryTypesMode.all;
                break;
            case ExtensionMode.Custom:
                this.typesMode = ProtoZalreTraSettingsTypeSettingsIncludeDirectoryTypesMode.custom;
                break;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoZalreTraSettingsTypeSettingsExclude {
        
        private string[] fileField;
        
        private ProtoZalreTraSettingsTypeSettingsExcludeDirectory[] directoryField;
        
        private ProtoZalreTraSettingsTypeSettingsExcludeRegKey[] regKeyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("file", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] file {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("directory", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeSettingsExcludeDirectory[] directory {
            get {
                return this.directoryField;
            }
            set {
                this.directoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("regKey", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeSettingsExcludeRegKey[] regKey {
            get {
                return this.regKeyField;
            }
            set {
                this.regKeyField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeSettingsExclude"/> class.
        /// </summary>
        public ProtoZalreTraSettingsTypeSettingsExclude() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeSettingsExclude"/> class.
        /// </summary>
        /// <param name="directories">Directories.</param>
        /// <param name="files">Files.</param>
        /// <param name="regKeys">Reg keys.</param>
        public ProtoZalreTraSettingsTypeSettingsExclude(List<CCDirectory> directories, List<CCFile> files, List<CCRegistryKey> regKeys) {
            if (directories != null) {
                this.directory = new ProtoZalreTraSettingsTypeSettingsExcludeDirectory[directories.Count];
                for (Int32 i = 0; i < directories.Count; i++) {
                    this.directory[i] = new ProtoZalreTraSettingsTypeSettingsExcludeDirectory(directories[i]);
                }
            }
            if (files != null) {
                this.file = new string[files.Count];
                for (Int32 i = 0; i < files.Count; i++) {
                    this.file[i] = files[i].FullName;
                }
            }
            if (regKeys != null) {
                this.regKey = new ProtoZalreTraSettingsTypeSettingsExcludeRegKey[regKeys.Count];
                for (Int32 i = 0; i < regKeys.Count; i++) {
                    this.regKey[i] = new ProtoZalreTraSettingsTypeSettingsExcludeRegKey(regKeys[i]);
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoZalreTraSettingsTypeSettingsExcludeDirectory {
        
        private string pathField;
        
        private ProtoZalreTraSettingsTypeSettingsExcludeDirectoryTypesMode typesModeField;
        
        private string typesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeSettingsExcludeDirectoryTypesMode typesMode {
            get {
                return this.typesModeField;
            }
            set {
                this.typesModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string types {
            get {
                return this.typesField;
            }
            set {
                this.typesField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeSettingsExcludeDirectory"/> class.
        /// </summary>
        public ProtoZalreTraSettingsTypeSettingsExcludeDirectory() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeSettingsExcludeDirectory"/> class.
        /// </summary>
        /// <param name="directory">Directory.</param>
        public ProtoZalreTraSettingsTypeSettingsExcludeDirectory(CCDirectory directory) {
            if (directory == null)
                throw new ArgumentNullException("directory");

            this.path = directory.FullName;
            this.types = directory.Extensions;
            switch (directory.ExtensionMode) {
            case ExtensionMode.All:
                this.typesMode = ProtoZalreTraSettingsTypeSettingsExcludeDirectoryTypesMode.all;
                break;
            case ExtensionMode.Custom:
                this.typesMode = ProtoZalreTraSettingsTypeSettingsExcludeDirectoryTypesMode.custom;
                break;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoZalreTraSettingsTypeSettingsExcludeRegKey {
        
        private ProtoZalreTraSettingsTypeSettingsExcludeRegKeyHive hiveField;
        
        private string pathField;
        
        private string valueNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeSettingsExcludeRegKeyHive hive {
            get {
                return this.hiveField;
            }
            set {
                this.hiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string valueName {
            get {
                return this.valueNameField;
            }
            set {
                this.valueNameField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeSettingsExcludeRegKey"/> class.
        /// </summary>
        public ProtoZalreTraSettingsTypeSettingsExcludeRegKey() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeSettingsExcludeRegKey"/> class.
        /// </summary>
        /// <param name="key">Key.</param>
        public ProtoZalreTraSettingsTypeSettingsExcludeRegKey(CCRegistryKey key) {
            switch (key.Hive) {
            case RegistryHive.HKCR:
                this.hive = ProtoZalreTraSettingsTypeSettingsExcludeRegKeyHive.hkcr;
                break;
            case RegistryHive.HKCU:
                this.hive = ProtoZalreTraSettingsTypeSettingsExcludeRegKeyHive.hkcu;
                break;
            case RegistryHive.HKLM:
                this.hive = ProtoZalreTraSettingsTypeSettingsExcludeRegKeyHive.hklm;
                break;
            case RegistryHive.HKU:
                this.hive = ProtoZalreTraSettingsTypeSettingsExcludeRegKeyHive.hku;
                break;
            }
            this.path = key.Path;
        }
    }

}
