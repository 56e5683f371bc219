namespace Norravo.DRANENEX.Windows {
    internal partial class lang {
        
        internal static string CCSTARTUPCTRL_FileName {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_FileName", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_GridCol_Count {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_GridCol_Count", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_GridCol_Enabled {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_GridCol_Enabled", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_GridCol_File {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_GridCol_File", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_GridCol_Key {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_GridCol_Key", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_GridCol_Program {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_GridCol_Program", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_GridCol_User {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_GridCol_User", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_Menu_Delete {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_Menu_Delete", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_Menu_Disable {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_Menu_Disable", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_Menu_Enable {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_Menu_Enable", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_Menu_SaveToTextFile {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_Menu_SaveToTextFile", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_No {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_No", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_VariousPaths {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_VariousPaths", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_Yes {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_Yes", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_YesCount {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_YesCount", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_AllUsers {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_AllUsers", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_BTN_Delete {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_BTN_Delete", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_BTN_Rename {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_BTN_Rename", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_BTN_SaveToTextFile {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_BTN_SaveToTextFile", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_BTN_Uninstall {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_BTN_Uninstall", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_COL_Count {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_COL_Count", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_COL_InstallDate {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_COL_InstallDate", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_COL_Program {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_COL_Program", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_COL_Publisher {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_COL_Publisher", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_COL_Size {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_COL_Size", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_COL_TotalSize {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_COL_TotalSize", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_COL_User {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_COL_User", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_COL_Version {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_COL_Version", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_DeletePrompt {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_DeletePrompt", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_Details_CannotUninstall {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_Details_CannotUninstall", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_Details_Host {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_Details_Host", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_Details_Host_Many {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_Details_Host_Many", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_Details_InstallDate {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_Details_InstallDate", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_Details_NA {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_Details_NA", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_Details_Publisher {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_Details_Publisher", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_Details_Size {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_Details_Size", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_Details_Summary {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_Details_Summary", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_Details_TotalSize {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_Details_TotalSize", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_Details_User {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_Details_User", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_Details_Version {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_Details_Version", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_FileName {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_FileName", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_MsiDeleteNotSupported {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_MsiDeleteNotSupported", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_Search {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_Search", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_UninstallQuestion {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_UninstallQuestion", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_VariousUsers {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_VariousUsers", resourceCulture);
            }
        }
        
        internal static string CCUNINSTALLCTRL_VariousVersions {
            get {
                return ResourceManager.GetString("CCUNINSTALLCTRL_VariousVersions", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_Connection_Info {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_Connection_Info", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_CurrentPassword {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_CurrentPassword", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_CurrentPasswordInvalid {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_CurrentPasswordInvalid", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_FolderBrowseDescription {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_FolderBrowseDescription", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_FormTitle {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_FormTitle", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_InvalidProxyAddress {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_InvalidProxyAddress", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_InvalidProxySettings {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_InvalidProxySettings", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_Language {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_Language", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_NewPassword {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_NewPassword", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_NoServiceConnected {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_NoServiceConnected", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_PasswordCannotBeEmpty {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_PasswordCannotBeEmpty", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_PasswordCannotContainWhiteSpace {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_PasswordCannotContainWhiteSpace", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_PasswordNotMatch {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_PasswordNotMatch", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_PasswordProtectConsole {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_PasswordProtectConsole", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_ProgramMasterPassword {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_ProgramMasterPassword", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_RepeatPassword {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_RepeatPassword", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_Tab_General {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_Tab_General", resourceCulture);
            }
        }
        
        internal static string CLIENTSETTINGSFRM_WhereToChangeNetworkProxyInfo {
            get {
                return ResourceManager.GetString("CLIENTSETTINGSFRM_WhereToChangeNetworkProxyInfo", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_ConnectionToServerFailed {
            get {
                return ResourceManager.GetString("ClientUpdate_ConnectionToServerFailed", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_InactiveLicenseKey {
            get {
                return ResourceManager.GetString("ClientUpdate_InactiveLicenseKey", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_InvalidComponentType {
            get {
                return ResourceManager.GetString("ClientUpdate_InvalidComponentType", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_InvalidLicenseKey {
            get {
                return ResourceManager.GetString("ClientUpdate_InvalidLicenseKey", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_InvalidServerResponse {
            get {
                return ResourceManager.GetString("ClientUpdate_InvalidServerResponse", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_LicenseKeyExpired {
            get {
                return ResourceManager.GetString("ClientUpdate_LicenseKeyExpired", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_LocalError {
            get {
                return ResourceManager.GetString("ClientUpdate_LocalError", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_NoSuchLicenseKey {
            get {
                return ResourceManager.GetString("ClientUpdate_NoSuchLicenseKey", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_NoUpdateAvailable {
            get {
                return ResourceManager.GetString("ClientUpdate_NoUpdateAvailable", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_NullComponentType {
            get {
                return ResourceManager.GetString("ClientUpdate_NullComponentType", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_NullLicenseKey {
            get {
                return ResourceManager.GetString("ClientUpdate_NullLicenseKey", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_NullMachineKey {
            get {
                return ResourceManager.GetString("ClientUpdate_NullMachineKey", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_ServerInternalError {
            get {
                return ResourceManager.GetString("ClientUpdate_ServerInternalError", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_TransferServerMessage {
            get {
                return ResourceManager.GetString("ClientUpdate_TransferServerMessage", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_UnknownError {
            get {
                return ResourceManager.GetString("ClientUpdate_UnknownError", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_UpdateAvailable {
            get {
                return ResourceManager.GetString("ClientUpdate_UpdateAvailable", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_UpdateChecksumError {
            get {
                return ResourceManager.GetString("ClientUpdate_UpdateChecksumError", resourceCulture);
            }
        }
        
        internal static string ClientUpdate_UpdateFileNotFound {
            get {
                return ResourceManager.GetString("ClientUpdate_UpdateFileNotFound", resourceCulture);
            }
        }
        
        internal static string ConnectionError_DialogTitle {
            get {
                return ResourceManager.GetString("ConnectionError_DialogTitle", resourceCulture);
            }
        }
        
        internal static string CONNECTIONPROPERTIESFRM_AutoConnect {
            get {
                return ResourceManager.GetString("CONNECTIONPROPERTIESFRM_AutoConnect", resourceCulture);
            }
        }
        
        internal static string CONNECTIONPROPERTIESFRM_CannotConectToHost {
            get {
                return ResourceManager.GetString("CONNECTIONPROPERTIESFRM_CannotConectToHost", resourceCulture);
            }
        }
        
        internal static string CONNECTIONPROPERTIESFRM_ConnectionName {
            get {
                return ResourceManager.GetString("CONNECTIONPROPERTIESFRM_ConnectionName", resourceCulture);
            }
        }
        
        internal static string CONNECTIONPROPERTIESFRM_FormTitle_AddNetwork {
            get {
                return ResourceManager.GetString("CONNECTIONPROPERTIESFRM_FormTitle_AddNetwork", resourceCulture);
            }
        }
        
        internal static string CONNECTIONPROPERTIESFRM_FormTitleConnect {
            get {
                return ResourceManager.GetString("CONNECTIONPROPERTIESFRM_FormTitleConnect", resourceCulture);
            }
        }
        
        internal static string CONNECTIONPROPERTIESFRM_FormTitleEditNetwork {
            get {
                return ResourceManager.GetString("CONNECTIONPROPERTIESFRM_FormTitleEditNetwork", resourceCulture);
            }
        }
        
        internal static string CONNECTIONPROPERTIESFRM_HidePassword {
            get {
                return ResourceManager.GetString("CONNECTIONPROPERTIESFRM_HidePassword", resourceCulture);
            }
        }
        
        internal static string CONNECTIONPROPERTIESFRM_HostName {
            get {
                return ResourceManager.GetString("CONNECTIONPROPERTIESFRM_HostName", resourceCulture);
            }
        }
        
        internal static string CONNECTIONPROPERTIESFRM_HostnameCannotBeEmptyOrOnlyWhiteSpace {
            get {
                return ResourceManager.GetString("CONNECTIONPROPERTIESFRM_HostnameCannotBeEmptyOrOnlyWhiteSpace", resourceCulture);
            }
        }
        
        internal static string CONNECTIONPROPERTIESFRM_NameCannotBeEmptyOrOnlyWhiteSpace {
            get {
                return ResourceManager.GetString("CONNECTIONPROPERTIESFRM_NameCannotBeEmptyOrOnlyWhiteSpace", resourceCulture);
            }
        }
        
        internal static string CONNECTIONPROPERTIESFRM_NameMustBeUnique {
            get {
                return ResourceManager.GetString("CONNECTIONPROPERTIESFRM_NameMustBeUnique", resourceCulture);
            }
        }
        
        internal static string CONNECTIONPROPERTIESFRM_Password {
            get {
                return ResourceManager.GetString("CONNECTIONPROPERTIESFRM_Password", resourceCulture);
            }
        }
        
        internal static string CONNECTIONPROPERTIESFRM_Port {
            get {
                return ResourceManager.GetString("CONNECTIONPROPERTIESFRM_Port", resourceCulture);
            }
        }
        
        internal static string CONNECTIONPROPERTIESFRM_PortMustBeInteger {
            get {
                return ResourceManager.GetString("CONNECTIONPROPERTIESFRM_PortMustBeInteger", resourceCulture);
            }
        }
        
        internal static string CONNECTIONPROPERTIESFRM_ShowPassword {
            get {
                return ResourceManager.GetString("CONNECTIONPROPERTIESFRM_ShowPassword", resourceCulture);
            }
        }
        
        internal static string CONNECTIONPROPERTIESFRM_UnsupportedError {
            get {
                return ResourceManager.GetString("CONNECTIONPROPERTIESFRM_UnsupportedError", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_AdminCredentialsRequired {
            get {
                return ResourceManager.GetString("CONNWIZFRM_AdminCredentialsRequired", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_CancelPrompt {
            get {
                return ResourceManager.GetString("CONNWIZFRM_CancelPrompt", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_CouldNotGetTrialKey {
            get {
                return ResourceManager.GetString("CONNWIZFRM_CouldNotGetTrialKey", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_DefaultGroupName {
            get {
                return ResourceManager.GetString("CONNWIZFRM_DefaultGroupName", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_DefaultHostName {
            get {
                return ResourceManager.GetString("CONNWIZFRM_DefaultHostName", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_LicenseKeyExpired {
            get {
                return ResourceManager.GetString("CONNWIZFRM_LicenseKeyExpired", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_SearchingForDomainController {
            get {
                return ResourceManager.GetString("CONNWIZFRM_SearchingForDomainController", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step1aHeader {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step1aHeader", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step1aPrompt {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step1aPrompt", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step1bHeader {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step1bHeader", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step1bPrompt {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step1bPrompt", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step2Header {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step2Header", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step2RegisteredCaption {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step2RegisteredCaption", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step2TrialCaption {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step2TrialCaption", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step2TrialText {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step2TrialText", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step2TrialText2A {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step2TrialText2A", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step2TrialText2B {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step2TrialText2B", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step2TrialText2C {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step2TrialText2C", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step3AutoSetupCaption {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step3AutoSetupCaption", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step3Header {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step3Header", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step3ManualSetupCaption {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step3ManualSetupCaption", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step3Prompt {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step3Prompt", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step4Credentials {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step4Credentials", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step4DeployLocallyCaption {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step4DeployLocallyCaption", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step4DeployRemotelyCaption {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step4DeployRemotelyCaption", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step4Header {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step4Header", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step4InstallHelp1 {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step4InstallHelp1", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step4InstallHelp2 {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step4InstallHelp2", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step4InstallHelp3 {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step4InstallHelp3", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step4Password {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step4Password", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step4Username {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step4Username", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step5ActiveDirectoryDC {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step5ActiveDirectoryDC", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step5ActiveDirectoryDCAddress {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step5ActiveDirectoryDCAddress", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step5ADCaption {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step5ADCaption", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step5ADCredentialse {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step5ADCredentialse", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step5DomainController {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step5DomainController", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step5Header {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step5Header", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step5Passsword {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step5Passsword", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step5SearchingDC {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step5SearchingDC", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step5StandardCaption {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step5StandardCaption", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step5Username {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step5Username", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step6Header {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step6Header", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Step6LdapPath {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Step6LdapPath", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_StepFinalHeader {
            get {
                return ResourceManager.GetString("CONNWIZFRM_StepFinalHeader", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_StepFinalPrompt {
            get {
                return ResourceManager.GetString("CONNWIZFRM_StepFinalPrompt", resourceCulture);
            }
        }
        
        internal static string CONNWIZFRM_Title {
            get {
                return ResourceManager.GetString("CONNWIZFRM_Title", resourceCulture);
            }
        }
        
        internal static string DEBUGDATAINPUTFRM_Description {
            get {
                return ResourceManager.GetString("DEBUGDATAINPUTFRM_Description", resourceCulture);
            }
        }
        
        internal static string DEBUGDATAINPUTFRM_Email {
            get {
                return ResourceManager.GetString("DEBUGDATAINPUTFRM_Email", resourceCulture);
            }
        }
        
        internal static string DEBUGDATAINPUTFRM_InvalidEmail {
            get {
                return ResourceManager.GetString("DEBUGDATAINPUTFRM_InvalidEmail", resourceCulture);
            }
        }
        
        internal static string DEBUGDATAINPUTFRM_Name {
            get {
                return ResourceManager.GetString("DEBUGDATAINPUTFRM_Name", resourceCulture);
            }
        }
        
        internal static string DEBUGDATAINPUTFRM_NoInput {
            get {
                return ResourceManager.GetString("DEBUGDATAINPUTFRM_NoInput", resourceCulture);
            }
        }
        
        internal static string DEBUGDATAINPUTFRM_SubmitToNorravo {
            get {
                return ResourceManager.GetString("DEBUGDATAINPUTFRM_SubmitToNorravo", resourceCulture);
            }
        }
        
        internal static string DEBUGDATAINPUTFRM_Title {
            get {
                return ResourceManager.GetString("DEBUGDATAINPUTFRM_Title", resourceCulture);
            }
        }
        
        internal static string DEBUGDATAINPUTFRM_ViewLocally {
            get {
                return ResourceManager.GetString("DEBUGDATAINPUTFRM_ViewLocally", resourceCulture);
            }
        }
        
        internal static string DF_CategoryNameOrFileExtensionsCanNotBeEmpty {
            get {
                return ResourceManager.GetString("DF_CategoryNameOrFileExtensionsCanNotBeEmpty", resourceCulture);
            }
        }
        
        internal static string DF_EXCLUDEDFRM_AllDrives {
            get {
                return ResourceManager.GetString("DF_EXCLUDEDFRM_AllDrives", resourceCulture);
            }
        }
        
        internal static string DF_EXCLUDEDFRM_AllFiles {
            get {
                return ResourceManager.GetString("DF_EXCLUDEDFRM_AllFiles", resourceCulture);
            }
        }
        
        internal static string DF_EXCLUDEDFRM_DriveOrFolder {
            get {
                return ResourceManager.GetString("DF_EXCLUDEDFRM_DriveOrFolder", resourceCulture);
            }
        }
        
        internal static string DF_EXCLUDEDFRM_Example {
            get {
                return ResourceManager.GetString("DF_EXCLUDEDFRM_Example", resourceCulture);
            }
        }
        
        internal static string DF_EXCLUDEDFRM_File {
            get {
                return ResourceManager.GetString("DF_EXCLUDEDFRM_File", resourceCulture);
            }
        }
        
        internal static string DF_EXCLUDEDFRM_FileTypes {
            get {
                return ResourceManager.GetString("DF_EXCLUDEDFRM_FileTypes", resourceCulture);
            }
        }
        
        internal static string DF_EXCLUDEDFRM_Options {
            get {
                return ResourceManager.GetString("DF_EXCLUDEDFRM_Options", resourceCulture);
            }
        }
        
        internal static string DF_EXCLUDEDFRM_rdbtnFileTypes {
            get {
                return ResourceManager.GetString("DF_EXCLUDEDFRM_rdbtnFileTypes", resourceCulture);
            }
        }
        
        internal static string DF_EXCLUDEDFRM_RecurseSubfolders {
            get {
                return ResourceManager.GetString("DF_EXCLUDEDFRM_RecurseSubfolders", resourceCulture);
            }
        }
        
        internal static string DF_MOVEFILETYPEFRM_AddCategory {
            get {
                return ResourceManager.GetString("DF_MOVEFILETYPEFRM_AddCategory", resourceCulture);
            }
        }
        
        internal static string DF_MOVEFILETYPEFRM_CategoryName {
            get {
                return ResourceManager.GetString("DF_MOVEFILETYPEFRM_CategoryName", resourceCulture);
            }
        }
    }
}
