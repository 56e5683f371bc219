namespace Norravo.DRANENEX.Windows {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class lang {
        
        /// <summary>
        ///   Looks up a localized string similar to Create Agent Installer.
        /// </summary>
        internal static string NETTREECTRL_Menu_Network_CreateAgentInstaller {
            get {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_CreateAgentInstaller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Network.
        /// </summary>
        internal static string NETTREECTRL_Menu_Network_DeleteNetwork {
            get {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_DeleteNetwork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analyze System Drives.
        /// </summary>
        internal static string NETTREECTRL_Menu_Network_DF_AnalyzeSystemDrives {
            get {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_DF_AnalyzeSystemDrives", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defrag System Drives.
        /// </summary>
        internal static string NETTREECTRL_Menu_Network_DF_DefragSystemDrives {
            get {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_DF_DefragSystemDrives", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        internal static string NETTREECTRL_Menu_Network_DF_Settings {
            get {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_DF_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnect.
        /// </summary>
        internal static string NETTREECTRL_Menu_Network_Disconnect {
            get {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_Disconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Network.
        /// </summary>
        internal static string NETTREECTRL_Menu_Network_EditNetwork {
            get {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_EditNetwork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Install Client.
        /// </summary>
        internal static string NETTREECTRL_Menu_Network_InstallClient {
            get {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_InstallClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Perform Audit.
        /// </summary>
        internal static string NETTREECTRL_Menu_Network_PerformAudit {
            get {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_PerformAudit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh.
        /// </summary>
        internal static string NETTREECTRL_Menu_Network_Refresh {
            get {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_Refresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan For Hosts.
        /// </summary>
        internal static string NETTREECTRL_Menu_Network_ScanForHosts {
            get {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_ScanForHosts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uninstall Client.
        /// </summary>
        internal static string NETTREECTRL_Menu_Network_UninstallClient {
            get {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_UninstallClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upgrade Client.
        /// </summary>
        internal static string NETTREECTRL_Menu_Network_UpgradeClient {
            get {
                return ResourceManager.GetString("NETTREECTRL_Menu_Network_UpgradeClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Report.
        /// </summary>
        internal static string NETTREECTRL_Menu_Report_Delete {
            get {
                return ResourceManager.GetString("NETTREECTRL_Menu_Report_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Report.
        /// </summary>
        internal static string NETTREECTRL_Menu_Report_Edit {
            get {
                return ResourceManager.GetString("NETTREECTRL_Menu_Report_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run Report.
        /// </summary>
        internal static string NETTREECTRL_Menu_Report_Run {
            get {
                return ResourceManager.GetString("NETTREECTRL_Menu_Report_Run", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The network &apos;{0}&apos; will be deleted from DRANENEX.
        ///
        ///Are you sure you want to delete the network &apos;{0}&apos;?.
        /// </summary>
        internal static string NETTREECTRL_Network_DeletePromptText {
            get {
                return ResourceManager.GetString("NETTREECTRL_Network_DeletePromptText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This network was not activated. Please contact your distributer to obtain an activation code..
        /// </summary>
        internal static string NETTREECTRL_NetworkIsNotActivated {
            get {
                return ResourceManager.GetString("NETTREECTRL_NetworkIsNotActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Administrator.
        /// </summary>
        internal static string NETTREECTRL_Node_Administrator {
            get {
                return ResourceManager.GetString("NETTREECTRL_Node_Administrator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connecting to &apos;{0}&apos;.
        /// </summary>
        internal static string NETTREECTRL_Node_Network_Connecting {
            get {
                return ResourceManager.GetString("NETTREECTRL_Node_Network_Connecting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refreshing &apos;{0}&apos;.
        /// </summary>
        internal static string NETTREECTRL_Node_Network_Refreshing {
            get {
                return ResourceManager.GetString("NETTREECTRL_Node_Network_Refreshing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reporting.
        /// </summary>
        internal static string NETTREECTRL_Node_Reporting {
            get {
                return ResourceManager.GetString("NETTREECTRL_Node_Reporting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temporary Report Group.
        /// </summary>
        internal static string NETTREECTRL_Node_ReportTemporaryGroup {
            get {
                return ResourceManager.GetString("NETTREECTRL_Node_ReportTemporaryGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DRANENEX will not manage client machines which have names that contain the word &apos;corrupt&apos;..
        /// </summary>
        internal static string NETTREECTRL_ProhibitedPersons {
            get {
                return ResourceManager.GetString("NETTREECTRL_ProhibitedPersons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The report &apos;{0}&apos; will be deleted from DRANENEX.
        ///
        ///Are you sure you want to delete the report &apos;{0}&apos;?.
        /// </summary>
        internal static string NETTREECTRL_Report_DeletePromptText {
            get {
                return ResourceManager.GetString("NETTREECTRL_Report_DeletePromptText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thank you for agreeing to the trial, your time has expired.  Please contact your authorized dealer to activate the new functions.  Your Network is being reset..
        /// </summary>
        internal static string NETTREECTRL_TrialExpired {
            get {
                return ResourceManager.GetString("NETTREECTRL_TrialExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AGENTS.
        /// </summary>
        internal static string NETVIEWCTRL_Agents {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_Agents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AUDIT.
        /// </summary>
        internal static string NETVIEWCTRL_Audit {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_Audit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AD Auto-detection:.
        /// </summary>
        internal static string NETVIEWCTRL_LBL_ADAutoDetection {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_LBL_ADAutoDetection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Licenses:.
        /// </summary>
        internal static string NETVIEWCTRL_LBL_ClientLicenses {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_LBL_ClientLicenses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host Detail Detection:.
        /// </summary>
        internal static string NETVIEWCTRL_LBL_HostDetailDetection {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_LBL_HostDetailDetection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online Hosts Detected:.
        /// </summary>
        internal static string NETVIEWCTRL_LBL_HostsDetected {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_LBL_HostsDetected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hosts Found:.
        /// </summary>
        internal static string NETVIEWCTRL_LBL_HostsFound {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_LBL_HostsFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hosts Lost:.
        /// </summary>
        internal static string NETVIEWCTRL_LBL_HostsLosts {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_LBL_HostsLosts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Groups:.
        /// </summary>
        internal static string NETVIEWCTRL_LBL_NumberOfGroups {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_LBL_NumberOfGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Online Hosts:.
        /// </summary>
        internal static string NETVIEWCTRL_LBL_NumberOfHosts {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_LBL_NumberOfHosts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offline Hosts:.
        /// </summary>
        internal static string NETVIEWCTRL_LBL_OfflineHosts {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_LBL_OfflineHosts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online Hosts With Client Installed:.
        /// </summary>
        internal static string NETVIEWCTRL_LBL_OnlineClientInstalled {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_LBL_OnlineClientInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online Hosts Without Client Installed:.
        /// </summary>
        internal static string NETVIEWCTRL_LBL_OnlineNotInstalled {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_LBL_OnlineNotInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UDP broadcast algorithm:.
        /// </summary>
        internal static string NETVIEWCTRL_LBL_UDPBroadcastAlgorithm {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_LBL_UDPBroadcastAlgorithm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows Network Auto-detection:.
        /// </summary>
        internal static string NETVIEWCTRL_LBL_WindowsNetworkutoDetection {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_LBL_WindowsNetworkutoDetection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audit Network.
        /// </summary>
        internal static string NETVIEWCTRL_Menu_AuditNetwork {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_Menu_AuditNetwork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will analyze your health and security settings on {0} computer which is on the network.
        ///Do you want to continue?.
        /// </summary>
        internal static string NETVIEWCTRL_Menu_AuditNetwork_Confirm {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_Menu_AuditNetwork_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will analyze program using the Registry on {0} computer which is on the network.
        ///Do you want to continue?.
        /// </summary>
        internal static string NETVIEWCTRL_Menu_CCAnalyze_Confirm {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_Menu_CCAnalyze_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will clean the selected items on {0} computer which is on the network.
        ///Do you want to continue?.
        /// </summary>
        internal static string NETVIEWCTRL_Menu_CCClean_Confirm {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_Menu_CCClean_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will remove selected issues from the registry on {0} computer which is on the network.
        ///Do you want to continue?.
        /// </summary>
        internal static string NETVIEWCTRL_Menu_CCRegistryClean_Confirm {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_Menu_CCRegistryClean_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will analyze your hard drive for fragmented files on {0} computer which is on the network.
        ///Do you want to continue?.
        /// </summary>
        internal static string NETVIEWCTRL_Menu_DFAnalyze_Confirm {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_Menu_DFAnalyze_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will defragment the hard disk on {0} computer which is on the network.
        ///Do you want to continue?.
        /// </summary>
        internal static string NETVIEWCTRL_Menu_DFDefrag_Confirm {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_Menu_DFDefrag_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will terminate the client program on {0} computer which is on the network.
        ///Do you want to continue?.
        /// </summary>
        internal static string NETVIEWCTRL_Menu_Disconnect_Confirm {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_Menu_Disconnect_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will install an agent on the {0} computer which is on the network.
        ///Do you want to continue?.
        /// </summary>
        internal static string NETVIEWCTRL_Menu_InstallAgent_Confirm {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_Menu_InstallAgent_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will attempt to find all the machines in the network.
        ///Do you want to continue?.
        /// </summary>
        internal static string NETVIEWCTRL_Menu_ScanForHosts_Confirm {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_Menu_ScanForHosts_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will uninstall an agent on the {0} computer which is on the network.
        ///Do you want to continue?.
        /// </summary>
        internal static string NETVIEWCTRL_Menu_UninstallAgent_Confirm {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_Menu_UninstallAgent_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will upgrade the agent on the {0} computer which is on the network.
        ///Do you want to continue?.
        /// </summary>
        internal static string NETVIEWCTRL_Menu_UpgradeAgent_Confirm {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_Menu_UpgradeAgent_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NETWORK.
        /// </summary>
        internal static string NETVIEWCTRL_Network {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NETWORK HEALTH.
        /// </summary>
        internal static string NETVIEWCTRL_NetworkHealth {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_NetworkHealth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SCAN.
        /// </summary>
        internal static string NETVIEWCTRL_NetworkScan {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_NetworkScan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NETWORK SUMMARY.
        /// </summary>
        internal static string NETVIEWCTRL_NetworkSummary {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_NetworkSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Connected.
        /// </summary>
        internal static string NETVIEWCTRL_NotConnected {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_NotConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to REGISTER NETWORK.
        /// </summary>
        internal static string NETVIEWCTRL_RegisterNetwork {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_RegisterNetwork", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unable to install client. No remote installation credentials found. Please enter valid installation username/password in Tools - Options - Network..
        /// </summary>
        internal static string NETVIEWCTRL_RemoteInstall_Warning {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_RemoteInstall_Warning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unable to uninstall client. No remote installation credentials found. Please enter valid installation username/password in Tools - Options - Network..
        /// </summary>
        internal static string NETVIEWCTRL_RemoteUninstall_Warning {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_RemoteUninstall_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan for hosts.
        /// </summary>
        internal static string NETVIEWCTRL_ScanForHosts {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_ScanForHosts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unregistred Network.
        /// </summary>
        internal static string NETVIEWCTRL_UnregistredNetwork {
            get {
                return ResourceManager.GetString("NETVIEWCTRL_UnregistredNetwork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Options.
        /// </summary>
        internal static string Options {
            get {
                return ResourceManager.GetString("Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;Active Directory Service&apos;.
        /// </summary>
        internal static string OPTIONS_ActiveDirectoryService {
            get {
                return ResourceManager.GetString("OPTIONS_ActiveDirectoryService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Address Detection Timeout:.
        /// </summary>
        internal static string OPTIONS_AddressDetectionTimeout {
            get {
                return ResourceManager.GetString("OPTIONS_AddressDetectionTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analysis Retrieving Frequency:.
        /// </summary>
        internal static string OPTIONS_AnalysisRetrievingFrequency {
            get {
                return ResourceManager.GetString("OPTIONS_AnalysisRetrievingFrequency", resourceCulture);
            }
        }
        
        internal static string OPTIONS_ApplicationLogs {
            get {
                return ResourceManager.GetString("OPTIONS_ApplicationLogs", resourceCulture);
            }
        }

        internal static string OPTIONS_ApplicationLogsCreatedMessage {
            get {
                return ResourceManager.GetString("OPTIONS_ApplicationLogsCreatedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application Password.
        /// </summary>
        internal static string OPTIONS_ApplicationPassword {
            get {
                return ResourceManager.GetString("OPTIONS_ApplicationPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic EA Updates:.
        /// </summary>
        internal static string OPTIONS_AutomaticEAUpdates {
            get {
                return ResourceManager.GetString("OPTIONS_AutomaticEAUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The passwords don&apos;t match. Please check both passwords and try again..
        /// </summary>
        internal static string OPTIONS_BothPasswordsNotMatch {
            get {
                return ResourceManager.GetString("OPTIONS_BothPasswordsNotMatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create.
        /// </summary>
        internal static string OPTIONS_Btn_Create {
            get {
                return ResourceManager.GetString("OPTIONS_Btn_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check Hosts Frequency:.
        /// </summary>
        internal static string OPTIONS_CheckHostsFrequency {
            get {
                return ResourceManager.GetString("OPTIONS_CheckHostsFrequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max. Concurrent Host Installations:.
        /// </summary>
        internal static string OPTIONS_ConcurrentHostInstallations {
            get {
                return ResourceManager.GetString("OPTIONS_ConcurrentHostInstallations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max. Concurrent Host Refreshes:.
        /// </summary>
        internal static string OPTIONS_ConcurrentHostRefreshes {
            get {
                return ResourceManager.GetString("OPTIONS_ConcurrentHostRefreshes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ! DRANENEX Config File Summary !.
        /// </summary>
        internal static string OPTIONS_ConfigSummary {
            get {
                return ResourceManager.GetString("OPTIONS_ConfigSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Address:.
        /// </summary>
        internal static string OPTIONS_Connection_Address {
            get {
                return ResourceManager.GetString("OPTIONS_Connection_Address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto Detect.
        /// </summary>
        internal static string OPTIONS_Connection_AutoDetect {
            get {
                return ResourceManager.GetString("OPTIONS_Connection_AutoDetect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection.
        /// </summary>
        internal static string OPTIONS_Connection_BoxTitle {
            get {
                return ResourceManager.GetString("OPTIONS_Connection_BoxTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct (no auth):.
        /// </summary>
        internal static string OPTIONS_Connection_Direct {
            get {
                return ResourceManager.GetString("OPTIONS_Connection_Direct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domain:.
        /// </summary>
        internal static string OPTIONS_Connection_Domain {
            get {
                return ResourceManager.GetString("OPTIONS_Connection_Domain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Occasionally auto detect fails and you will need to set the IP address yourself. You can also change the port setting..
        /// </summary>
        internal static string OPTIONS_Connection_Info {
            get {
                return ResourceManager.GetString("OPTIONS_Connection_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual:.
        /// </summary>
        internal static string OPTIONS_Connection_Manual {
            get {
                return ResourceManager.GetString("OPTIONS_Connection_Manual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to * Optional.
        /// </summary>
        internal static string OPTIONS_Connection_Optional {
            get {
                return ResourceManager.GetString("OPTIONS_Connection_Optional", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password:.
        /// </summary>
        internal static string OPTIONS_Connection_Password {
            get {
                return ResourceManager.GetString("OPTIONS_Connection_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Port:.
        /// </summary>
        internal static string OPTIONS_Connection_Port {
            get {
                return ResourceManager.GetString("OPTIONS_Connection_Port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username:.
        /// </summary>
        internal static string OPTIONS_Connection_User {
            get {
                return ResourceManager.GetString("OPTIONS_Connection_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log Application Messages.
        /// </summary>
        internal static string OPTIONS_CreateApplicationLog {
            get {
                return ResourceManager.GetString("OPTIONS_CreateApplicationLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a network only profile.
        /// </summary>
        internal static string OPTIONS_CreateNetworkProfile {
            get {
                return ResourceManager.GetString("OPTIONS_CreateNetworkProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will create a portable version of DRANENEX on your removeable media. The media will contain all necessary files to run DRANENEX without installation..
        /// </summary>
        internal static string OPTIONS_CreatePortableConsoleText1 {
            get {
                return ResourceManager.GetString("OPTIONS_CreatePortableConsoleText1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debug data could not be created..
        /// </summary>
        internal static string OPTIONS_DebugData_CouldNotCreate {
            get {
                return ResourceManager.GetString("OPTIONS_DebugData_CouldNotCreate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debug data could not be sent to Norravo at this time. Please try again later..
        /// </summary>
        internal static string OPTIONS_DebugData_CouldNotSend {
            get {
                return ResourceManager.GetString("OPTIONS_DebugData_CouldNotSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debug data submitted. Thank you for assisting us with identifying errors and fixes for DRANENEX..
        /// </summary>
        internal static string OPTIONS_DebugData_Success {
            get {
                return ResourceManager.GetString("OPTIONS_DebugData_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Endpoint Type:.
        /// </summary>
        internal static string OPTIONS_DefaultEndpointType {
            get {
                return ResourceManager.GetString("OPTIONS_DefaultEndpointType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Endpoint Logging:.
        /// </summary>
        internal static string OPTIONS_EndpointLogInfo {
            get {
                return ResourceManager.GetString("OPTIONS_EndpointLogInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Endpoint Status Refresh:.
        /// </summary>
        internal static string OPTIONS_EndpointStatusRefresh {
            get {
                return ResourceManager.GetString("OPTIONS_EndpointStatusRefresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP address.
        /// </summary>
        internal static string OPTIONS_EndpointType_IPAddress {
            get {
                return ResourceManager.GetString("OPTIONS_EndpointType_IPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NS name.
        /// </summary>
        internal static string OPTIONS_EndpointType_NSName {
            get {
                return ResourceManager.GetString("OPTIONS_EndpointType_NSName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Password:.
        /// </summary>
        internal static string OPTIONS_ExistingPassword {
            get {
                return ResourceManager.GetString("OPTIONS_ExistingPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The password you entered appears to be different than the Application Password (configured in this Options dialog). Please try again..
        /// </summary>
        internal static string OPTIONS_InvlidPassword {
            get {
                return ResourceManager.GetString("OPTIONS_InvlidPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IpConfig /all:.
        /// </summary>
        internal static string OPTIONS_IpconfigAll {
            get {
                return ResourceManager.GetString("OPTIONS_IpconfigAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language:.
        /// </summary>
        internal static string OPTIONS_Language {
            get {
                return ResourceManager.GetString("OPTIONS_Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;Computer Browser&apos;.
        /// </summary>
        internal static string OPTIONS_MicrosoftNetBiosService {
            get {
                return ResourceManager.GetString("OPTIONS_MicrosoftNetBiosService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Communication.
        /// </summary>
        internal static string OPTIONS_NetworkCommunication {
            get {
                return ResourceManager.GetString("OPTIONS_NetworkCommunication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Profile.
        /// </summary>
        internal static string OPTIONS_NetworkProfile {
            get {
                return ResourceManager.GetString("OPTIONS_NetworkProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Scanning.
        /// </summary>
        internal static string OPTIONS_NetworkScanning {
            get {
                return ResourceManager.GetString("OPTIONS_NetworkScanning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Password:.
        /// </summary>
        internal static string OPTIONS_NewPassword {
            get {
                return ResourceManager.GetString("OPTIONS_NewPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown Network Scan Type..
        /// </summary>
        internal static string OPTIONS_NoScanAlgorithm {
            get {
                return ResourceManager.GetString("OPTIONS_NoScanAlgorithm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Application Password has been changed successfully. Remember, you can set this to nothing to disable password protection..
        /// </summary>
        internal static string OPTIONS_PasswordChanged {
            get {
                return ResourceManager.GetString("OPTIONS_PasswordChanged", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ping All Hosts:.
        /// </summary>
        internal static string OPTIONS_PingAllHosts {
            get {
                return ResourceManager.GetString("OPTIONS_PingAllHosts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Proxy Port value must be a valid Integer..
        /// </summary>
        internal static string OPTIONS_ProxyPortMustBeNumberMessage {
            get {
                return ResourceManager.GetString("OPTIONS_ProxyPortMustBeNumberMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repeat New Password:.
        /// </summary>
        internal static string OPTIONS_RepeatPassword {
            get {
                return ResourceManager.GetString("OPTIONS_RepeatPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to secs.
        /// </summary>
        internal static string OPTIONS_Secs {
            get {
                return ResourceManager.GetString("OPTIONS_Secs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debug Options.
        /// </summary>
        internal static string OPTIONS_Section_Debug {
            get {
                return ResourceManager.GetString("OPTIONS_Section_Debug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Submit Debug Data.
        /// </summary>
        internal static string OPTIONS_SubmitDebugData {
            get {
                return ResourceManager.GetString("OPTIONS_SubmitDebugData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced.
        /// </summary>
        internal static string OPTIONS_Tab_Advanced {
            get {
                return ResourceManager.GetString("OPTIONS_Tab_Advanced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection.
        /// </summary>
        internal static string OPTIONS_Tab_Connection {
            get {
                return ResourceManager.GetString("OPTIONS_Tab_Connection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debug.
        /// </summary>
        internal static string OPTIONS_Tab_Debug {
            get {
                return ResourceManager.GetString("OPTIONS_Tab_Debug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network.
        /// </summary>
        internal static string OPTIONS_Tab_Network {
            get {
                return ResourceManager.GetString("OPTIONS_Tab_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Portable.
        /// </summary>
        internal static string OPTIONS_Tab_Portable {
            get {
                return ResourceManager.GetString("OPTIONS_Tab_Portable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updates.
        /// </summary>
        internal static string OPTIONS_Tab_Updates {
            get {
                return ResourceManager.GetString("OPTIONS_Tab_Updates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timeout:.
        /// </summary>
        internal static string OPTIONS_Timeout {
            get {
                return ResourceManager.GetString("OPTIONS_Timeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracert:.
        /// </summary>
        internal static string OPTIONS_Tracert {
            get {
                return ResourceManager.GetString("OPTIONS_Tracert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updates.
        /// </summary>
        internal static string OPTIONS_Updates {
            get {
                return ResourceManager.GetString("OPTIONS_Updates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;Workstation Service&apos;.
        /// </summary>
        internal static string OPTIONS_UserClientService {
            get {
                return ResourceManager.GetString("OPTIONS_UserClientService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Config File Summary.
        /// </summary>
        internal static string OPTIONS_ViewConfigSummary {
            get {
                return ResourceManager.GetString("OPTIONS_ViewConfigSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Console Log.
        /// </summary>
        internal static string OPTIONS_ViewConsoleLog {
            get {
                return ResourceManager.GetString("OPTIONS_ViewConsoleLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Service Log.
        /// </summary>
        internal static string OPTIONS_ViewServiceLog {
            get {
                return ResourceManager.GetString("OPTIONS_ViewServiceLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Canceling creation of portable console...
        ///Please wait, this may take a few seconds..
        /// </summary>
        internal static string PORTABLECONSOLEFRM_Cancelling {
            get {
                return ResourceManager.GetString("PORTABLECONSOLEFRM_Cancelling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copying files failed, the console will attempt a roll back..
        /// </summary>
        internal static string PORTABLECONSOLEFRM_CopyFilesFailed {
            get {
                return ResourceManager.GetString("PORTABLECONSOLEFRM_CopyFilesFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The console was unable to read or write the target folder. Ensure the selected folder is accessible..
        /// </summary>
        internal static string PORTABLECONSOLEFRM_CouldNotAcccessTarget {
            get {
                return ResourceManager.GetString("PORTABLECONSOLEFRM_CouldNotAcccessTarget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating the directory structure failed, the console will attempt a roll back..
        /// </summary>
        internal static string PORTABLECONSOLEFRM_CreateDirectoriesFailed {
            get {
                return ResourceManager.GetString("PORTABLECONSOLEFRM_CreateDirectoriesFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The portable console has been created on the selected path. You may now use this console on other computers without installing it..
        /// </summary>
        internal static string PORTABLECONSOLEFRM_CreatedText {
            get {
                return ResourceManager.GetString("PORTABLECONSOLEFRM_CreatedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To begin creating a new portable version of DRANENEX you will need to specify a target directory on a removeable media device..
        /// </summary>
        internal static string PORTABLECONSOLEFRM_CreatingText {
            get {
                return ResourceManager.GetString("PORTABLECONSOLEFRM_CreatingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occured, please check the DRANENEX log for further details..
        /// </summary>
        internal static string PORTABLECONSOLEFRM_ErrorOccured {
            get {
                return ResourceManager.GetString("PORTABLECONSOLEFRM_ErrorOccured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finding files failed, the console will abort..
        /// </summary>
        internal static string PORTABLECONSOLEFRM_FindFilesfailed {
            get {
                return ResourceManager.GetString("PORTABLECONSOLEFRM_FindFilesfailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Portable Console Information.
        /// </summary>
        internal static string PORTABLECONSOLEFRM_Information {
            get {
                return ResourceManager.GetString("PORTABLECONSOLEFRM_Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait..
        /// </summary>
        internal static string PORTABLECONSOLEFRM_PleaseWait {
            get {
                return ResourceManager.GetString("PORTABLECONSOLEFRM_PleaseWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to roll back, you may need to delete the files manually..
        /// </summary>
        internal static string PORTABLECONSOLEFRM_RollbackFailed {
            get {
                return ResourceManager.GetString("PORTABLECONSOLEFRM_RollbackFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Portable Console.
        /// </summary>
        internal static string PORTABLECONSOLEFRM_Title {
            get {
                return ResourceManager.GetString("PORTABLECONSOLEFRM_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        internal static string REMOTEINSTALLATIONFRM_Add {
            get {
                return ResourceManager.GetString("REMOTEINSTALLATIONFRM_Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        internal static string REMOTEINSTALLATIONFRM_Col_Password {
            get {
                return ResourceManager.GetString("REMOTEINSTALLATIONFRM_Col_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username.
        /// </summary>
        internal static string REMOTEINSTALLATIONFRM_Col_Username {
            get {
                return ResourceManager.GetString("REMOTEINSTALLATIONFRM_Col_Username", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Paired Installer.
        /// </summary>
        internal static string REMOTEINSTALLATIONFRM_CreatePairedInstaller {
            get {
                return ResourceManager.GetString("REMOTEINSTALLATIONFRM_CreatePairedInstaller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating agent installer....
        /// </summary>
        internal static string REMOTEINSTALLATIONFRM_CreatingAgentInstaller {
            get {
                return ResourceManager.GetString("REMOTEINSTALLATIONFRM_CreatingAgentInstaller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credentials.
        /// </summary>
        internal static string REMOTEINSTALLATIONFRM_Credentials {
            get {
                return ResourceManager.GetString("REMOTEINSTALLATIONFRM_Credentials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [Default].
        /// </summary>
        internal static string REMOTEINSTALLATIONFRM_Default {
            get {
                return ResourceManager.GetString("REMOTEINSTALLATIONFRM_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        internal static string REMOTEINSTALLATIONFRM_Edit {
            get {
                return ResourceManager.GetString("REMOTEINSTALLATIONFRM_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote Installation Credentials.
        /// </summary>
        internal static string REMOTEINSTALLATIONFRM_FormTitle {
            get {
                return ResourceManager.GetString("REMOTEINSTALLATIONFRM_FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installers.
        /// </summary>
        internal static string REMOTEINSTALLATIONFRM_Installers {
            get {
                return ResourceManager.GetString("REMOTEINSTALLATIONFRM_Installers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Make Default.
        /// </summary>
        internal static string REMOTEINSTALLATIONFRM_MakeDefault {
            get {
                return ResourceManager.GetString("REMOTEINSTALLATIONFRM_MakeDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must select one or more installers..
        /// </summary>
        internal static string REMOTEINSTALLATIONFRM_NoInstallersSelected {
            get {
                return ResourceManager.GetString("REMOTEINSTALLATIONFRM_NoInstallersSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paired installer created successfully.
        ///
        ///The installer folder will open when you close this message..
        /// </summary>
        internal static string REMOTEINSTALLATIONFRM_PairedInstallerCreatedSuccessfully {
            get {
                return ResourceManager.GetString("REMOTEINSTALLATIONFRM_PairedInstallerCreatedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Up-to-Date Cleaner Version.
        /// </summary>
        internal static string REMOTEINSTALLATIONFRM_SelectUCVer {
            get {
                return ResourceManager.GetString("REMOTEINSTALLATIONFRM_SelectUCVer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Related agent installers will be deleted as well.
        ///Are you sure you want to delete the selected agent installers?.
        /// </summary>
        internal static string REMOTEINSTALLATIONFRM_SureWantDelete {
            get {
                return ResourceManager.GetString("REMOTEINSTALLATIONFRM_SureWantDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [ All ].
        /// </summary>
        internal static string ReportBarView_SerieTitle_All {
            get {
                return ResourceManager.GetString("ReportBarView_SerieTitle_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Disk Space.
        /// </summary>
        internal static string ReportDescription_0F341EE6983340BF9DE2886D3EF993D8 {
            get {
                return ResourceManager.GetString("ReportDescription_0F341EE6983340BF9DE2886D3EF993D8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Operating Systems.
        /// </summary>
        internal static string ReportDescription_220734756987493B82B2B903E97FF48A {
            get {
                return ResourceManager.GetString("ReportDescription_220734756987493B82B2B903E97FF48A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List Of Clients.
        /// </summary>
        internal static string ReportDescription_261B443FFF384612A5A7B888A88513A8 {
            get {
                return ResourceManager.GetString("ReportDescription_261B443FFF384612A5A7B888A88513A8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count Clients.
        /// </summary>
        internal static string ReportDescription_28847D742D454118971DC35C272DC3B8 {
            get {
                return ResourceManager.GetString("ReportDescription_28847D742D454118971DC35C272DC3B8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client System Info.
        /// </summary>
        internal static string ReportDescription_383F4F59A19843638900ECB052073363 {
            get {
                return ResourceManager.GetString("ReportDescription_383F4F59A19843638900ECB052073363", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Deletable Files.
        /// </summary>
        internal static string ReportDescription_46D058C64B4243B09D249934E0120669 {
            get {
                return ResourceManager.GetString("ReportDescription_46D058C64B4243B09D249934E0120669", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Health Ratings.
        /// </summary>
        internal static string ReportDescription_4AC824DE76884993B08237FC585CF9C6 {
            get {
                return ResourceManager.GetString("ReportDescription_4AC824DE76884993B08237FC585CF9C6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Login.
        /// </summary>
        internal static string ReportDescription_8DBC086FADF4430B8B04E30FBC6E5750 {
            get {
                return ResourceManager.GetString("ReportDescription_8DBC086FADF4430B8B04E30FBC6E5750", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count Terminated Software.
        /// </summary>
        internal static string ReportDescription_9619458B8E5644819D19AEAEEBBC76A6 {
            get {
                return ResourceManager.GetString("ReportDescription_9619458B8E5644819D19AEAEEBBC76A6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count Infected Clients.
        /// </summary>
        internal static string ReportDescription_98647794B0BA4F21B4B9350B3C0A7C76 {
            get {
                return ResourceManager.GetString("ReportDescription_98647794B0BA4F21B4B9350B3C0A7C76", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clients Last Cleaned.
        /// </summary>
        internal static string ReportDescription_9D3B539E11CD413ABCECC41BDB8D4CB8 {
            get {
                return ResourceManager.GetString("ReportDescription_9D3B539E11CD413ABCECC41BDB8D4CB8", resourceCulture);
            }
        }
    }
}
