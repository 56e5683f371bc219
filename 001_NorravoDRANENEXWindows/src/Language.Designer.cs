namespace Norravo.DRANENEX.Windows {
    internal partial class lang {

        internal static string ADVANCEDHOSTDETECTIONSCANFRM_Col_HostName {
            get {
                return ResourceManager.GetString("ADVANCEDHOSTDETECTIONSCANFRM_Col_HostName", resourceCulture);
            }
        }
        
        internal static string ADVANCEDHOSTDETECTIONSCANFRM_Col_IPAddress {
            get {
                return ResourceManager.GetString("ADVANCEDHOSTDETECTIONSCANFRM_Col_IPAddress", resourceCulture);
            }
        }
        
        internal static string ADVANCEDHOSTDETECTIONSCANFRM_DefaultCredentials {
            get {
                return ResourceManager.GetString("ADVANCEDHOSTDETECTIONSCANFRM_DefaultCredentials", resourceCulture);
            }
        }
        
        internal static string ADVANCEDHOSTDETECTIONSCANFRM_HostNameFound {
            get {
                return ResourceManager.GetString("ADVANCEDHOSTDETECTIONSCANFRM_HostNameFound", resourceCulture);
            }
        }
        
        internal static string ADVANCEDHOSTDETECTIONSCANFRM_HostOnline {
            get {
                return ResourceManager.GetString("ADVANCEDHOSTDETECTIONSCANFRM_HostOnline", resourceCulture);
            }
        }
        
        internal static string ADVANCEDHOSTDETECTIONSCANFRM_ImportGroupName {
            get {
                return ResourceManager.GetString("ADVANCEDHOSTDETECTIONSCANFRM_ImportGroupName", resourceCulture);
            }
        }
        
        internal static string ADVANCEDHOSTDETECTIONSCANFRM_ManyHostsNotAdded {
            get {
                return ResourceManager.GetString("ADVANCEDHOSTDETECTIONSCANFRM_ManyHostsNotAdded", resourceCulture);
            }
        }
        
        internal static string ADVANCEDHOSTDETECTIONSCANFRM_OneHostNotAdded {
            get {
                return ResourceManager.GetString("ADVANCEDHOSTDETECTIONSCANFRM_OneHostNotAdded", resourceCulture);
            }
        }
        
        internal static string ADVANCEDHOSTDETECTIONSCANFRM_Password {
            get {
                return ResourceManager.GetString("ADVANCEDHOSTDETECTIONSCANFRM_Password", resourceCulture);
            }
        }
        
        internal static string ADVANCEDHOSTDETECTIONSCANFRM_StopScan {
            get {
                return ResourceManager.GetString("ADVANCEDHOSTDETECTIONSCANFRM_StopScan", resourceCulture);
            }
        }
        
        internal static string ADVANCEDHOSTDETECTIONSCANFRM_UserName {
            get {
                return ResourceManager.GetString("ADVANCEDHOSTDETECTIONSCANFRM_UserName", resourceCulture);
            }
        }
        
        internal static string BTN_Abort {
            get {
                return ResourceManager.GetString("BTN_Abort", resourceCulture);
            }
        }
        
        internal static string BTN_Add {
            get {
                return ResourceManager.GetString("BTN_Add", resourceCulture);
            }
        }
        
        internal static string BTN_AddDots {
            get {
                return ResourceManager.GetString("BTN_AddDots", resourceCulture);
            }
        }
        
        internal static string BTN_Apply {
            get {
                return ResourceManager.GetString("BTN_Apply", resourceCulture);
            }
        }
        
        internal static string BTN_Browse {
            get {
                return ResourceManager.GetString("BTN_Browse", resourceCulture);
            }
        }
        
        internal static string BTN_Cancel {
            get {
                return ResourceManager.GetString("BTN_Cancel", resourceCulture);
            }
        }
        
        internal static string BTN_Close {
            get {
                return ResourceManager.GetString("BTN_Close", resourceCulture);
            }
        }

        internal static string BTN_Delete {
            get {
                return ResourceManager.GetString("BTN_Delete", resourceCulture);
            }
        }
        
        internal static string BTN_Edit {
            get {
                return ResourceManager.GetString("BTN_Edit", resourceCulture);
            }
        }
        
        internal static string BTN_EditDots {
            get {
                return ResourceManager.GetString("BTN_EditDots", resourceCulture);
            }
        }
        
        internal static string BTN_Finish {
            get {
                return ResourceManager.GetString("BTN_Finish", resourceCulture);
            }
        }
        
        internal static string BTN_NextArrow {
            get {
                return ResourceManager.GetString("BTN_NextArrow", resourceCulture);
            }
        }
        
        internal static string BTN_OK {
            get {
                return ResourceManager.GetString("BTN_OK", resourceCulture);
            }
        }
        
        internal static string BTN_PreviousArrow {
            get {
                return ResourceManager.GetString("BTN_PreviousArrow", resourceCulture);
            }
        }
        
        internal static string BTN_Scan {
            get {
                return ResourceManager.GetString("BTN_Scan", resourceCulture);
            }
        }

        internal static string CANCELINGFRM_FormTitle {
            get {
                return ResourceManager.GetString("CANCELINGFRM_FormTitle", resourceCulture);
            }
        }
        
        internal static string CANCELINGFRM_OperationBeingCanceled {
            get {
                return ResourceManager.GetString("CANCELINGFRM_OperationBeingCanceled", resourceCulture);
            }
        }

        internal static string CC_Settings_AddDomain {
            get {
                return ResourceManager.GetString("CC_Settings_AddDomain", resourceCulture);
            }
        }

        internal static string CC_Settings_AddFile {
            get {
                return ResourceManager.GetString("CC_Settings_AddFile", resourceCulture);
            }
        }
        
        internal static string CC_Settings_AddFolder {
            get {
                return ResourceManager.GetString("CC_Settings_AddFolder", resourceCulture);
            }
        }

        internal static string CC_Settings_AddRegistry {
            get {
                return ResourceManager.GetString("CC_Settings_AddRegistry", resourceCulture);
            }
        }
        
        internal static string CC_Settings_AllFiles {
            get {
                return ResourceManager.GetString("CC_Settings_AllFiles", resourceCulture);
            }
        }

        internal static string CC_Settings_CantAddEmptyDomain {
            get {
                return ResourceManager.GetString("CC_Settings_CantAddEmptyDomain", resourceCulture);
            }
        }
        
        internal static string CC_Settings_Cookies {
            get {
                return ResourceManager.GetString("CC_Settings_Cookies", resourceCulture);
            }
        }
        
        internal static string CC_Settings_CookiesToKeep {
            get {
                return ResourceManager.GetString("CC_Settings_CookiesToKeep", resourceCulture);
            }
        }

        internal static string CC_Settings_CustomFilesAndFoldersToDelete {
            get {
                return ResourceManager.GetString("CC_Settings_CustomFilesAndFoldersToDelete", resourceCulture);
            }
        }

        internal static string CC_Settings_CustomFilesFoldersRegistryToExclude {
            get {
                return ResourceManager.GetString("CC_Settings_CustomFilesFoldersRegistryToExclude", resourceCulture);
            }
        }

        internal static string CC_Settings_DOD5220 {
            get {
                return ResourceManager.GetString("CC_Settings_DOD5220", resourceCulture);
            }
        }

        internal static string CC_Settings_Edit {
            get {
                return ResourceManager.GetString("CC_Settings_Edit", resourceCulture);
            }
        }

        internal static string CC_Settings_EditFile_FormName {
            get {
                return ResourceManager.GetString("CC_Settings_EditFile_FormName", resourceCulture);
            }
        }

        internal static string CC_Settings_EditFolder_FormName {
            get {
                return ResourceManager.GetString("CC_Settings_EditFolder_FormName", resourceCulture);
            }
        }
        
        internal static string CC_Settings_EditRegistry_FormName {
            get {
                return ResourceManager.GetString("CC_Settings_EditRegistry_FormName", resourceCulture);
            }
        }
        
        internal static string CC_Settings_Exclude {
            get {
                return ResourceManager.GetString("CC_Settings_Exclude", resourceCulture);
            }
        }

        internal static string CC_Settings_ExtentionExample {
            get {
                return ResourceManager.GetString("CC_Settings_ExtentionExample", resourceCulture);
            }
        }
        
        internal static string CC_Settings_FilenameInvalid_DialogText {
            get {
                return ResourceManager.GetString("CC_Settings_FilenameInvalid_DialogText", resourceCulture);
            }
        }
        
        internal static string CC_Settings_FolderPathNotValid {
            get {
                return ResourceManager.GetString("CC_Settings_FolderPathNotValid", resourceCulture);
            }
        }

        internal static string CC_Settings_FormName_Group {
            get {
                return ResourceManager.GetString("CC_Settings_FormName_Group", resourceCulture);
            }
        }

        internal static string CC_Settings_FormName_Host {
            get {
                return ResourceManager.GetString("CC_Settings_FormName_Host", resourceCulture);
            }
        }
        
        internal static string CC_Settings_FormName_Network {
            get {
                return ResourceManager.GetString("CC_Settings_FormName_Network", resourceCulture);
            }
        }
        
        internal static string CC_Settings_General {
            get {
                return ResourceManager.GetString("CC_Settings_General", resourceCulture);
            }
        }
        
        internal static string CC_Settings_Gutmann {
            get {
                return ResourceManager.GetString("CC_Settings_Gutmann", resourceCulture);
            }
        }
        
        internal static string CC_Settings_Include {
            get {
                return ResourceManager.GetString("CC_Settings_Include", resourceCulture);
            }
        }
        
        internal static string CC_Settings_IncludeFilesOnly {
            get {
                return ResourceManager.GetString("CC_Settings_IncludeFilesOnly", resourceCulture);
            }
        }
        
        internal static string CC_Settings_IncludeFilesSubfolder {
            get {
                return ResourceManager.GetString("CC_Settings_IncludeFilesSubfolder", resourceCulture);
            }
        }
        
        internal static string CC_Settings_IncludeFilesSubfolderFolder {
            get {
                return ResourceManager.GetString("CC_Settings_IncludeFilesSubfolderFolder", resourceCulture);
            }
        }
        
        internal static string CC_Settings_NormalFileDeletion {
            get {
                return ResourceManager.GetString("CC_Settings_NormalFileDeletion", resourceCulture);
            }
        }
        
        internal static string CC_Settings_NSA {
            get {
                return ResourceManager.GetString("CC_Settings_NSA", resourceCulture);
            }
        }

        internal static string CC_Settings_OnlyDeleteTempOlder24 {
            get {
                return ResourceManager.GetString("CC_Settings_OnlyDeleteTempOlder24", resourceCulture);
            }
        }

        internal static string CC_Settings_PathInvalid {
            get {
                return ResourceManager.GetString("CC_Settings_PathInvalid", resourceCulture);
            }
        }
        
        internal static string CC_Settings_rdbtnFileTypes {
            get {
                return ResourceManager.GetString("CC_Settings_rdbtnFileTypes", resourceCulture);
            }
        }
        
        internal static string CC_Settings_Remove {
            get {
                return ResourceManager.GetString("CC_Settings_Remove", resourceCulture);
            }
        }
        
        internal static string CC_Settings_SecureDeletion {
            get {
                return ResourceManager.GetString("CC_Settings_SecureDeletion", resourceCulture);
            }
        }
        
        internal static string CC_Settings_SecureFileDeletion {
            get {
                return ResourceManager.GetString("CC_Settings_SecureFileDeletion", resourceCulture);
            }
        }

        internal static string CC_Settings_SimpleOverwrite {
            get {
                return ResourceManager.GetString("CC_Settings_SimpleOverwrite", resourceCulture);
            }
        }

        internal static string CC_Settings_SureWantToDelete_DialogText {
            get {
                return ResourceManager.GetString("CC_Settings_SureWantToDelete_DialogText", resourceCulture);
            }
        }

        internal static string CC_Settings_WillOverwriteCCSettingsForAllSelectedHost_DialogText {
            get {
                return ResourceManager.GetString("CC_Settings_WillOverwriteCCSettingsForAllSelectedHost_DialogText", resourceCulture);
            }
        }
        
        internal static string CC_Settings_WipeAlternateDataStreams {
            get {
                return ResourceManager.GetString("CC_Settings_WipeAlternateDataStreams", resourceCulture);
            }
        }
        
        internal static string CC_Settings_WipeClusterTips {
            get {
                return ResourceManager.GetString("CC_Settings_WipeClusterTips", resourceCulture);
            }
        }
        
        internal static string CC_Settings_WipeFreeSpace {
            get {
                return ResourceManager.GetString("CC_Settings_WipeFreeSpace", resourceCulture);
            }
        }
        
        internal static string CC_Settings_WipeMFT {
            get {
                return ResourceManager.GetString("CC_Settings_WipeMFT", resourceCulture);
            }
        }
        
        internal static string CC_UninstallZalreTra {
            get {
                return ResourceManager.GetString("CC_UninstallZalreTra", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerGridCol_FileSize {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerGridCol_FileSize", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerGridCol_FilesToBeDeleted {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerGridCol_FilesToBeDeleted", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerGridCol_Host {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerGridCol_Host", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerGridCol_Status {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerGridCol_Status", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerGridMenu_SaveToTextFile {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerGridMenu_SaveToTextFile", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerGridMenu_SortBy {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerGridMenu_SortBy", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerStatus_Analysis_Canceled {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerStatus_Analysis_Canceled", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerStatus_Analysis_Complete {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerStatus_Analysis_Complete", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerStatus_Analysis_CompleteProgress {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerStatus_Analysis_CompleteProgress", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerStatus_Analysis_Failed {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerStatus_Analysis_Failed", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerStatus_Analysis_Starting {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerStatus_Analysis_Starting", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerStatus_Clean_Canceled {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerStatus_Clean_Canceled", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerStatus_Clean_Complete {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerStatus_Clean_Complete", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerStatus_Clean_CompleteProgress {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerStatus_Clean_CompleteProgress", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerStatus_Clean_Failed {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerStatus_Clean_Failed", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerStatus_Clean_Starting {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerStatus_Clean_Starting", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerStatus_ClientNotInstalled {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerStatus_ClientNotInstalled", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerStatus_HostIsOffline {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerStatus_HostIsOffline", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerStatus_LicenseKeyExpired {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerStatus_LicenseKeyExpired", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerStatus_OnlineForAnotherDranenex {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerStatus_OnlineForAnotherDranenex", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_CleanerStatus_RetrievingResults {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_CleanerStatus_RetrievingResults", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryGridCol_Host {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryGridCol_Host", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryGridCol_ItemsToBeFixed {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryGridCol_ItemsToBeFixed", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryGridCol_Status {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryGridCol_Status", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryGridMenu_SaveToTextFile {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryGridMenu_SaveToTextFile", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryGridMenu_SortBy {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryGridMenu_SortBy", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_Analysis_AnotherOperation {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_Analysis_AnotherOperation", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_Analysis_Canceled {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_Analysis_Canceled", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_Analysis_Complete {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_Analysis_Complete", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_Analysis_CompleteProgress {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_Analysis_CompleteProgress", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_Analysis_Failed {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_Analysis_Failed", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_Analysis_Starting {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_Analysis_Starting", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_Analysis_TimedOut {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_Analysis_TimedOut", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_Clean_AnotherOperation {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_Clean_AnotherOperation", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_Clean_Canceled {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_Clean_Canceled", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_Clean_Complete {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_Clean_Complete", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_Clean_CompleteProgress {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_Clean_CompleteProgress", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_Clean_Failed {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_Clean_Failed", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_Clean_Starting {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_Clean_Starting", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_Clean_TimedOut {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_Clean_TimedOut", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_ClientNotInstalled {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_ClientNotInstalled", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_HostIsOffline {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_HostIsOffline", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_LicenseKeyExpired {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_LicenseKeyExpired", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RegistryStatus_OnlineForAnotherDranenex {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RegistryStatus_OnlineForAnotherDranenex", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_Rules_Custom {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_Rules_Custom", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_Rules_Default {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_Rules_Default", resourceCulture);
            }
        }
        
        internal static string CCGROUPVIEWCTRL_RulesChangedPromptText {
            get {
                return ResourceManager.GetString("CCGROUPVIEWCTRL_RulesChangedPromptText", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_BTN_CleanerAnalyze {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_BTN_CleanerAnalyze", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_BTN_CleanerCancel {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_BTN_CleanerCancel", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_BTN_CleanerClean {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_BTN_CleanerClean", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_BTN_RegistryCancel {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_BTN_RegistryCancel", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_BTN_RegistryFix {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_BTN_RegistryFix", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_BTN_RegistryScan {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_BTN_RegistryScan", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_BTN_SaveCleanerRules {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_BTN_SaveCleanerRules", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_BTN_SaveRegistryRules {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_BTN_SaveRegistryRules", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerAnalysis_NoRulesLoadedText {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerAnalysis_NoRulesLoadedText", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerAnalysis_NoRulesSelectedText {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerAnalysis_NoRulesSelectedText", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerBTN_ViewSummaryResults {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerBTN_ViewSummaryResults", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerClean_NoRulesLoadedText {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerClean_NoRulesLoadedText", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerClean_NoRulesSelectedText {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerClean_NoRulesSelectedText", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerGridCol_Description {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerGridCol_Description", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerGridCol_Size {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerGridCol_Size", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerMenu_Clean {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerMenu_Clean", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerMenu_SaveToTextFile {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerMenu_SaveToTextFile", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerMenu_SortBy {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerMenu_SortBy", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerMenu_SortByFileCount {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerMenu_SortByFileCount", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerMenu_SortByFileSize {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerMenu_SortByFileSize", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerMenu_SortByTreeOrder {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerMenu_SortByTreeOrder", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerMenu_ViewDetailedResults {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerMenu_ViewDetailedResults", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerMenu_ViewSummaryResults {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerMenu_ViewSummaryResults", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerResults_Analysis_Complete {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerResults_Analysis_Complete", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerResults_Analysis_DetailsText {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerResults_Analysis_DetailsText", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerResults_Analysis_FilesToBeRemoved {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerResults_Analysis_FilesToBeRemoved", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerResults_Clean_Complete {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerResults_Clean_Complete", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerResults_Clean_DetailsText {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerResults_Clean_DetailsText", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerResults_Clean_FilesRemoved {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerResults_Clean_FilesRemoved", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerResults_CleanWasBlockedMessage {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerResults_CleanWasBlockedMessage", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerResults_FilesCount {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerResults_FilesCount", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerStatus_Analysis_Analyzing {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerStatus_Analysis_Analyzing", resourceCulture);
            }
        }
        
        internal static string CCHOSTVIEWCTRL_CleanerStatus_Analysis_AnotherOperation {
            get {
                return ResourceManager.GetString("CCHOSTVIEWCTRL_CleanerStatus_Analysis_AnotherOperation", resourceCulture);
            }
        }
    }
}
