namespace Norravo.DRANENEX.Windows {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class lang {

        internal static string RP_REPORTSCTRL_Column_Name {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_Column_Name", resourceCulture);
            }
        }
        
        internal static string RP_REPORTSCTRL_General_Description {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_General_Description", resourceCulture);
            }
        }

        internal static string RP_REPORTSCTRL_General_Filters {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_General_Filters", resourceCulture);
            }
        }
        
        internal static string RP_REPORTSCTRL_General_GroupBy {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_General_GroupBy", resourceCulture);
            }
        }

        internal static string RP_REPORTSCTRL_General_Measure {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_General_Measure", resourceCulture);
            }
        }
        
        internal static string RP_REPORTSCTRL_General_Name {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_General_Name", resourceCulture);
            }
        }
        
        internal static string RP_REPORTSCTRL_GridMenu_Delete {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_GridMenu_Delete", resourceCulture);
            }
        }
        
        internal static string RP_REPORTSCTRL_GridMenu_Edit {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_GridMenu_Edit", resourceCulture);
            }
        }
        
        internal static string RP_REPORTSCTRL_GridMenu_View {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_GridMenu_View", resourceCulture);
            }
        }
        
        internal static string RP_REPORTSCTRL_Reports {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_Reports", resourceCulture);
            }
        }
        
        internal static string RP_REPORTSCTRL_Tab_Reports {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_Tab_Reports", resourceCulture);
            }
        }
        
        internal static string SAVEASPREDEFREPORTFRM_FormTitle {
            get {
                return ResourceManager.GetString("SAVEASPREDEFREPORTFRM_FormTitle", resourceCulture);
            }
        }
        
        internal static string SAVEASPREDEFREPORTFRM_PredefRepName {
            get {
                return ResourceManager.GetString("SAVEASPREDEFREPORTFRM_PredefRepName", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_April {
            get {
                return ResourceManager.GetString("SCHEDULE_April", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_AtStartup {
            get {
                return ResourceManager.GetString("SCHEDULE_AtStartup", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_August {
            get {
                return ResourceManager.GetString("SCHEDULE_August", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_chkbxDays {
            get {
                return ResourceManager.GetString("SCHEDULE_chkbxDays", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Daily {
            get {
                return ResourceManager.GetString("SCHEDULE_Daily", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_DateInPast {
            get {
                return ResourceManager.GetString("SCHEDULE_DateInPast", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_days {
            get {
                return ResourceManager.GetString("SCHEDULE_days", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_DaysOfWeek {
            get {
                return ResourceManager.GetString("SCHEDULE_DaysOfWeek", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_December {
            get {
                return ResourceManager.GetString("SCHEDULE_December", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_EnableScheduledCleaning {
            get {
                return ResourceManager.GetString("SCHEDULE_EnableScheduledCleaning", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_EnableScheduledDefrag {
            get {
                return ResourceManager.GetString("SCHEDULE_EnableScheduledDefrag", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_EnableScheduledDefragSystemDrives {
            get {
                return ResourceManager.GetString("SCHEDULE_EnableScheduledDefragSystemDrives", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Every {
            get {
                return ResourceManager.GetString("SCHEDULE_Every", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_February {
            get {
                return ResourceManager.GetString("SCHEDULE_February", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_First {
            get {
                return ResourceManager.GetString("SCHEDULE_First", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Fourth {
            get {
                return ResourceManager.GetString("SCHEDULE_Fourth", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Friday {
            get {
                return ResourceManager.GetString("SCHEDULE_Friday", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_January {
            get {
                return ResourceManager.GetString("SCHEDULE_January", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_July {
            get {
                return ResourceManager.GetString("SCHEDULE_July", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_June {
            get {
                return ResourceManager.GetString("SCHEDULE_June", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Last {
            get {
                return ResourceManager.GetString("SCHEDULE_Last", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_March {
            get {
                return ResourceManager.GetString("SCHEDULE_March", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_May {
            get {
                return ResourceManager.GetString("SCHEDULE_May", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Monday {
            get {
                return ResourceManager.GetString("SCHEDULE_Monday", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Monthly {
            get {
                return ResourceManager.GetString("SCHEDULE_Monthly", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_NoDaysSelected_DialogText {
            get {
                return ResourceManager.GetString("SCHEDULE_NoDaysSelected_DialogText", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_NoMonthSelected_DialogText {
            get {
                return ResourceManager.GetString("SCHEDULE_NoMonthSelected_DialogText", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_November {
            get {
                return ResourceManager.GetString("SCHEDULE_November", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_October {
            get {
                return ResourceManager.GetString("SCHEDULE_October", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Of {
            get {
                return ResourceManager.GetString("SCHEDULE_Of", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Once {
            get {
                return ResourceManager.GetString("SCHEDULE_Once", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_RunEvery {
            get {
                return ResourceManager.GetString("SCHEDULE_RunEvery", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_RunTaskMonthlySpecific {
            get {
                return ResourceManager.GetString("SCHEDULE_RunTaskMonthlySpecific", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Saturday {
            get {
                return ResourceManager.GetString("SCHEDULE_Saturday", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Schedule {
            get {
                return ResourceManager.GetString("SCHEDULE_Schedule", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Second {
            get {
                return ResourceManager.GetString("SCHEDULE_Second", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_September {
            get {
                return ResourceManager.GetString("SCHEDULE_September", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Settings {
            get {
                return ResourceManager.GetString("SCHEDULE_Settings", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_StartingFrom {
            get {
                return ResourceManager.GetString("SCHEDULE_StartingFrom", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Sunday {
            get {
                return ResourceManager.GetString("SCHEDULE_Sunday", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_The {
            get {
                return ResourceManager.GetString("SCHEDULE_The", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Third {
            get {
                return ResourceManager.GetString("SCHEDULE_Third", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Thursday {
            get {
                return ResourceManager.GetString("SCHEDULE_Thursday", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Tuesday {
            get {
                return ResourceManager.GetString("SCHEDULE_Tuesday", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Wednesday {
            get {
                return ResourceManager.GetString("SCHEDULE_Wednesday", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_Weekly {
            get {
                return ResourceManager.GetString("SCHEDULE_Weekly", resourceCulture);
            }
        }
        
        internal static string SCHEDULE_WeeksOn {
            get {
                return ResourceManager.GetString("SCHEDULE_WeeksOn", resourceCulture);
            }
        }
        
        internal static string SETMASTERPASSFRM_Confirm {
            get {
                return ResourceManager.GetString("SETMASTERPASSFRM_Confirm", resourceCulture);
            }
        }
        
        internal static string SETMASTERPASSFRM_EnterMasterPassword {
            get {
                return ResourceManager.GetString("SETMASTERPASSFRM_EnterMasterPassword", resourceCulture);
            }
        }
        
        internal static string SETMASTERPASSFRM_FormTitle {
            get {
                return ResourceManager.GetString("SETMASTERPASSFRM_FormTitle", resourceCulture);
            }
        }
        
        internal static string SETMASTERPASSFRM_PassCannotBeEmpty {
            get {
                return ResourceManager.GetString("SETMASTERPASSFRM_PassCannotBeEmpty", resourceCulture);
            }
        }
        
        internal static string SETMASTERPASSFRM_PassCannotContainWhiteSpace {
            get {
                return ResourceManager.GetString("SETMASTERPASSFRM_PassCannotContainWhiteSpace", resourceCulture);
            }
        }
        
        internal static string SETMASTERPASSFRM_PassNotMatch {
            get {
                return ResourceManager.GetString("SETMASTERPASSFRM_PassNotMatch", resourceCulture);
            }
        }
        
        internal static string SETMASTERPASSFRM_PassTooShort {
            get {
                return ResourceManager.GetString("SETMASTERPASSFRM_PassTooShort", resourceCulture);
            }
        }
        
        internal static string SETMASTERPASSFRM_WeekPassword {
            get {
                return ResourceManager.GetString("SETMASTERPASSFRM_WeekPassword", resourceCulture);
            }
        }
        
        internal static string SPLASHSCREENFRM_Loading {
            get {
                return ResourceManager.GetString("SPLASHSCREENFRM_Loading", resourceCulture);
            }
        }
        
        internal static string SPLASHSCREENFRM_Title {
            get {
                return ResourceManager.GetString("SPLASHSCREENFRM_Title", resourceCulture);
            }
        }
        
        internal static string SPLASHSCREENFRM_Version {
            get {
                return ResourceManager.GetString("SPLASHSCREENFRM_Version", resourceCulture);
            }
        }
        
        internal static string SVCCONNECT_CannotConnectTo {
            get {
                return ResourceManager.GetString("SVCCONNECT_CannotConnectTo", resourceCulture);
            }
        }
        
        internal static string SVCCONNECT_CannotConnectToService {
            get {
                return ResourceManager.GetString("SVCCONNECT_CannotConnectToService", resourceCulture);
            }
        }
        
        internal static string UPDATECHECKFRM_AllComponentsUpToDate {
            get {
                return ResourceManager.GetString("UPDATECHECKFRM_AllComponentsUpToDate", resourceCulture);
            }
        }
        
        internal static string UPDATECHECKFRM_CheckingForUpdates {
            get {
                return ResourceManager.GetString("UPDATECHECKFRM_CheckingForUpdates", resourceCulture);
            }
        }
        
        internal static string UPDATECHECKFRM_DownloadingUpdates {
            get {
                return ResourceManager.GetString("UPDATECHECKFRM_DownloadingUpdates", resourceCulture);
            }
        }
        
        internal static string UPDATECHECKFRM_LastestVersionNoUpdateAvailable {
            get {
                return ResourceManager.GetString("UPDATECHECKFRM_LastestVersionNoUpdateAvailable", resourceCulture);
            }
        }
        
        internal static string UPDATECHECKFRM_NoServiceConnected {
            get {
                return ResourceManager.GetString("UPDATECHECKFRM_NoServiceConnected", resourceCulture);
            }
        }
        
        internal static string UPDATECHECKFRM_UpdatesDownloaded {
            get {
                return ResourceManager.GetString("UPDATECHECKFRM_UpdatesDownloaded", resourceCulture);
            }
        }
        
        internal static string UPDATESFRM_Col_Component {
            get {
                return ResourceManager.GetString("UPDATESFRM_Col_Component", resourceCulture);
            }
        }
        
        internal static string UPDATESFRM_Col_CurrentVersion {
            get {
                return ResourceManager.GetString("UPDATESFRM_Col_CurrentVersion", resourceCulture);
            }
        }
        
        internal static string UPDATESFRM_Col_LatestVersion {
            get {
                return ResourceManager.GetString("UPDATESFRM_Col_LatestVersion", resourceCulture);
            }
        }
        
        internal static string UPDATESFRM_FormTitle {
            get {
                return ResourceManager.GetString("UPDATESFRM_FormTitle", resourceCulture);
            }
        }
        
        internal static string UPDATESFRM_SelectAtLeastOneUpdate {
            get {
                return ResourceManager.GetString("UPDATESFRM_SelectAtLeastOneUpdate", resourceCulture);
            }
        }
        
        internal static string UPDATESSTATUSFRM_FormTitle {
            get {
                return ResourceManager.GetString("UPDATESSTATUSFRM_FormTitle", resourceCulture);
            }
        }
        
        internal static string UPDATESSTATUSFRM_GridCol_Component {
            get {
                return ResourceManager.GetString("UPDATESSTATUSFRM_GridCol_Component", resourceCulture);
            }
        }
        
        internal static string UPDATESSTATUSFRM_GridCol_Status {
            get {
                return ResourceManager.GetString("UPDATESSTATUSFRM_GridCol_Status", resourceCulture);
            }
        }
        
        internal static string URL_Feedback {
            get {
                return ResourceManager.GetString("URL_Feedback", resourceCulture);
            }
        }
        
        internal static string URL_Feedback_FormTitle {
            get {
                return ResourceManager.GetString("URL_Feedback_FormTitle", resourceCulture);
            }
        }
        
        internal static string URL_Trial {
            get {
                return ResourceManager.GetString("URL_Trial", resourceCulture);
            }
        }
        
        internal static string URL_TrialCleanClickedAdvert {
            get {
                return ResourceManager.GetString("URL_TrialCleanClickedAdvert", resourceCulture);
            }
        }
        
        internal static string URL_TrialCleanClickedAdvert_FormTitle {
            get {
                return ResourceManager.GetString("URL_TrialCleanClickedAdvert_FormTitle", resourceCulture);
            }
        }
        
        internal static string URL_TrialExpiredAdvert {
            get {
                return ResourceManager.GetString("URL_TrialExpiredAdvert", resourceCulture);
            }
        }
        
        internal static string URL_TrialExpiredAdvert_FormTitle {
            get {
                return ResourceManager.GetString("URL_TrialExpiredAdvert_FormTitle", resourceCulture);
            }
        }
        
        internal static string ValueFormat_B {
            get {
                return ResourceManager.GetString("ValueFormat_B", resourceCulture);
            }
        }
        
        internal static string ValueFormat_Celsius {
            get {
                return ResourceManager.GetString("ValueFormat_Celsius", resourceCulture);
            }
        }
        
        internal static string ValueFormat_DaysAgo {
            get {
                return ResourceManager.GetString("ValueFormat_DaysAgo", resourceCulture);
            }
        }
        
        internal static string ValueFormat_GB {
            get {
                return ResourceManager.GetString("ValueFormat_GB", resourceCulture);
            }
        }
        
        internal static string ValueFormat_Hertz {
            get {
                return ResourceManager.GetString("ValueFormat_Hertz", resourceCulture);
            }
        }
        
        internal static string ValueFormat_KB {
            get {
                return ResourceManager.GetString("ValueFormat_KB", resourceCulture);
            }
        }
        
        internal static string ValueFormat_MB {
            get {
                return ResourceManager.GetString("ValueFormat_MB", resourceCulture);
            }
        }
        
        internal static string ValueFormat_Percent {
            get {
                return ResourceManager.GetString("ValueFormat_Percent", resourceCulture);
            }
        }
        
        internal static string ValueFormat_TB {
            get {
                return ResourceManager.GetString("ValueFormat_TB", resourceCulture);
            }
        }
        
        internal static string Warning_DialogTitle {
            get {
                return ResourceManager.GetString("Warning_DialogTitle", resourceCulture);
            }
        }
    }
}
