/*
 * Declares the contract for a network model: every property is read-only, covering hosts, groups,
 * license, scan statistics, two files and the AC service's running operations. State changes go
 * through the Add, Delete, Clear, Update, Merge and Assign methods, most of which take Proto
 * types, and through the Fire methods. Listeners subscribe to six events.
 */
namespace Norravo.DRANENEX.Shared.Interfaces
{
    using System;
    using System.Collections.Generic;
    using Norravo.DRANENEX.Shared.Entities;

    public interface IGeneralNetwork
    {
        event EventHandler<NetworkOperationEventArgs> OperationStarted;
        event EventHandler<NetworkOperationEventArgs> OperationFinished;
        event EventHandler ScanHostsStatusChanged;
        event EventHandler IconsChanged;
        event EventHandler<NetworkEventArgs> GroupAdded;
        event EventHandler<NetworkEventArgs> GroupDeleted;

        LicenseInfo License { get; }

        bool IsDFEnabled { get; }
        bool IsCCEnabled { get; }

        /// <summary>
        /// AllHosts and AllGroups have separate AllHostsCount and AllGroupsCount properties, and
        /// nothing in the contract ties each count to its array's Length.
        /// </summary>
        IGeneralHost[] AllHosts { get; }
        HostGroup[] Groups { get; }
        HostGroup[] AllGroups { get; }
        int AllHostsCount { get; }
        int AllGroupsCount { get; }

        AdministratorModel AdministratorModel { get; }
        NetworkScanStats ScanStats { get; }

        File NetworkProfile { get; }
        File PairedInstaller { get; }

        NetworkOperationInfo[] AcServiceNetworkOperations { get; }
        #region Methods
        bool AnyHostHasClientInstalled();
        bool AnyHostHasClientInstalledForAnotherDRANENEX();
        bool AnyHostCanInstallClient();
        bool AnyHostCanUninstallClient();
        bool AnyHostIsClientUpgradeAvailable();
        bool AnyHostCanPerformAudit();
        IGeneralGroup FindGroupByName(string name);
        IGeneralHost FindHost(string guid);

        /// <summary>
        /// fireEvent is optional with default true. C# inserts the default at each call site from
        /// the static type used, so a call through this interface gets true even if a class
        /// declares another default, and changing it means recompiling callers. DeleteGroup's
        /// fireEvent works the same way.
        /// </summary>
        IGeneralGroup AddGroup(ProtoGroupSettingsType groupSettings, bool fireEvent = true);
        /// <summary>
        /// Takes an existing HostGroup and returns nothing, unlike the settings overload, which
        /// returns the group.
        /// </summary>
        void AddGroup(HostGroup group);
        void ClearGroups();

        void DeleteGroup(IGeneralGroup group, bool fireEvent = true);
        void DeleteGroup(string groupGuid);

        void UpdateNetworkProfile(ProtoFileType file);

        void UpdatePairedInstaller(ProtoFileType file);

        void MergeNetwork(ProtoResponseTypeNetwork network);
        void AssignNewNetwork(ProtoResponseTypeNetwork network);

        void UpdateScanStatus(ProtoNotificationType notification);

        void UpdateOperationsRunningInAcService(ProtoOperationInfoType[] ops);

        void UpdateHostState(ProtoNotificationType notification);

        void UpdateIcons(ProtoGNDataType data);
        void AddIcon(Entities.ZalreTra.CCUninstallIcon icon);
        Entities.ZalreTra.CCUninstallIcon GetIcon(string guid);
        bool IconExists(string guid);

        void FireOperationStartedEvent(RequestAction action);
        void FireOperationStartedEvent(RequestAction action, RequestIdType requestId);
        void FireOperationFinishedEvent(RequestAction action);
        void FireOperationFinishedEvent(RequestAction action, RequestIdType requestId);
        void FireOperationFinishedEvent(RequestAction action, RequestIdType requestId, ErrorCode error);

        /// <summary>
        /// Returns an array of pairs rather than a dictionary, so the type allows repeated
        /// RequestIdType keys. Values are object and need a cast.
        /// </summary>
        KeyValuePair<RequestIdType, object>[] GetRunningOperations(RequestAction action);
        #endregion Methods
    }
}
