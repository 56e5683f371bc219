/*
 * Declares what a general plugin does against three kinds of target: the AC service (login,
 * options, license, updates, activation, import, logs, troubleshooting, directory lookups), the
 * network (host scans, profile, paired installer, icons, groups) and single hosts (state, info,
 * settings, client install, audit, reconnecting to operations). Every member except
 * CheckHostOperationsAndConnect and CheckNetworkOperationsAndConnect returns an ErrorCode, so
 * outcomes come back by value. It extends IPlugin, so implementers also provide Initialize.
 */
namespace Norravo.DRANENEX.Shared.Interfaces
{
    using System;
    using System.Collections.Generic;
    using Norravo.DRANENEX.Shared.Entities;

    public interface IGeneralPlugin : IPlugin
    {
        #region ACManager
        /// <summary>
        /// Takes the concrete ACManager class rather than an interface, so a caller needs that
        /// class to cancel by RequestIdType.
        /// </summary>
        ErrorCode CancelRequest(ACManager acCommunicator, RequestIdType id);
        #endregion ACManager

        #region IACService
        ErrorCode ConnectAndLogin(IGeneralACService acService, string password);
        
        ErrorCode Login(IGeneralACService acService, string password);
        #endregion IACService

        #region Network

        ErrorCode StartHostStateMonitor(IGeneralNetwork network);

        #region Remote Installation Settings

        ErrorCode RefreshRemoteInstallationOptions(IGeneralACService acService);
        ErrorCode EditRemoteInstallationOptions(IGeneralACService acService,
                                                Settings settings);

        #endregion Remote Installation Settings

        #region Active Directory Settings

        ErrorCode RefreshActiveDirectoryOptions(IGeneralACService acService);
        /// <summary>
        /// invalidSettings is ref: the caller must assign it before the call, and the
        /// implementation may read and replace it. It is the only Edit…Options method with this
        /// second settings channel.
        /// </summary>
        ErrorCode EditActiveDirectoryOptions(IGeneralACService acService,
                                             Settings settings,
                                             ref Settings invalidSettings);

        #endregion Active Directory Settings

        #region Network Settings

        ErrorCode RefreshNetworkOptions(IGeneralACService acService);
        ErrorCode EditNetworkOptions(IGeneralACService acService,
                                     Settings settings);

        #endregion Network Settings

        #region Application Password Settings

        ErrorCode ChangeApplicationPassword(IGeneralACService acService,
                                            PasswordChange newPassword);

        #endregion Application Password Settings

        #region Application License

        ErrorCode RefreshLicense(IGeneralACService acService);

        ErrorCode CheckRefreshLicense(IGeneralACService acService);

        #endregion Application License

        #region Application Information

        ErrorCode RefreshACInfo(IGeneralACService acService);

        #endregion Application Information

        #region Icons

        /// <summary>
        /// Icons are requested by a List&lt;string&gt; of guids. The second overload adds an
        /// EventHandler&lt;EndNetworkActionCallbackEventArgs&gt; callback, the same delegate type
        /// StartScanHosts takes.
        /// </summary>
        ErrorCode StartRetrieveIcons(IGeneralNetwork network, List<string> guids);

        ErrorCode StartRetrieveIcons(IGeneralNetwork network,
                                     List<string> guids,
                                     EventHandler<EndNetworkActionCallbackEventArgs> endActionMethod);

        #endregion Icons

        #region Updates

        /// <summary>
        /// serverMessage is out, so an implementation must assign it on every return path, failures
        /// included, and the caller may read it whatever ErrorCode comes back. Update works the
        /// same way.
        /// </summary>
        ErrorCode CheckForUpdates(IGeneralACService acService,
                                  out string serverMessage);

        ErrorCode Update(IGeneralACService acService,
                         UpdateInfo info,
                         out string serverMessage);

        #endregion Updates

        #region Activation

        ErrorCode Activate(IGeneralACService acService, string key);
        
        #endregion Activation

        #region DRANENEX 1 Import
        ErrorCode CheckDRANENEX1ImportAvailability(IGeneralACService acService);

        ErrorCode ImportFromDRANENEX1(IGeneralACService acService,
                                 string password);
        #endregion DRANENEX 1 Import

        #region Scan Hosts

        ErrorCode ListHosts(IGeneralNetwork network);

        /// <summary>
        /// The three overloads build on each other: connectIfRunning alone, then with Settings,
        /// then with a network callback as well.
        /// </summary>
        ErrorCode StartScanHosts(IGeneralNetwork network, bool connectIfRunning);

        ErrorCode StartScanHosts(IGeneralNetwork network,
                                 bool connectIfRunning,
                                 Settings settings);

        ErrorCode StartScanHosts(IGeneralNetwork network,
                                 bool connectIfRunning,
                                 Settings settings,
                                 EventHandler<EndNetworkActionCallbackEventArgs> endActionMethod);

        /// <summary>
        /// Unlike StartScanHosts, takes no connectIfRunning, Settings or callback, only the two
        /// bounds of an address range.
        /// </summary>
        ErrorCode ScanHostsAdvanced(IGeneralNetwork network,
                                    IPAddress ipFrom,
                                    IPAddress ipTo);

        #endregion Scan Hosts

        #region Network Profile

        /// <summary>
        /// The three bools are independent, so any combination, including all false, is a valid
        /// call.
        /// </summary>
        ErrorCode CreateNetworkProfile(IGeneralNetwork network,
                                       bool ping,
                                       bool tracert,
                                       bool ipconfig);

        #endregion Network Profile

        #region Paired Installer

        ErrorCode CreatePairedInstaller(IGeneralNetwork network, string installerName);
        #endregion Paired Installer

        #endregion Network

        #region Groups

        #region Reload

        ErrorCode ReloadADGroup(IGeneralGroup group);

        #endregion Reload

        #region Edit Group

        ErrorCode MoveHostToGroup(IGeneralGroup group, IGeneralHost host);

        #endregion Edit Group

        #region Remove Group

        /// <summary>
        /// DeleteGroup and the first two AddGroup overloads are overloaded on their first
        /// parameter, which is either an IGeneralNetwork or a parent IGeneralGroup.
        /// </summary>
        ErrorCode DeleteGroup(IGeneralNetwork network, IGeneralGroup group);

        ErrorCode DeleteGroup(IGeneralGroup parentGroup, IGeneralGroup group);

        #endregion Remove Group

        #region Add Group

        ErrorCode AddGroup(IGeneralNetwork network, string name, CredentialsEx credentials);

        ErrorCode AddGroup(IGeneralGroup group, string name, CredentialsEx credentials);

        /// <summary>
        /// group is ref, so the caller's variable must be assigned before the call, null included,
        /// and the implementation can hand a group back through it.
        /// </summary>
        ErrorCode AddGroup(IGeneralNetwork network, string name, CredentialsEx credentials, ref IGeneralGroup group);

        #endregion

        #endregion Groups

        #region Hosts

        #region Add Host

        /// <summary>
        /// Takes the starting HostState alongside the HostSettings.
        /// </summary>
        ErrorCode AddHost(IGeneralGroup group, HostSettings hostSettings, HostState initialState);

        #endregion

        #region Remove Host

        ErrorCode DeleteHost(IGeneralHost host);

        #endregion Remove Host

        #region RefreshState

        /// <summary>
        /// State and info refreshes each come in four forms: plain and StartForce…, each with or
        /// without a callback. Host callbacks use EndHostActionCallbackEventArgs, a different type
        /// from the network callbacks.
        /// </summary>
        ErrorCode RefreshState(IGeneralHost host);

        ErrorCode RefreshState(IGeneralHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod);

        ErrorCode StartForceRefreshState(IGeneralHost host);

        ErrorCode StartForceRefreshState(IGeneralHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod);

        #endregion RefreshState

        #region RefreshInfo

        ErrorCode RefreshInfo(IGeneralHost host);

        ErrorCode RefreshInfo(IGeneralHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod);

        ErrorCode StartForceRefreshInfo(IGeneralHost host);

        ErrorCode StartForceRefreshInfo(IGeneralHost host, EventHandler<EndHostActionCallbackEventArgs> endActionMethod);

        #endregion RefreshInfo

        #region Settings

        #region Refresh

        /// <summary>
        /// The group overloads take GroupSettings and the host overloads take HostSettings, so
        /// passing the wrong settings type fails to compile.
        /// </summary>
        ErrorCode RefreshSettings(IGeneralGroup group);

        #endregion

        #region Edit

        ErrorCode EditSettings(IGeneralGroup group, GroupSettings settings);

        #endregion

        #region Refresh

        ErrorCode RefreshSettings(IGeneralHost host);

        #endregion

        #region Edit

        ErrorCode EditSettings(IGeneralHost host, HostSettings settings);
        
        #endregion Edit

        #region Validation

        ErrorCode ValidateCredentials(IGeneralGroup group,
                                      IGeneralHost host,
                                      HostSettings settings);

        #endregion Validation

        #endregion Settings

        #region UC log

        ErrorCode DownloadUCLog(IGeneralHost host);

        #endregion UC log

        #region Install/Upgrade/Uninstall

        ErrorCode InstallClient(IGeneralHost host);

        ErrorCode UpgradeClient(IGeneralHost host);

        ErrorCode UninstallClient(IGeneralHost host);

        #endregion Install/Upgrade/Uninstall

        #region Audit

        ErrorCode StartPerformHostAudit(IGeneralHost host);

        #endregion Audit

        #region Operations

        #region Connect

        /// <summary>
        /// Parameter order differs: ConnectToAudit and ConnectToScanHosts put the RequestIdType
        /// first, while ConnectToOperation puts the host or network first.
        /// </summary>
        ErrorCode ConnectToAudit(RequestIdType requestId, IGeneralHost host);

        ErrorCode ConnectToScanHosts(RequestIdType requestId, IGeneralNetwork network);

        ErrorCode ConnectToOperation(IGeneralHost host, RequestIdType requestId);

        ErrorCode ConnectToOperation(IGeneralNetwork network, RequestIdType requestId);

        /// <summary>
        /// These two return void, so no outcome reaches the caller through a return value.
        /// </summary>
        void CheckHostOperationsAndConnect(IGeneralHost host);

        void CheckNetworkOperationsAndConnect(IGeneralNetwork network);

        #endregion Connect

        #endregion Operations

        #endregion Hosts

        #region AC

        #region Logs and Dumps

        /// <summary>
        /// end is DateTime? and accepts null, while start is a required DateTime. All three timed
        /// Retrieve methods share this shape.
        /// </summary>
        ErrorCode RetrieveLogsAndDumps(IGeneralACService acService,
                                       DateTime start,
                                       DateTime? end);
        ErrorCode RetrieveEndpointAgentsLogsAndDumps(IGeneralACService acService,
                                                     DateTime start,
                                                     DateTime? end);
        ErrorCode RetrieveServiceConfigToolLogsAndDumps(IGeneralACService acService,
                                                        DateTime start,
                                                        DateTime? end);

        /// <summary>
        /// These two take no time range, only the AC service.
        /// </summary>
        ErrorCode RetrieveCurrentLog(IGeneralACService acService);
        ErrorCode RetrieveConfigurationSummary(IGeneralACService acService);

        #endregion Logs and Dumps

        #region Troubleshooting

        /// <summary>
        /// RestartAgentService, EraseHostMachineID and CrashAgent act on an IGeneralHost, while
        /// CrashService and GetServiceHostName take the AC service.
        /// </summary>
        ErrorCode RestartAgentService(IGeneralHost host);

        ErrorCode EraseHostMachineID(IGeneralHost host);

        ErrorCode CrashService(IGeneralACService acService);

        ErrorCode GetServiceHostName(IGeneralACService acService);

        ErrorCode CrashAgent(IGeneralHost host);
        #endregion Troubleshooting

        #region Active Directory

        ErrorCode GetADTree(IGeneralACService acService, LdapPathInfo path);

        ErrorCode GetADServerPath(IGeneralACService acService);

        #endregion

        #endregion AC
    }
}
