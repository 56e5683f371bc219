namespace Norravo.DRANENEX.Windows {
    internal partial class lang {
        
        internal static string GENERAL_FatalErrorMessage {
            get {
                return ResourceManager.GetString("GENERAL_FatalErrorMessage", resourceCulture);
            }
        }
        
        internal static string GENERAL_OnlineHelp {
            get {
                return ResourceManager.GetString("GENERAL_OnlineHelp", resourceCulture);
            }
        }
        
        internal static string GENERAL_UserClient {
            get {
                return ResourceManager.GetString("GENERAL_UserClient", resourceCulture);
            }
        }
        
        internal static string GROUPPROPERTIESFRM_CannotContainsCharacters {
            get {
                return ResourceManager.GetString("GROUPPROPERTIESFRM_CannotContainsCharacters", resourceCulture);
            }
        }
        
        internal static string GROUPPROPERTIESFRM_Default {
            get {
                return ResourceManager.GetString("GROUPPROPERTIESFRM_Default", resourceCulture);
            }
        }
        
        internal static string GROUPPROPERTIESFRM_DefaultCredentials {
            get {
                return ResourceManager.GetString("GROUPPROPERTIESFRM_DefaultCredentials", resourceCulture);
            }
        }
        
        internal static string GROUPPROPERTIESFRM_FormTitle {
            get {
                return ResourceManager.GetString("GROUPPROPERTIESFRM_FormTitle", resourceCulture);
            }
        }
        
        internal static string GROUPPROPERTIESFRM_GroupName {
            get {
                return ResourceManager.GetString("GROUPPROPERTIESFRM_GroupName", resourceCulture);
            }
        }
        
        internal static string GROUPPROPERTIESFRM_GroupNameCannotBeEmptyOrWhiteSpace {
            get {
                return ResourceManager.GetString("GROUPPROPERTIESFRM_GroupNameCannotBeEmptyOrWhiteSpace", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Agents {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Agents", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Audit {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Audit", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Group {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Group", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_GroupHealth {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_GroupHealth", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_GroupSumary {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_GroupSumary", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_LBL_AuditProgress {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_LBL_AuditProgress", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_LBL_NumberOfHosts {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_LBL_NumberOfHosts", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_LBL_OfflineHosts {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_LBL_OfflineHosts", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_LBL_OnlineClientInstalledHosts {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_LBL_OnlineClientInstalledHosts", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_LBL_OnlineClientNotInstalledHosts {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_LBL_OnlineClientNotInstalledHosts", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_AnalyzeSystemDrives {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_AnalyzeSystemDrives", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_AnalyzeSystemDrives_Confirm {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_AnalyzeSystemDrives_Confirm", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_AuditGroup {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_AuditGroup", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_AuditGroup_Confirm {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_AuditGroup_Confirm", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_CC_Analyze {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_CC_Analyze", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_CC_Analyze_Confirm {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_CC_Analyze_Confirm", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_CC_Clean {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_CC_Clean", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_CC_Clean_Confirm {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_CC_Clean_Confirm", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_CC_RegistryClean {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_CC_RegistryClean", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_CC_RegistryClean_Confirm {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_CC_RegistryClean_Confirm", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_CC_Settings {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_CC_Settings", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_DF_DefragSystemDrives {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_DF_DefragSystemDrives", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_DF_DefragSystemDrives_Confirm {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_DF_DefragSystemDrives_Confirm", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_DF_Settings {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_DF_Settings", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_Group_AddHost {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_Group_AddHost", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_Group_CreateAgentInstaller {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_Group_CreateAgentInstaller", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_Group_EditGroup {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_Group_EditGroup", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_Group_InstallClient {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_Group_InstallClient", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_Group_UpgradeClient {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_Group_UpgradeClient", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_InstallAgent_Confirm {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_InstallAgent_Confirm", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_ReloadAD_Confirm {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_ReloadAD_Confirm", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_UninstallAgent_Confirm {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_UninstallAgent_Confirm", resourceCulture);
            }
        }
        
        internal static string GROUPSMRCTRL_Menu_UpgradeAgent_Confirm {
            get {
                return ResourceManager.GetString("GROUPSMRCTRL_Menu_UpgradeAgent_Confirm", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridCol_Address {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridCol_Address", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridCol_AuditScore {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridCol_AuditScore", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridCol_CleanScore {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridCol_CleanScore", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridCol_ClientVersion {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridCol_ClientVersion", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridCol_DefragScore {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridCol_DefragScore", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridCol_HostState {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridCol_HostState", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridCol_LastCleanTime {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridCol_LastCleanTime", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridCol_LastDefragTime {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridCol_LastDefragTime", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridCol_LastRegistryFixTime {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridCol_LastRegistryFixTime", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridCol_Name {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridCol_Name", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridCol_Platform {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridCol_Platform", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridMenu_CheckAll {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridMenu_CheckAll", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridMenu_MoveToGroup {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridMenu_MoveToGroup", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridMenu_RestoreDefaultState {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridMenu_RestoreDefaultState", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridMenu_SortBy {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridMenu_SortBy", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridMenu_UncheckAll {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridMenu_UncheckAll", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_GridMenu_ViewHost {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_GridMenu_ViewHost", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_MoveHostsToGroup_Prompt {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_MoveHostsToGroup_Prompt", resourceCulture);
            }
        }
        
        internal static string GROUPVIEWCTRL_TAB_Summary {
            get {
                return ResourceManager.GetString("GROUPVIEWCTRL_TAB_Summary", resourceCulture);
            }
        }
        
        internal static string HOSTCREDENTIALSMESSAGEFRM_DontShowAgain {
            get {
                return ResourceManager.GetString("HOSTCREDENTIALSMESSAGEFRM_DontShowAgain", resourceCulture);
            }
        }
        
        internal static string HOSTCREDENTIALSMESSAGEFRM_InheritCredentials {
            get {
                return ResourceManager.GetString("HOSTCREDENTIALSMESSAGEFRM_InheritCredentials", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_AddNewHost {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_AddNewHost", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_AddNewHostName {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_AddNewHostName", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_AddNewHostNameTitle {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_AddNewHostNameTitle", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Advanced_Debug {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Advanced_Debug", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Advanced_NonWindowsHost {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Advanced_NonWindowsHost", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Advanced_ViewUCLog {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Advanced_ViewUCLog", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Credentials_Credentials {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Credentials_Credentials", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Credentials_Custom {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Credentials_Custom", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Credentials_Inherit {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Credentials_Inherit", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Credentials_Password {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Credentials_Password", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Credentials_UserName {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Credentials_UserName", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Credentials_Validate {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Credentials_Validate", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Error {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Error", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_FormTitle {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_FormTitle", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_General_DefaultPort {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_General_DefaultPort", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_General_HostDetails {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_General_HostDetails", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_General_HostName {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_General_HostName", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_General_IPAddresses {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_General_IPAddresses", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_General_IPAddressesPrompt {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_General_IPAddressesPrompt", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_General_NameDisplayedDescription {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_General_NameDisplayedDescription", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_General_Port {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_General_Port", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_HostMustHaveAtLeastOneEndpoint {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_HostMustHaveAtLeastOneEndpoint", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_HostMustHaveAtLeastOneIPAddress {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_HostMustHaveAtLeastOneIPAddress", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_HostName {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_HostName", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_HostnameCannotBeEmpty {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_HostnameCannotBeEmpty", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_HostNameExistsOnList {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_HostNameExistsOnList", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_IPExistsOnList {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_IPExistsOnList", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Popup_AddHostName {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Popup_AddHostName", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Popup_AddIP {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Popup_AddIP", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Popup_Delete {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Popup_Delete", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Popup_UseThisIP {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Popup_UseThisIP", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Properties {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Properties", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_SureDeleteIPAddress {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_SureDeleteIPAddress", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_SureDeleteNSName {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_SureDeleteNSName", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Tab_Advanced {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Tab_Advanced", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Tab_Credentials {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Tab_Credentials", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_Tab_General {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_Tab_General", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_UsedByAdminClient {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_UsedByAdminClient", resourceCulture);
            }
        }
        
        internal static string HOSTPROPERTIESFRM_ValidationSuccessful {
            get {
                return ResourceManager.GetString("HOSTPROPERTIESFRM_ValidationSuccessful", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_Agent {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_Agent", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_Audit {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_Audit", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_ForceRefresh {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_ForceRefresh", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_Host {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_Host", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_HostHealth {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_HostHealth", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_HostSummary {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_HostSummary", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_InstallClient {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_InstallClient", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_AddressingMethod {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_AddressingMethod", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_AddressingMethod_HostName {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_AddressingMethod_HostName", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_AddressingMethod_IPAddress {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_AddressingMethod_IPAddress", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_AuditInProgress {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_AuditInProgress", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_AuditProgress {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_AuditProgress", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_ClientVersion {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_ClientVersion", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_Credentials {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_Credentials", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_Credentials_Custom {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_Credentials_Custom", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_Credentials_Default {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_Credentials_Default", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_Credentials_Inherit {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_Credentials_Inherit", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_Credentials_InheritNoValue {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_Credentials_InheritNoValue", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_DisplayName {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_DisplayName", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_DriveNoName {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_DriveNoName", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_DriveWithName {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_DriveWithName", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_NoAuditData {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_NoAuditData", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_None {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_None", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_PerformAudit {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_PerformAudit", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_Score {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_Score", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_ScoreCC {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_ScoreCC", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_LBL_ScoreDF {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_LBL_ScoreDF", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_Menu_AnalyzeSystemDrive {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_Menu_AnalyzeSystemDrive", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_Menu_AuditHost {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_Menu_AuditHost", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_Menu_CC_Analyze {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_Menu_CC_Analyze", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_Menu_CC_Clean {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_Menu_CC_Clean", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_Menu_CC_RegistryClean {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_Menu_CC_RegistryClean", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_Menu_CC_Settings {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_Menu_CC_Settings", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_Menu_DF_DefragSystemDrive {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_Menu_DF_DefragSystemDrive", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_Menu_DF_Settings {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_Menu_DF_Settings", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_Menu_Host_CreateAgentInstaller {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_Menu_Host_CreateAgentInstaller", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_Menu_Host_EditHost {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_Menu_Host_EditHost", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_Menu_Host_InstallClient {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_Menu_Host_InstallClient", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_Menu_Host_RemoteDesktop {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_Menu_Host_RemoteDesktop", resourceCulture);
            }
        }
        
        internal static string HOSTSMRCTRL_Menu_Host_UpgradeClient {
            get {
                return ResourceManager.GetString("HOSTSMRCTRL_Menu_Host_UpgradeClient", resourceCulture);
            }
        }
        
        internal static string HOSTSTATE_HostLimitExceeded {
            get {
                return ResourceManager.GetString("HOSTSTATE_HostLimitExceeded", resourceCulture);
            }
        }
        
        internal static string HOSTSTATE_MachineIDNotMet {
            get {
                return ResourceManager.GetString("HOSTSTATE_MachineIDNotMet", resourceCulture);
            }
        }
        
        internal static string HOSTSTATE_NonWindowsHost {
            get {
                return ResourceManager.GetString("HOSTSTATE_NonWindowsHost", resourceCulture);
            }
        }
        
        internal static string HOSTSTATE_Offline {
            get {
                return ResourceManager.GetString("HOSTSTATE_Offline", resourceCulture);
            }
        }
        
        internal static string HOSTSTATE_OnlineForAnotherDranenex {
            get {
                return ResourceManager.GetString("HOSTSTATE_OnlineForAnotherDranenex", resourceCulture);
            }
        }
        
        internal static string HOSTSTATE_OnlineForThisDranenex {
            get {
                return ResourceManager.GetString("HOSTSTATE_OnlineForThisDranenex", resourceCulture);
            }
        }
        
        internal static string HOSTSTATE_OnlineNotInstalled {
            get {
                return ResourceManager.GetString("HOSTSTATE_OnlineNotInstalled", resourceCulture);
            }
        }
        
        internal static string HOSTSTATE_Unknown {
            get {
                return ResourceManager.GetString("HOSTSTATE_Unknown", resourceCulture);
            }
        }
        
        internal static string HOSTSTATE_UpdateRequired {
            get {
                return ResourceManager.GetString("HOSTSTATE_UpdateRequired", resourceCulture);
            }
        }
        
        internal static string HOSTVIEWCTRL_MachineIDNotMetPrompt {
            get {
                return ResourceManager.GetString("HOSTVIEWCTRL_MachineIDNotMetPrompt", resourceCulture);
            }
        }
        
        internal static string HOSTVIEWCTRL_TAB_Summary {
            get {
                return ResourceManager.GetString("HOSTVIEWCTRL_TAB_Summary", resourceCulture);
            }
        }
        
        internal static string IMPORTWIZFRM_Step1Header {
            get {
                return ResourceManager.GetString("IMPORTWIZFRM_Step1Header", resourceCulture);
            }
        }
        
        internal static string IMPORTWIZFRM_Step1Prompt {
            get {
                return ResourceManager.GetString("IMPORTWIZFRM_Step1Prompt", resourceCulture);
            }
        }
    }
}
