namespace Norravo.DRANENEX.Windows {
    internal partial class lang {

        internal static string IMPORTWIZFRM_Step2Header
        {
            get
            {
                return ResourceManager.GetString("IMPORTWIZFRM_Step2Header", resourceCulture);
            }
        }

        internal static string IMPORTWIZFRM_Step2Prompt
        {
            get
            {
                return ResourceManager.GetString("IMPORTWIZFRM_Step2Prompt", resourceCulture);
            }
        }

        internal static string IMPORTWIZFRM_StepFinalHeader
        {
            get
            {
                return ResourceManager.GetString("IMPORTWIZFRM_StepFinalHeader", resourceCulture);
            }
        }

        internal static string IMPORTWIZFRM_StepFinalPrompt
        {
            get
            {
                return ResourceManager.GetString("IMPORTWIZFRM_StepFinalPrompt", resourceCulture);
            }
        }

        internal static string IMPORTWIZFRM_StepFinalPromptA
        {
            get
            {
                return ResourceManager.GetString("IMPORTWIZFRM_StepFinalPromptA", resourceCulture);
            }
        }

        internal static string IMPORTWIZFRM_StepFinalPromptB
        {
            get
            {
                return ResourceManager.GetString("IMPORTWIZFRM_StepFinalPromptB", resourceCulture);
            }
        }

        internal static string IMPORTWIZFRM_StepFinalPromptC
        {
            get
            {
                return ResourceManager.GetString("IMPORTWIZFRM_StepFinalPromptC", resourceCulture);
            }
        }

        internal static string IMPORTWIZFRM_Title
        {
            get
            {
                return ResourceManager.GetString("IMPORTWIZFRM_Title", resourceCulture);
            }
        }
        
        internal static string IMPPASSFRM_Prompt
        {
            get
            {
                return ResourceManager.GetString("IMPPASSFRM_Prompt", resourceCulture);
            }
        }
        
        internal static string IMPPASSFRM_Title {
            get {
                return ResourceManager.GetString("IMPPASSFRM_Title", resourceCulture);
            }
        }

        internal static string Information_DialogTitle
        {
            get
            {
                return ResourceManager.GetString("Information_DialogTitle", resourceCulture);
            }
        }

        internal static string INSTALLATIONCLIENTFRM_Details {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_Details", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_FormTitle {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_FormTitle", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_HeaderColumnText {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_HeaderColumnText", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_Install {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_Install", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_InstallationCanceled {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_InstallationCanceled", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_InstallationComplete {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_InstallationComplete", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_InstallationFailed {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_InstallationFailed", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_InstallationQueued {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_InstallationQueued", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_InstallationResults {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_InstallationResults", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_Installing {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_Installing", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_InstallingClient {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_InstallingClient", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_InstallingUCOn {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_InstallingUCOn", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_StatusColumnText {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_StatusColumnText", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_Uninstall {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_Uninstall", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_UninstallationCanceled {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_UninstallationCanceled", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_UninstallationComplete {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_UninstallationComplete", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_UninstallationFailed {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_UninstallationFailed", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_UninstallationQueued {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_UninstallationQueued", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_UninstallationResults {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_UninstallationResults", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_Uninstalling {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_Uninstalling", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_UninstallingClient {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_UninstallingClient", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_UninstallingUCOn {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_UninstallingUCOn", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_Upgrade {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_Upgrade", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_UpgradeCanceled {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_UpgradeCanceled", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_UpgradeComplete {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_UpgradeComplete", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_UpgradeFailed {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_UpgradeFailed", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_UpgradeQueued {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_UpgradeQueued", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_UpgradeResults {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_UpgradeResults", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_Upgrading {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_Upgrading", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_UpgradingClient {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_UpgradingClient", resourceCulture);
            }
        }
        
        internal static string INSTALLATIONCLIENTFRM_UpgradingUCOn {
            get {
                return ResourceManager.GetString("INSTALLATIONCLIENTFRM_UpgradingUCOn", resourceCulture);
            }
        }

        internal static string InvalidData_DialogTitle
        {
            get
            {
                return ResourceManager.GetString("InvalidData_DialogTitle", resourceCulture);
            }
        }

        internal static string InvalidSymbol_DialogTitle
        {
            get
            {
                return ResourceManager.GetString("InvalidSymbol_DialogTitle", resourceCulture);
            }
        }
        
        internal static string LICENSEINFORMATIONFRM_ACActive {
            get {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_ACActive", resourceCulture);
            }
        }
        
        internal static string LICENSEINFORMATIONFRM_ACExpired {
            get {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_ACExpired", resourceCulture);
            }
        }
        
        internal static string LICENSEINFORMATIONFRM_ACNotExpire {
            get {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_ACNotExpire", resourceCulture);
            }
        }

        internal static string LICENSEINFORMATIONFRM_CCAnalysisAndCleaningEnabled
        {
            get
            {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_CCAnalysisAndCleaningEnabled", resourceCulture);
            }
        }

        internal static string LICENSEINFORMATIONFRM_CCAnalysisEnabledAndCleaningInactive
        {
            get
            {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_CCAnalysisEnabledAndCleaningInactive", resourceCulture);
            }
        }

        internal static string LICENSEINFORMATIONFRM_CCAnalysisInactiveAndCleaningEnabled
        {
            get
            {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_CCAnalysisInactiveAndCleaningEnabled", resourceCulture);
            }
        }
        
        internal static string LICENSEINFORMATIONFRM_ChangeKey {
            get {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_ChangeKey", resourceCulture);
            }
        }
        
        internal static string LICENSEINFORMATIONFRM_Company {
            get {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_Company", resourceCulture);
            }
        }
        
        internal static string LICENSEINFORMATIONFRM_DFAnalysisAndCleaningEnabled {
            get {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_DFAnalysisAndCleaningEnabled", resourceCulture);
            }
        }
        
        internal static string LICENSEINFORMATIONFRM_DFAnalysisEnabledAndCleaningInactive {
            get {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_DFAnalysisEnabledAndCleaningInactive", resourceCulture);
            }
        }
        
        internal static string LICENSEINFORMATIONFRM_DFAnalysisInactiveAndCleaningEnabled {
            get {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_DFAnalysisInactiveAndCleaningEnabled", resourceCulture);
            }
        }
        
        internal static string LICENSEINFORMATIONFRM_FormTitle {
            get {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_FormTitle", resourceCulture);
            }
        }
        
        internal static string LICENSEINFORMATIONFRM_MachineID {
            get {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_MachineID", resourceCulture);
            }
        }
        
        internal static string LICENSEINFORMATIONFRM_MaxNumberOfClient {
            get {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_MaxNumberOfClient", resourceCulture);
            }
        }
        
        internal static string LICENSEINFORMATIONFRM_RegistrationKey {
            get {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_RegistrationKey", resourceCulture);
            }
        }
        
        internal static string LICENSEINFORMATIONFRM_UpdateExpired {
            get {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_UpdateExpired", resourceCulture);
            }
        }
        
        internal static string LICENSEINFORMATIONFRM_UpdatesActive {
            get {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_UpdatesActive", resourceCulture);
            }
        }
        
        internal static string LICENSEINFORMATIONFRM_UserName {
            get {
                return ResourceManager.GetString("LICENSEINFORMATIONFRM_UserName", resourceCulture);
            }
        }
        
        internal static string LOGINFRM_CannotConnectToHost {
            get {
                return ResourceManager.GetString("LOGINFRM_CannotConnectToHost", resourceCulture);
            }
        }
        
        internal static string LOGINFRM_FormTitle {
            get {
                return ResourceManager.GetString("LOGINFRM_FormTitle", resourceCulture);
            }
        }
        
        internal static string LOGINFRM_HostName {
            get {
                return ResourceManager.GetString("LOGINFRM_HostName", resourceCulture);
            }
        }
        
        internal static string LOGINFRM_Password {
            get {
                return ResourceManager.GetString("LOGINFRM_Password", resourceCulture);
            }
        }
        
        internal static string LOGINFRM_Port {
            get {
                return ResourceManager.GetString("LOGINFRM_Port", resourceCulture);
            }
        }
        
        internal static string LOGINFRM_UnsupportedType {
            get {
                return ResourceManager.GetString("LOGINFRM_UnsupportedType", resourceCulture);
            }
        }
        
        internal static string MAINFRM_ActivateLicense {
            get {
                return ResourceManager.GetString("MAINFRM_ActivateLicense", resourceCulture);
            }
        }

        internal static string MAINFRM_DRANENEX1ImportSuccessful
        {
            get
            {
                return ResourceManager.GetString("MAINFRM_DRANENEX1ImportSuccessful", resourceCulture);
            }
        }

        internal static string MAINFRM_CreatingAgentInstaller
        {
            get
            {
                return ResourceManager.GetString("MAINFRM_CreatingAgentInstaller", resourceCulture);
            }
        }
        
        internal static string MAINFRM_File {
            get {
                return ResourceManager.GetString("MAINFRM_File", resourceCulture);
            }
        }
        
        internal static string MAINFRM_File_Exit {
            get {
                return ResourceManager.GetString("MAINFRM_File_Exit", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Help {
            get {
                return ResourceManager.GetString("MAINFRM_Help", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Help_About {
            get {
                return ResourceManager.GetString("MAINFRM_Help_About", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Help_CheckForUpdates {
            get {
                return ResourceManager.GetString("MAINFRM_Help_CheckForUpdates", resourceCulture);
            }
        }

        internal static string MAINFRM_Help_HelpContents
        {
            get 
            {
                return ResourceManager.GetString("MAINFRM_Help_HelpContents", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Help_NorravoWebsite {
            get {
                return ResourceManager.GetString("MAINFRM_Help_NorravoWebsite", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Help_Registration {
            get {
                return ResourceManager.GetString("MAINFRM_Help_Registration", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Help_SendFeedback {
            get {
                return ResourceManager.GetString("MAINFRM_Help_SendFeedback", resourceCulture);
            }
        }

        internal static string MAINFRM_ImportingFromDRANENEX1
        {
            get
            {
                return ResourceManager.GetString("MAINFRM_ImportingFromDRANENEX1", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Network {
            get {
                return ResourceManager.GetString("MAINFRM_Network", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Network_ImportData {
            get {
                return ResourceManager.GetString("MAINFRM_Network_ImportData", resourceCulture);
            }
        }

        internal static string MAINFRM_TestLicense
        {
            get
            {
                return ResourceManager.GetString("MAINFRM_TestLicense", resourceCulture);
            }
        }

        internal static string MAINFRM_TestLicenseBrackets
        {
            get
            {
                return ResourceManager.GetString("MAINFRM_TestLicenseBrackets", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Title {
            get {
                return ResourceManager.GetString("MAINFRM_Title", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Tools {
            get {
                return ResourceManager.GetString("MAINFRM_Tools", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Tools_AD {
            get {
                return ResourceManager.GetString("MAINFRM_Tools_AD", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Tools_AdvancedHostDetection {
            get {
                return ResourceManager.GetString("MAINFRM_Tools_AdvancedHostDetection", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Tools_ClientOptions {
            get {
                return ResourceManager.GetString("MAINFRM_Tools_ClientOptions", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Tools_Import {
            get {
                return ResourceManager.GetString("MAINFRM_Tools_Import", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Tools_ImportFromDRANENEX1 {
            get {
                return ResourceManager.GetString("MAINFRM_Tools_ImportFromDRANENEX1", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Tools_Options {
            get {
                return ResourceManager.GetString("MAINFRM_Tools_Options", resourceCulture);
            }
        }
        
        internal static string MAINFRM_Tools_RemoteInstallation {
            get {
                return ResourceManager.GetString("MAINFRM_Tools_RemoteInstallation", resourceCulture);
            }
        }
        
        internal static string MAINFRM_TrialVersion {
            get {
                return ResourceManager.GetString("MAINFRM_TrialVersion", resourceCulture);
            }
        }
        
        internal static string MAINFRM_TrialVersionExpired {
            get {
                return ResourceManager.GetString("MAINFRM_TrialVersionExpired", resourceCulture);
            }
        }
        
        internal static string MAINFRM_TrialVersionWillExpire {
            get {
                return ResourceManager.GetString("MAINFRM_TrialVersionWillExpire", resourceCulture);
            }
        }

        internal static string MAINFRM_WantToReImportFromV1
        {
            get
            {
                return ResourceManager.GetString("MAINFRM_WantToReImportFromV1", resourceCulture);
            }
        }
        
        internal static string MASTERPASSFRM_FormTitle {
            get {
                return ResourceManager.GetString("MASTERPASSFRM_FormTitle", resourceCulture);
            }
        }
        
        internal static string MASTERPASSFRM_PleaseEnterMasterPass {
            get {
                return ResourceManager.GetString("MASTERPASSFRM_PleaseEnterMasterPass", resourceCulture);
            }
        }
        
        internal static string MASTERPASSFRM_WrongPass {
            get {
                return ResourceManager.GetString("MASTERPASSFRM_WrongPass", resourceCulture);
            }
        }
        
        internal static string MODALACTIONFRM_FormTitle {
            get {
                return ResourceManager.GetString("MODALACTIONFRM_FormTitle", resourceCulture);
            }
        }
        
        internal static string MODALACTIONFRM_RemoteOperationInProgress {
            get {
                return ResourceManager.GetString("MODALACTIONFRM_RemoteOperationInProgress", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_CannotDeleteOpenedConnectionText {
            get {
                return ResourceManager.GetString("NETTREECTRL_CannotDeleteOpenedConnectionText", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_CannotEditOpenedConnectionText {
            get {
                return ResourceManager.GetString("NETTREECTRL_CannotEditOpenedConnectionText", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_CC_StartingAnalysisOnHost {
            get {
                return ResourceManager.GetString("NETTREECTRL_CC_StartingAnalysisOnHost", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_CC_StartingAnalysisOnHosts {
            get {
                return ResourceManager.GetString("NETTREECTRL_CC_StartingAnalysisOnHosts", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_CC_StartingCleanOnHost {
            get {
                return ResourceManager.GetString("NETTREECTRL_CC_StartingCleanOnHost", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_CC_StartingCleanOnHosts {
            get {
                return ResourceManager.GetString("NETTREECTRL_CC_StartingCleanOnHosts", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_ConnectionToServiceLost {
            get {
                return ResourceManager.GetString("NETTREECTRL_ConnectionToServiceLost", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_DF_StartingAnalysisOnHost {
            get {
                return ResourceManager.GetString("NETTREECTRL_DF_StartingAnalysisOnHost", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_DF_StartingAnalysisOnHosts {
            get {
                return ResourceManager.GetString("NETTREECTRL_DF_StartingAnalysisOnHosts", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_DF_StartingDefragOnHost {
            get {
                return ResourceManager.GetString("NETTREECTRL_DF_StartingDefragOnHost", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_DF_StartingDefragOnHosts {
            get {
                return ResourceManager.GetString("NETTREECTRL_DF_StartingDefragOnHosts", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_FailedToOpenRemoteDesktop {
            get {
                return ResourceManager.GetString("NETTREECTRL_FailedToOpenRemoteDesktop", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_FeatureNotPurchased {
            get {
                return ResourceManager.GetString("NETTREECTRL_FeatureNotPurchased", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_GN_RestartingAgentOnHost {
            get {
                return ResourceManager.GetString("NETTREECTRL_GN_RestartingAgentOnHost", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_GN_StartingAuditOnHost {
            get {
                return ResourceManager.GetString("NETTREECTRL_GN_StartingAuditOnHost", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_GN_StartingAuditOnHosts {
            get {
                return ResourceManager.GetString("NETTREECTRL_GN_StartingAuditOnHosts", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_Group_DeletePromptText {
            get {
                return ResourceManager.GetString("NETTREECTRL_Group_DeletePromptText", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_Host_DeletePromptText {
            get {
                return ResourceManager.GetString("NETTREECTRL_Host_DeletePromptText", resourceCulture);
            }
        }
        
        internal static string NETTREECTRL_LicenseExpired {
            get {
                return ResourceManager.GetString("NETTREECTRL_LicenseExpired", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Administrator_AddNetwork
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Administrator_AddNetwork", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_AddGroup
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_AddGroup", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_AddHost
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_AddHost", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_CC_Analyze
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_CC_Analyze", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_CC_Clean
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_CC_Clean", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_CC_RegistryClean
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_CC_RegistryClean", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_CC_Settings
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_CC_Settings", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_DeleteGroup
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_DeleteGroup", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_DF_AnalyzeSystemDrives
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_DF_AnalyzeSystemDrives", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_DF_DefragSystemDrives
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_DF_DefragSystemDrives", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_DF_Settings
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_DF_Settings", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_EditGroup
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_EditGroup", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_InstallClient
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_InstallClient", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_PerformAudit
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_PerformAudit", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_Refresh
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_Refresh", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_ReloadAD
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_ReloadAD", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_UninstallClient
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_UninstallClient", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Group_UpgradeClient
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Group_UpgradeClient", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_CC_Analyze
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_CC_Analyze", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_CC_Clean
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_CC_Clean", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_CC_RegistryClean
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_CC_RegistryClean", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_CC_Settings
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_CC_Settings", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_DeleteHost
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_DeleteHost", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_DF_AnalyzeSystemDrives
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_DF_AnalyzeSystemDrives", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_DF_DefragSystemDrives
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_DF_DefragSystemDrives", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_DF_Settings
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_DF_Settings", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_EditHost
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_EditHost", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_InstallClient
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_InstallClient", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_MoveToGroup
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_MoveToGroup", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_PerformAudit
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_PerformAudit", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_Refresh
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_Refresh", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_RemoteDesktop
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_RemoteDesktop", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_RestartClient
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_RestartClient", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_UninstallClient
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_UninstallClient", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Host_UpgradeClient
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Host_UpgradeClient", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Network_AddGroup
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_AddGroup", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Network_CC_Analyze
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_CC_Analyze", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Network_CC_Clean
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_CC_Clean", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Network_CC_RegistryClean
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_CC_RegistryClean", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Network_CC_Settings
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_CC_Settings", resourceCulture);
            }
        }

        internal static string NETTREECTRL_Menu_Network_Connect
        {
            get
            {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_Connect", resourceCulture);
            }
        }
    }
}
