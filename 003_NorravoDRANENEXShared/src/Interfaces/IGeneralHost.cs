/*
 * Describes one managed host: platform and hardware strings, client version, state, settings,
 * drives, log, installation steps, audit scores and operations reported by the service. Capability
 * checks such as CanInstallClient sit beside the FireOperation methods and CanRunOperation. Update
 * methods take proto messages or plain values.
 */
using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    public interface IGeneralHost
    {
        #region Events

        event System.EventHandler<HostOperationEventArgs> OperationStarted;

        event System.EventHandler<HostOperationEventArgs> OperationFinished;

        event System.EventHandler StateChanged;

        event System.EventHandler DataChanged;

        event System.EventHandler AuditScoresChanged;

        #endregion
        #region Properties

        IGeneralACService AcService { get; }

        HostAudit AuditScores { get; }

        LicenseInfo License { get; }

        bool IsDFEnabled { get; }

        bool IsCCEnabled { get; }

        /// <summary>
        /// Group has a setter here, and IGeneralGroup.AddHost has an assignGroup flag.
        /// </summary>
        HostGroup Group { get; set; }

        string Platform { get; }

        string Cpu { get; }

        string Ram { get; }

        string Graphics { get; }

        /// <summary>
        /// There are three version members: UCVersion and UCVersionString are strings, and
        /// UCVersionNumber is a System.Version.
        /// </summary>
        string UCVersion { get; }

        System.Version UCVersionNumber { get; }

        string UCVersionString { get; }

        HostState State { get; }

        HostSettings Settings { get; }

        List<Drive> Drives { get; }

        File UCLog { get; }

        InstallationStepInfo[] InstallationStatus { get; }

        HostOperationInfo[] AcServiceHostOperations { get; }

        #endregion
        #region Operations

        bool HasClientInstalled();

        bool HasClientInstalledForAnotherDRANENEX();

        bool CanInstallClient();

        bool CanUninstallClient();

        bool CanUpgradeClient();

        bool IsClientUpgradeAvailable();

        void FireOperationStartedEvent(RequestAction action);

        void FireOperationStartedEvent(RequestAction action, RequestIdType requestId);

        void FireOperationStartedEvent(RequestAction action, RequestIdType requestId, object tag);

        void FireOperationFinishedEvent(RequestAction action);

        void FireOperationFinishedEvent(RequestAction action, RequestIdType requestId);

        KeyValuePair<RequestIdType, object>[] GetRunningOperations(RequestAction action);

        /// <summary>
        /// Takes the same RequestAction type that GetRunningOperations and the FireOperation
        /// methods use.
        /// </summary>
        bool CanRunOperation(RequestAction action);

        void UpdateState(ProtoHostStateType state);

        void UpdateSettings(ProtoHostSettingsType settings);

        /// <summary>
        /// This short overload takes only a nullable last clean time.
        /// </summary>
        void UpdateInfo(System.DateTime? lastCleanTime);

        /// <summary>
        /// The long overload adds platform and hardware strings, the version string, a nullable
        /// last registry fix time, drive entries and audit data.
        /// </summary>
        void UpdateInfo(string platform, string cpu, string ram, string graphics, string ucVersion,
                        System.DateTime? lastCleanTime, System.DateTime? lastRegistryFixTime,
                        ProtoHostTypeDrive[] drives, ProtoHostAuditDataType audit);

        void UpdateUCLog(ProtoFileType file);

        /// <summary>
        /// Takes a ProtoOperationInfoType array, while AcServiceHostOperations exposes a
        /// HostOperationInfo array.
        /// </summary>
        void UpdateOperationsRunningInAcService(ProtoOperationInfoType[] ops);

        /// <summary>
        /// Installation state and audit state both arrive as a ProtoNotificationType.
        /// </summary>
        void UpdateInstallationState(ProtoNotificationType notification);

        void UpdateAuditState(ProtoNotificationType notification);

        #endregion
    }
}
