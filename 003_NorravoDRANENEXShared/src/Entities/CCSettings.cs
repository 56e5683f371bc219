/*
 * Holds a cleaning configuration and builds it from a settings message. The message supplies
 * cookie domains, general wiping and deletion options, include and exclude lists of files,
 * directories and registry keys, and a schedule. Each message section is read only when present,
 * and each array is converted item by item into the matching entity type. The rule sets, users,
 * icons, startup items and uninstall items are not read by the message constructor and are filled
 * only through their setters.
 */
using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities.ZalreTra;
using System.Xml.Serialization;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class CCSettings
    {
        #region Member Variables
        private CCRules applicationRules;
        private CCRules windowsRules;
        private CCRules registryRules;
        private CCUsers users;
        private List<CCIcon> icons;
        private List<CCDrive> wipeFreeSpaceDrives;
        private List<string> cookieDomains;
        private List<CCFile> includeFiles;
        private List<CCDirectory> includeDirectories;
        private List<CCFile> excludeFiles;
        private List<CCDirectory> excludeDirectories;
        private List<CCRegistryKey> excludeRegistryKeys;
        private CCSchedule schedule;
        #endregion Member Variables

        #region Properties
        public CCRules ApplicationRules 
        { 
            get { return applicationRules; } 
            set { applicationRules = value; } 
        }
        public CCRules WindowsRules 
        { 
            get { return windowsRules; } 
            set { windowsRules = value; } 
        }
        public CCRules RegistryRules 
        { 
            get { return registryRules; } 
            set { registryRules = value; } 
        }
        public CCUsers Users 
        { 
            get { return users; } 
            set { users = value; } 
        }
        public List<CCIcon> Icons 
        { 
            get { return icons; } 
            set { icons = value; } 
        }
        public List<CCStartupItem> StartupItems { get; set; }
        public CCUninstallItems UninstallItems { get; set; }

        public CCDeletionMode DeletionMode { get; set; }
        /// <summary>
        /// Nullable so that a value absent from the message, whose Specified flag is false, stays
        /// distinguishable from an explicit false.
        /// </summary>
        public bool? WipeAlternateDataStreams { get; set; }
        public bool? WipeClusterTips { get; set; }
        public List<CCDrive> WipeFreeSpaceDrives 
        { 
            get { return wipeFreeSpaceDrives; } 
            set { wipeFreeSpaceDrives = value; } 
        }
        /// <summary>
        /// Unlike the two nullable wipe flags, this one has no unspecified state; it is copied
        /// straight from the message.
        /// </summary>
        public bool WipeMFTFreeSpace { get; set; }

        public bool DeleteWinTempFiles24Only { get; set; }
        #endregion Properties

        public List<string> CookieDomains 
        { 
            get { return cookieDomains; } 
            set { cookieDomains = value; } 
        }
        public List<CCFile> IncludeFiles 
        { 
            get { return includeFiles; } 
            set { includeFiles = value; } 
        }
        public List<CCDirectory> IncludeDirectories 
        { 
            get { return includeDirectories; } 
            set { includeDirectories = value; } 
        }

        public List<CCFile> ExcludeFiles 
        { 
            get { return excludeFiles; } 
            set { excludeFiles = value; } 
        }
        public List<CCDirectory> ExcludeDirectories 
        { 
            get { return excludeDirectories; } 
            set { excludeDirectories = value; } 
        }
        public List<CCRegistryKey> ExcludeRegistryKeys 
        { 
            get { return excludeRegistryKeys; } 
            set { excludeRegistryKeys = value; } 
        }

        public CCSchedule Schedule 
        { 
            get { return schedule; } 
            set { schedule = value; } 
        }

        #region Constructor
        public CCSettings()
        {
        }

        /// <summary>
        /// settings is dereferenced without a null check, so it must not be null. Each list
        /// property stays null when its source section or array is missing and becomes an empty
        /// list when the array is empty, so callers must handle both cases.
        /// </summary>
        public CCSettings(ProtoZalreTraSettingsTypeSettings settings)
        {
            if (settings.cookies != null)
                CookieDomains = new List<string>(settings.cookies);
            if (settings.general != null)
            {
                // If the general section is absent, the general options keep their defaults: false
                // for the plain flags and null for the two nullable wipe flags.
                DeleteWinTempFiles24Only = settings.general.deleteWinTempFiles24Only;
                DeletionMode = settings.general.deletionMode.ToCCDeletionMode();
                // The message value is used only when its Specified flag is set; otherwise null
                // records that the message gave no value.
                if (settings.general.wipeAlternateDataStreamsSpecified)
                    WipeAlternateDataStreams = settings.general.wipeAlternateDataStreams;
                else
                    WipeAlternateDataStreams = null;
                if (settings.general.wipeClusterTipsSpecified)
                    WipeClusterTips = settings.general.wipeClusterTips;
                else
                    WipeClusterTips = null;
                WipeMFTFreeSpace = settings.general.wipeMFTFreeSpace;
                // Each drive, directory, file and registry key entry is converted by its own
                // entity constructor, in array order.
                if (settings.general.wipeFreeSpaceDrives != null)
                {
                    WipeFreeSpaceDrives = new List<CCDrive>();
                    for (int i = 0; i < settings.general.wipeFreeSpaceDrives.Length; i++)
                        WipeFreeSpaceDrives.Add(new CCDrive(settings.general.wipeFreeSpaceDrives[i]));
                }
            }
            // The exclude section includes registry keys, while the include section below reads
            // only directories and files.
            if (settings.exclude != null)
            {
                if (settings.exclude.directory != null)
                {
                    ExcludeDirectories = new List<CCDirectory>();
                    for (int i = 0; i < settings.exclude.directory.Length; i++)
                        ExcludeDirectories.Add(new CCDirectory(settings.exclude.directory[i]));
                }
                if (settings.exclude.file != null)
                {
                    ExcludeFiles = new List<CCFile>();
                    for (int i = 0; i < settings.exclude.file.Length; i++)
                        ExcludeFiles.Add(new CCFile(settings.exclude.file[i]));
                }
                if (settings.exclude.regKey != null)
                {
                    ExcludeRegistryKeys = new List<CCRegistryKey>();
                    for (int i = 0; i < settings.exclude.regKey.Length; i++)
                        ExcludeRegistryKeys.Add(new CCRegistryKey(settings.exclude.regKey[i]));
                }
            }
            if (settings.include != null)
            {
                if (settings.include.directory != null)
                {
                    IncludeDirectories = new List<CCDirectory>();
                    for (int i = 0; i < settings.include.directory.Length; i++)
                        IncludeDirectories.Add(new CCDirectory(settings.include.directory[i]));
                }
                if (settings.include.file != null)
                {
                    IncludeFiles = new List<CCFile>();
                    for (int i = 0; i < settings.include.file.Length; i++)
                        IncludeFiles.Add(new CCFile(settings.include.file[i]));
                }
            }
            // Without a schedule section, Schedule stays null rather than holding a disabled
            // CCSchedule.
            if (settings.schedule != null)
                Schedule = new CCSchedule(settings.schedule);
            
        }
        #endregion
    }
}
