/*
 * Describes the service connection: connection details, name, login state, settings, network,
 * reporting, license, server and update info, icon set, log files and the Active Directory tree.
 * Most properties are read-only and sit beside Update methods that take a proto message or a plain
 * value. Events are declared for operations and for name, login, network, license, server and
 * import-availability changes. Initialize takes ConnectionProperties, while Connect takes no
 * arguments.
 */
using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Connection;
using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    public interface IGeneralACService
    {
        #region Events

        event System.EventHandler<AdministratorOperationEventArgs> OperationStarted;

        event System.EventHandler<AdministratorOperationEventArgs> OperationFinished;

        event System.EventHandler NameChanged;

        event System.EventHandler LoginStateChanged;

        event System.EventHandler NetworkChanged;

        event System.EventHandler LicenseChanged;

        event System.EventHandler CheckLicenseChanged;

        event System.EventHandler ServerChanged;

        event System.EventHandler DRANENEX1ImportAvailabilityChanged;

        #endregion
        #region Properties
        
        ACManager ACCommunicator { get; }

        ConnectionProperties ConnectionProperties { get; }
        
        string PeerIp4Address { get; }

        /// <summary>
        /// Name is the only property in this interface with a setter.
        /// </summary>
        string Name { get; set; }

        bool IsLoggedIn { get; }

        Settings Settings { get; }

        System.Version LatestUCVersionNumber { get; }

        Network Network { get; }

        Reporting Reporting { get; }

        LicenseInfo License { get; }
        
        ServerInfo Server { get; }
        
        UpdateInfo UpdateInfo { get; }
        
        List<CCIcon> CCIcons { get; }

        bool IsDRANENEX1ImportAvailable { get; }

        File AcServiceZippedLogs { get; }

        File EndpointAgentsZippedLogs { get; }

        File ServiceConfigToolZippedLogs { get; }

        File AcServiceLog { get; }

        File AcServiceConfigSummary { get; }

        ADTree ADTree { get; }

        string ADServerName { get; }

        #endregion
        #region Operations

        void Initialize(ConnectionProperties properties);

        void Connect();

        /// <summary>
        /// IsLoggedIn has no setter; this method takes the bool value directly.
        /// </summary>
        void SetLoggedIn(bool value);

        /// <summary>
        /// Three update methods take the same ProtoSettingsType, and each method name names a
        /// different options area.
        /// </summary>
        void UpdateNetworkOptions(ProtoSettingsType settings);
        
        void UpdateRemoteInstallationOptions(ProtoSettingsType settings);

        void UpdateActiveDirectoryOptions(ProtoSettingsType settings);

        void UpdateLicense(ProtoLicenseType license);

        /// <summary>
        /// UpdateLicense and CheckUpdateLicense take the same ProtoLicenseType, and LicenseChanged
        /// and CheckLicenseChanged are separate events.
        /// </summary>
        void CheckUpdateLicense(ProtoLicenseType license);

        void UpdateACInfo(ProtoResponseTypeServer server);

        void UpdateServerHostName(string newName);

        /// <summary>
        /// Takes proto icon entries, while the CCIcons property exposes a List&lt;CCIcon&gt;.
        /// </summary>
        void UpdateCCIconSet(ProtoZalreTraSettingsTypeIcon[] icons);

        void UpdateUpdatesInfo(ProtoUpdateInfoTypeUpdateFile[] updates);

        void UpdateDRANENEX1ImportAvailability(bool isAvailable);

        void UpdateAcServiceZippedLogs(ProtoFileType file);

        void UpdateEndpointAgentsZippedLogs(ProtoFileType file);

        void UpdateServiceConfigToolZippedLogs(ProtoFileType file);

        void UpdateAcServiceLog(ProtoFileType file);

        void UpdateAcServiceConfigSummary(ProtoFileType file);

        void UpdateADTree(ProtoADTree protoADTree);

        void UpdateADServerName(string name);

        /// <summary>
        /// Returns request id and object pairs as an array for the given RequestAction. The same
        /// signature appears on IGeneralGroup and IGeneralHost.
        /// </summary>
        KeyValuePair<RequestIdType, object>[] GetRunningOperations(RequestAction action);

        void FireOperationStartedEvent(RequestAction action);

        /// <summary>
        /// Start and finish events each have an overload with a RequestIdType and one without.
        /// </summary>
        void FireOperationStartedEvent(RequestAction action, RequestIdType requestId);

        void FireOperationFinishedEvent(RequestAction action);

        void FireOperationFinishedEvent(RequestAction action, RequestIdType requestId);

        #endregion
    }
}
