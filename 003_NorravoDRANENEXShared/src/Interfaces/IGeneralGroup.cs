/*
 * Describes a node in a tree of host groups: a parent, child groups, hosts, settings and the
 * network. Groups and Hosts sit beside AllGroups and AllHosts, and TotalHostCount gives a count.
 * Operations add and delete groups and hosts, find them by name or guid, and fire operation
 * events. The AnyHost methods answer yes-or-no questions about client installation, upgrade and
 * audit. Several add and delete methods take an optional fireEvent that defaults to true.
 */
using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    public interface IGeneralGroup
    {
        #region Events

        event System.EventHandler DataChanged;

        event System.EventHandler<HostGroupOperationEventArgs> OperationStarted;

        event System.EventHandler<HostGroupOperationEventArgs> OperationFinished;

        event System.EventHandler<HostGroupEventArgs> HostAdded;

        event System.EventHandler<HostGroupEventArgs> HostDeleted;

        event System.EventHandler<NetworkEventArgs> GroupAdded;

        event System.EventHandler<NetworkEventArgs> GroupDeleted;

        #endregion
        #region Properties

        IGeneralACService AcService { get; }

        LicenseInfo License { get; }

        bool IsDFEnabled { get; }

        bool IsCCEnabled { get; }

        /// <summary>
        /// Typed as the IGeneralGroup interface, while Groups and AllGroups return the concrete
        /// HostGroup.
        /// </summary>
        IGeneralGroup ParentGroup { get; }

        GroupSettings Settings { get; set; }

        HostGroup[] Groups { get; }

        HostGroup[] AllGroups { get; }

        Host[] Hosts { get; }

        Host[] AllHosts { get; }

        Network Network { get; set; }

        int TotalHostCount { get; }
        
        #endregion
        #region Operations

        void FireOperationStartedEvent(RequestAction action);

        void FireOperationStartedEvent(RequestAction action, RequestIdType requestId);

        /// <summary>
        /// Only the start event has an overload that carries an extra object tag.
        /// </summary>
        void FireOperationStartedEvent(RequestAction action, RequestIdType requestId, object tag);

        void FireOperationFinishedEvent(RequestAction action);

        void FireOperationFinishedEvent(RequestAction action, RequestIdType requestId);

        KeyValuePair<RequestIdType, object>[] GetRunningOperations(RequestAction action);

        bool AnyHostHasClientInstalled();

        bool AnyHostHasClientInstalledForAnotherDRANENEX();

        bool AnyHostCanInstallClient();

        bool AnyHostCanUninstallClient();

        bool AnyHostIsClientUpgradeAvailable();

        bool AnyHostCanPerformAudit();

        IGeneralGroup FindGroupByName(string name);

        IGeneralHost FindHost(string guid);

        void UpdateGroup(string name, string defaultCredentialsId);

        /// <summary>
        /// Building a group from a proto message returns the new IGeneralGroup. The HostGroup
        /// overload returns nothing and has no fireEvent flag.
        /// </summary>
        IGeneralGroup AddGroup(ProtoGroupSettingsType groupSettings, bool fireEvent = true);

        void AddGroup(HostGroup group);

        void ClearGroups();

        void DeleteGroup(IGeneralGroup group, bool fireEvent = true);

        /// <summary>
        /// Deleting by a guid string has no fireEvent flag, unlike the overload that takes the
        /// group.
        /// </summary>
        void DeleteGroup(string groupGuid);

        void AddHost(ProtoHostSettingsType settings, bool fireEvent = true);

        void AddHost(ProtoHostSettingsType settings, HostState initialState, bool fireEvent = true);

        /// <summary>
        /// assignGroup defaults to true like fireEvent, so a call passing only the host gets both
        /// set to true.
        /// </summary>
        void AddHost(IGeneralHost host, bool fireEvent = true, bool assignGroup = true);

        void DeleteHostLocally(IGeneralHost host, bool fireEvent = true);

        #endregion
    }
}
