namespace Norravo.DRANENEX.ServiceConfigTool {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class lang {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal lang() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Norravo.DRANENEX.ServiceConfigTool.lang", typeof(lang).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string CFGT_ActionsLabel {
            get {
                return ResourceManager.GetString("CFGT_ActionsLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_AuthenticationLabel {
            get {
                return ResourceManager.GetString("CFGT_AuthenticationLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_BackgroundFormTitle {
            get {
                return ResourceManager.GetString("CFGT_BackgroundFormTitle", resourceCulture);
            }
        }
        
        internal static string CFGT_CancelButton {
            get {
                return ResourceManager.GetString("CFGT_CancelButton", resourceCulture);
            }
        }
        
        internal static string CFGT_ConfigFileCreated {
            get {
                return ResourceManager.GetString("CFGT_ConfigFileCreated", resourceCulture);
            }
        }
        
        internal static string CFGT_ConfigFileNotExists {
            get {
                return ResourceManager.GetString("CFGT_ConfigFileNotExists", resourceCulture);
            }
        }
        
        internal static string CFGT_ConnectionOk {
            get {
                return ResourceManager.GetString("CFGT_ConnectionOk", resourceCulture);
            }
        }
        
        internal static string CFGT_ContinuePending {
            get {
                return ResourceManager.GetString("CFGT_ContinuePending", resourceCulture);
            }
        }
        
        internal static string CFGT_CouldNotConnectToDB {
            get {
                return ResourceManager.GetString("CFGT_CouldNotConnectToDB", resourceCulture);
            }
        }
        
        internal static string CFGT_CouldNotCreateConfigFile {
            get {
                return ResourceManager.GetString("CFGT_CouldNotCreateConfigFile", resourceCulture);
            }
        }
        
        internal static string CFGT_CouldNotCreateDatabase {
            get {
                return ResourceManager.GetString("CFGT_CouldNotCreateDatabase", resourceCulture);
            }
        }
        
        internal static string CFGT_CouldNotSaveConnectionProperties {
            get {
                return ResourceManager.GetString("CFGT_CouldNotSaveConnectionProperties", resourceCulture);
            }
        }
        
        internal static string CFGT_CouldNotSavePasswordMsg {
            get {
                return ResourceManager.GetString("CFGT_CouldNotSavePasswordMsg", resourceCulture);
            }
        }
        
        internal static string CFGT_CouldNotSavePortMsg {
            get {
                return ResourceManager.GetString("CFGT_CouldNotSavePortMsg", resourceCulture);
            }
        }
        
        internal static string CFGT_CreateStorageButton {
            get {
                return ResourceManager.GetString("CFGT_CreateStorageButton", resourceCulture);
            }
        }
        
        internal static string CFGT_DatabaseLabel {
            get {
                return ResourceManager.GetString("CFGT_DatabaseLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_DatabasePortLabel {
            get {
                return ResourceManager.GetString("CFGT_DatabasePortLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_DataSavedMsg {
            get {
                return ResourceManager.GetString("CFGT_DataSavedMsg", resourceCulture);
            }
        }
        
        internal static string CFGT_DataStorageLabel {
            get {
                return ResourceManager.GetString("CFGT_DataStorageLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_FormTitle {
            get {
                return ResourceManager.GetString("CFGT_FormTitle", resourceCulture);
            }
        }
        
        internal static string CFGT_HostLabel {
            get {
                return ResourceManager.GetString("CFGT_HostLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_LoadingLabel {
            get {
                return ResourceManager.GetString("CFGT_LoadingLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_MenuChangeDatabase {
            get {
                return ResourceManager.GetString("CFGT_MenuChangeDatabase", resourceCulture);
            }
        }
        
        internal static string CFGT_MenuChangePassword {
            get {
                return ResourceManager.GetString("CFGT_MenuChangePassword", resourceCulture);
            }
        }
        
        internal static string CFGT_MenuChangePort {
            get {
                return ResourceManager.GetString("CFGT_MenuChangePort", resourceCulture);
            }
        }
        
        internal static string CFGT_MenuExit {
            get {
                return ResourceManager.GetString("CFGT_MenuExit", resourceCulture);
            }
        }
        
        internal static string CFGT_MenuFile {
            get {
                return ResourceManager.GetString("CFGT_MenuFile", resourceCulture);
            }
        }
        
        internal static string CFGT_MenuActions {
            get {
                return ResourceManager.GetString("CFGT_MenuService", resourceCulture);
            }
        }
        
        internal static string CFGT_MissingParams {
            get {
                return ResourceManager.GetString("CFGT_MissingParams", resourceCulture);
            }
        }
        
        internal static string CFGT_NameLabel {
            get {
                return ResourceManager.GetString("CFGT_NameLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_NetworkProtocolLabel {
            get {
                return ResourceManager.GetString("CFGT_NetworkProtocolLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_PasswordFormTitle {
            get {
                return ResourceManager.GetString("CFGT_PasswordFormTitle", resourceCulture);
            }
        }
        
        internal static string CFGT_PasswordLabel {
            get {
                return ResourceManager.GetString("CFGT_PasswordLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_PasswordsMustMatchMsg {
            get {
                return ResourceManager.GetString("CFGT_PasswordsMustMatchMsg", resourceCulture);
            }
        }
        
        internal static string CFGT_PathLabel {
            get {
                return ResourceManager.GetString("CFGT_PathLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_Paused {
            get {
                return ResourceManager.GetString("CFGT_Paused", resourceCulture);
            }
        }
        
        internal static string CFGT_PausePending {
            get {
                return ResourceManager.GetString("CFGT_PausePending", resourceCulture);
            }
        }
        
        internal static string CFGT_PortFormTitle {
            get {
                return ResourceManager.GetString("CFGT_PortFormTitle", resourceCulture);
            }
        }
        
        internal static string CFGT_PortLabel {
            get {
                return ResourceManager.GetString("CFGT_PortLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_RepeatServicePasswordLabel {
            get {
                return ResourceManager.GetString("CFGT_RepeatServicePasswordLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_RestartingServiceLabel {
            get {
                return ResourceManager.GetString("CFGT_RestartingServiceLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_RestartService {
            get {
                return ResourceManager.GetString("CFGT_RestartService", resourceCulture);
            }
        }
        
        internal static string CFGT_RestartServiceToolTip {
            get {
                return ResourceManager.GetString("CFGT_RestartServiceToolTip", resourceCulture);
            }
        }
        
        internal static string CFGT_Running {
            get {
                return ResourceManager.GetString("CFGT_Running", resourceCulture);
            }
        }
        
        internal static string CFGT_SaveButton {
            get {
                return ResourceManager.GetString("CFGT_SaveButton", resourceCulture);
            }
        }
        
        internal static string CFGT_SavingLabel {
            get {
                return ResourceManager.GetString("CFGT_SavingLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_ServiceGroup {
            get {
                return ResourceManager.GetString("CFGT_ServiceGroup", resourceCulture);
            }
        }
        
        internal static string CFGT_ServiceNotInstalled {
            get {
                return ResourceManager.GetString("CFGT_ServiceNotInstalled", resourceCulture);
            }
        }
        
        internal static string CFGT_ServicePasswordLabel {
            get {
                return ResourceManager.GetString("CFGT_ServicePasswordLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_ServiceRestarted {
            get {
                return ResourceManager.GetString("CFGT_ServiceRestarted", resourceCulture);
            }
        }
        
        internal static string CFGT_StartPending {
            get {
                return ResourceManager.GetString("CFGT_StartPending", resourceCulture);
            }
        }
        
        internal static string CFGT_StartServiceToolTip {
            get {
                return ResourceManager.GetString("CFGT_StartServiceToolTip", resourceCulture);
            }
        }
        
        internal static string CFGT_StatusLabel {
            get {
                return ResourceManager.GetString("CFGT_StatusLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_Stopped {
            get {
                return ResourceManager.GetString("CFGT_Stopped", resourceCulture);
            }
        }
        
        internal static string CFGT_StopPending {
            get {
                return ResourceManager.GetString("CFGT_StopPending", resourceCulture);
            }
        }
        
        internal static string CFGT_StopServiceToolTip {
            get {
                return ResourceManager.GetString("CFGT_StopServiceToolTip", resourceCulture);
            }
        }
        
        internal static string CFGT_StorageFormTitle {
            get {
                return ResourceManager.GetString("CFGT_StorageFormTitle", resourceCulture);
            }
        }
        
        internal static string CFGT_TablesNotExist {
            get {
                return ResourceManager.GetString("CFGT_TablesNotExist", resourceCulture);
            }
        }
        
        internal static string CFGT_TestConnection {
            get {
                return ResourceManager.GetString("CFGT_TestConnection", resourceCulture);
            }
        }
        
        internal static string CFGT_TestingConnectionLabel {
            get {
                return ResourceManager.GetString("CFGT_TestingConnectionLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_UpdatingCurrentConnection {
            get {
                return ResourceManager.GetString("CFGT_UpdatingCurrentConnection", resourceCulture);
            }
        }
        
        internal static string CFGT_UserLabel {
            get {
                return ResourceManager.GetString("CFGT_UserLabel", resourceCulture);
            }
        }
        
        internal static string CFGT_WrongPortFormatMsg {
            get {
                return ResourceManager.GetString("CFGT_WrongPortFormatMsg", resourceCulture);
            }
        }
        
        internal static string GENERAL_FatalErrorMessage {
            get {
                return ResourceManager.GetString("GENERAL_FatalErrorMessage", resourceCulture);
            }
        }
    }
}
