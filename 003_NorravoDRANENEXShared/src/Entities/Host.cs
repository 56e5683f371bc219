/*
 * Represents one managed host: hardware info, client state and version, settings, drives, audit
 * scores, installation progress and the operations currently running against it, each with a
 * change event. State drives much of the rest. Leaving OnlineForThisDranenex clears the version,
 * logical drives and the cleaner and defrag data kept by the other parts of Host.
 * FireOperationStartedEvent and FireOperationFinishedEvent keep a lock-guarded table of running
 * requests, and CanRunOperation consults it to keep conflicting actions apart. System-check data
 * is stored as received and announced per category.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared.Entities
{
    public partial class Host : IGeneralHost, IDFHost, ICCHost, ISPCHost
    {
        private HostState state;
        /// <summary>
        /// Raw version text; ucVersionNumber caches its parsed form and is dropped whenever the
        /// text changes.
        /// </summary>
        private String ucVersionString;
        private Version ucVersionNumber;
        private HostSettings settings;
        private List<LogicalDrive> logicalDrives;

        private List<InstallationStepInfo> installationStatus;

        /// <summary>
        /// Maps each running action to its pairs of request id and tag. An action has a key only
        /// while at least one request is registered, which CanRunOperation relies on. Every access
        /// holds runningOperationsLock.
        /// </summary>
        private Dictionary<RequestAction, List<KeyValuePair<RequestIdType, Object>>> runningOperations;
        private object runningOperationsLock;

        private HostAudit auditScores;

        /// <summary>
        /// Null when the service reports no operations; the getter turns that into an empty array.
        /// </summary>
        private HostOperationInfo[] acServiceHostOperations;

        /// <summary>
        /// Creates the collections and the lock that every other constructor gets through this().
        /// </summary>
        public Host()
        {
            installationStatus = new List<InstallationStepInfo>();
            runningOperations = new Dictionary<RequestAction, List<KeyValuePair<RequestIdType, Object>>>();
            runningOperationsLock = new object();
            settings = new HostSettings();
        }

        /// <summary>
        /// UpdateState goes through the State setter. If state equals the field's default value,
        /// the setter sees no change and fires nothing.
        /// </summary>
        public Host(HostState state, HostSettings settings)
            : this()
        {
            UpdateState(state);
            this.settings = settings;
        }

        public Host(HostState state, ProtoHostSettingsType settings)
            : this()
        {
            UpdateState(state);
            this.settings = new HostSettings(settings);
        }

        /// <summary>
        /// Builds a host from a full proto description and throws on null. UCVersion is assigned
        /// after UpdateState because the State setter clears it for any state other than
        /// OnlineForThisDranenex. Audit scores are created only when the message carries an audit,
        /// and each score only when its Specified flag is set.
        /// </summary>
        public Host(ProtoHostType host)
            : this()
        {
            if (host == null)
            {
                throw new ArgumentNullException("host");
            }
            Cpu = host.cpu;
            Drives = new List<Drive>();
            if (host.drives != null)
            {
                for(Int32 i=0; i<host.drives.Length; i++)
                {
                    Drives.Add(new Drive(host.drives[i]));
                }
            }
            Graphics = host.graphics;
            if (host.lastCleanTimeSpecified) LastCleanTime = host.lastCleanTime;
            if (host.lastRegistryFixTimeSpecified) LastRegistryFixTime = host.lastRegistryFixTime;
            Platform = host.platform;
            Ram = host.ram;
            settings = new HostSettings(host.settings);
            UpdateState(host.state);
            UCVersion = host.ucVer;
            if (host.audit != null)
            {
                var audit = new HostAudit();

                if (host.audit.lastAuditTimeSpecified) audit.LastAuditTime = host.audit.lastAuditTime;
                if (host.audit.generalScoreSpecified) audit.HostScore = host.audit.generalScore;
                if (host.audit.zalretra != null && host.audit.zalretra.generalScoreSpecified) audit.ZalreTraScore = host.audit.zalretra.generalScore;
                if (host.audit.defraggler != null && host.audit.defraggler.generalScoreSpecified) audit.DefragglerScore = host.audit.defraggler.generalScore;
                this.auditScores = audit;
            }
        }

        public event EventHandler<HostOperationEventArgs> OperationStarted;
        public event EventHandler<HostOperationEventArgs> OperationFinished;
        public event EventHandler StateChanged;
        public event EventHandler DataChanged;
        public event EventHandler AuditScoresChanged;

        /// <summary>
        /// Null unless the host belongs to a group that has a network.
        /// </summary>
        public IGeneralACService AcService
        {
            get
            {
                if (Group != null && Group.Network != null)
                {
                    return Group.Network.AdministratorModel;
                }
                return null;
            }
        }

        /// <summary>
        /// Null when the group, network or administrator model is missing, which the license-based
        /// checks read as not allowed.
        /// </summary>
        public LicenseInfo License
        {
            get
            {
                if (Group != null && Group.Network != null && Group.Network.AdministratorModel!=null)
                {
                    return Group.Network.AdministratorModel.License;
                }
                return null;
            }
        }

        public bool IsDFEnabled
        {
            get
            {
                LicenseInfo license = License;
                if (license != null && license.IsDFEnabled) return true;
                return false;
            }
        }

        public bool IsCCEnabled
        {
            get
            {
                LicenseInfo license = License;
                if (license != null && license.IsCCEnabled) return true;
                return false;
            }
        }

        public HostGroup Group { get; set; }
        public String Platform { get; set; }
        public String Cpu { get; set; }
        public String Ram { get; set; }
        public String Graphics { get; set; }

        /// <summary>
        /// Changing the text drops the cached parsed version, so UCVersionNumber parses again on
        /// its next read. Assigning the same text keeps the cache.
        /// </summary>
        public String UCVersion
        {
            get
            {
                return ucVersionString;
            }
            set
            {
                if (ucVersionString != value)
                {
                    ucVersionString = value;
                    ucVersionNumber = null;
                }
            }
        }

        /// <summary>
        /// Formats the major number, a two-digit minor number and the build. Version 5.3.1200.1
        /// becomes 5.03.1200, and an unparseable version gives 0.00.0.
        /// </summary>
        public String UCVersionString
        {
            get
            {
                return String.Format("{0:D}.{1:D2}.{2:D}", UCVersionNumber.Major, UCVersionNumber.Minor, UCVersionNumber.Build);
            }
        }

        /// <summary>
        /// Returns a new HostAudit built from the stored one instead of the stored instance, or
        /// null when there are no scores.
        /// </summary>
        public HostAudit AuditScores
        {
            get
            {
                if (auditScores == null) return null;
                return new HostAudit(auditScores);
            }
        }

        public Version UCVersionNumber
        {
            get
            {
                if (ucVersionNumber == null)
                {
                    Version v;
                    if (Version.TryParse(ucVersionString, out v))
                    {
                        ucVersionNumber = v;
                    }
                    else
                    {
                        ucVersionNumber = Version.Parse("0.0.0.0");
                    }
                }
                return ucVersionNumber;
            }
        }

        /// <summary>
        /// On a real change, any state other than OnlineForThisDranenex clears the version, logical
        /// drives, cleaner state, settings and results, and defrag settings; then StateChanged
        /// fires. Setting the current state again does nothing. The clearing raises none of the
        /// cleaner or defrag events.
        /// </summary>
        public HostState State
        {
            get { return state; }
            set 
            { 
                if(state != value)
                {
                    state = value;
                    if (state != HostState.OnlineForThisDranenex)
                    {
                        UCVersion = null;
                        logicalDrives =null;
                        CCHostState = CCHostState.Ready;
                        CCRulesReadIn = false;
                        CCSettings = null;
                        CCResults = null;
                        DFSettings = null;
                    }
                    FireStateChangedEvent(); 
                }
            }
        }
        /// <summary>
        /// Null assignments are ignored and raise nothing; any other value fires DataChanged even
        /// if it is the same object.
        /// </summary>
        public HostSettings Settings 
        { 
            get
            {
                return settings;
            }
            set
            {
                if (value != null)
                {
                    settings = value;
                    FireDataChangedEvent();
                }
            }
        }
        public List<Drive> Drives { get; set; }
        /// <summary>
        /// The getter returns a fresh list, empty when none is stored, so edits to it are lost
        /// unless assigned back. The setter stores the given list itself.
        /// </summary>
        public List<LogicalDrive> LogicalDrives
        {
            get
            {
                if (logicalDrives == null) return new List<LogicalDrive>();
                return new List<LogicalDrive>(logicalDrives);
            }
            set
            {
                logicalDrives = value;
            }
        }
        public File UCLog { get; set; }

        /// <summary>
        /// Array snapshot of the steps reported since the last install, uninstall or upgrade
        /// started.
        /// </summary>
        public InstallationStepInfo[] InstallationStatus
        {
            get
            {
                return installationStatus.ToArray();
            }
        }

        public HostOperationInfo[] AcServiceHostOperations
        {
            get
            {
                if (acServiceHostOperations == null) return new HostOperationInfo[0];
                return acServiceHostOperations.ToArray();
            }
        }

        /// <summary>
        /// Both answers come from State alone, so they change only through the State setter.
        /// </summary>
        public Boolean HasClientInstalled()
        {
            return State == HostState.OnlineForThisDranenex;
        }

        public Boolean HasClientInstalledForAnotherDRANENEX()
        {
            return state == HostState.OnlineForAnotherDranenex;
        }

        /// <summary>
        /// Installing is allowed when the host is online and has no client, or has the client of
        /// another Dranenex.
        /// </summary>
        public Boolean CanInstallClient()
        {
            return State == HostState.OnlineForAnotherDranenex || State == HostState.OnlineNotInstalled;
        }

        /// <summary>
        /// Uninstalling also covers UpdateRequired, so a host needing an update can still lose its
        /// client.
        /// </summary>
        public Boolean CanUninstallClient()
        {
            return State == HostState.OnlineForAnotherDranenex || State == HostState.OnlineForThisDranenex || State == HostState.UpdateRequired;
        }

        public Boolean CanUpgradeClient()
        {
            return State == HostState.OnlineForThisDranenex || State == HostState.UpdateRequired;
        }
        public Boolean IsClientUpgradeAvailable()
        {
            Version latestVersion = Group != null && Group.Network != null && Group.Network.AdministratorModel != null ? Group.Network.AdministratorModel.LatestUCVersionNumber : null;
            if (latestVersion == null || !CanUpgradeClient()) return false;
            return latestVersion.CompareTo(UCVersionNumber) > 0;
        }

        /// <summary>
        /// Converts through ToHostState and then goes through the State setter, with its clearing
        /// and event.
        /// </summary>
        public void UpdateState(ProtoHostStateType state)
        {
            UpdateState(state.ToHostState());
        }

        public void UpdateState(HostState state)
        {
            State = state;
        }

        /// <summary>
        /// Replaces the settings and, when the message flags a non-Windows host, also switches
        /// state through the setter. DataChanged fires every time.
        /// </summary>
        public void UpdateSettings(ProtoHostSettingsType settings)
        {
            this.settings = new HostSettings(settings);
            if(settings.isNonWindowsHostSpecified && settings.isNonWindowsHost)
            {
                UpdateState(ProtoHostStateType.nonWindowsHost);
            }
            FireDataChangedEvent();
        }

        /// <summary>
        /// Stores the given object itself, null included, unlike the Settings setter; whether an
        /// event fires is left to the caller.
        /// </summary>
        public void UpdateSettings(HostSettings settings, Boolean fireEvent)
        {
            this.settings = settings;
            if(fireEvent)FireDataChangedEvent();
        }

        /// <summary>
        /// Replaces the host info only when a field or the drive list differs, and then fires
        /// DataChanged once. The drive list is built first so Drive.AreTheSame can compare it.
        /// Audit scores are compared separately and fire AuditScoresChanged only when they differ.
        /// </summary>
        public void UpdateInfo(String platform,
                                  String cpu,
                                  String ram,
                                  String graphics,
                                  String ucVersion,
                                  DateTime? lastCleanTime,
                                  DateTime? lastRegistryFixTime,
                                  ProtoHostTypeDrive[] drives,
                                  ProtoHostAuditDataType audit)
        {
            var newDrives = new List<Drive>();
            if (drives != null)
            {
                foreach (ProtoHostTypeDrive drive in drives)
                {
                    newDrives.Add(new Drive(drive));
                }
            }

            if (Platform != platform ||
                Cpu != cpu ||
                Ram != ram ||
                Graphics != graphics ||
                UCVersion != ucVersion ||
                LastCleanTime != lastCleanTime ||
                LastRegistryFixTime != lastRegistryFixTime ||
                !Drive.AreTheSame(Drives, newDrives))
            {
                Platform = platform;
                Cpu = cpu;
                Ram = ram;
                Graphics = graphics;
                UCVersion = ucVersion;
                LastCleanTime = lastCleanTime;
                LastRegistryFixTime = lastRegistryFixTime;
                Drives = newDrives;
                FireDataChangedEvent();
            }

            // Without an audit in the message, this empty HostAudit is what gets compared and, if
            // it differs, stored.
            var newScore = new HostAudit();
            if (audit != null)
            {
                if (audit.lastAuditTimeSpecified) newScore.LastAuditTime = audit.lastAuditTime;
                if (audit.generalScoreSpecified) newScore.HostScore = audit.generalScore;
                if (audit.zalretra != null && audit.zalretra.generalScoreSpecified) newScore.ZalreTraScore = audit.zalretra.generalScore;
                if (audit.defraggler != null && audit.defraggler.generalScoreSpecified) newScore.DefragglerScore = audit.defraggler.generalScore;
            }

            // Carries over the stored audit progress, so replacing the scores keeps a running
            // audit's progress.
            if (auditScores != null) newScore.Progress = auditScores.Progress;
            if (!HostAudit.AreTheSame(AuditScores, newScore))
            {
                auditScores = newScore;
                FireAuditScoresChangedEvent();
            }

        }

        /// <summary>
        /// Fires DataChanged only when the clean time actually changes.
        /// </summary>
        public void UpdateInfo(DateTime? lastCleanTime)
        {
            if (LastCleanTime != lastCleanTime)
            {
                LastCleanTime = lastCleanTime;
                FireDataChangedEvent();
            }
        }

        /// <summary>
        /// Replaces the log without raising any event.
        /// </summary>
        public void UpdateUCLog(ProtoFileType file)
        {
            UCLog = new File(file);
        }

        /// <summary>
        /// Null or empty input stores null, which the getter reads back as an empty array.
        /// </summary>
        public void UpdateOperationsRunningInAcService(ProtoOperationInfoType[] ops)
        {
            if (ops == null || ops.Length < 1)
            {
                acServiceHostOperations = null;
            }
            else
            {
                var newOps = new List<HostOperationInfo>();
                foreach (ProtoOperationInfoType op in ops)
                {
                    newOps.Add(new HostOperationInfo(op));
                }
                acServiceHostOperations = newOps.ToArray();
            }
        }

        /// <summary>
        /// Appends one step per notification that has at least one status value. Value 0 gives the
        /// step's state. For a failed step, value 1 is the error code, left 0 if not numeric, and
        /// values from index 2 are extra data; for other states extra data starts at index 1.
        /// Example: a failed step with four values takes its error code from value 1 and extra data
        /// from values 2 and 3.
        /// </summary>
        public void UpdateInstallationState(ProtoNotificationType notification)
        {
            if(notification!=null && notification.operationStatus!=null && 
                notification.operationStatus.statusValue != null && notification.operationStatus.statusValue.Length>0)
            {
                InstallationStepInfo stepInfo = new InstallationStepInfo();
                stepInfo.Step = notification.operationStatus.StatusType;
                stepInfo.State = notification.operationStatus.statusValue[0].ToGeneralActionStatus();
                if (stepInfo.State == GeneralActionStatus.Failed && notification.operationStatus.statusValue.Length > 1)
                {
                    Int64.TryParse(notification.operationStatus.statusValue[1], out stepInfo.ErrorCode);
                    if (notification.operationStatus.statusValue.Length>2)
                    {
                        stepInfo.ExtraData = new String[notification.operationStatus.statusValue.Length - 2];
                        Array.Copy(notification.operationStatus.statusValue, 2, stepInfo.ExtraData, 0, stepInfo.ExtraData.Length);
                    }
                }
                else if (notification.operationStatus.statusValue.Length > 1)
                {
                    stepInfo.ExtraData = new String[notification.operationStatus.statusValue.Length - 1];
                    Array.Copy(notification.operationStatus.statusValue, 1, stepInfo.ExtraData, 0, stepInfo.ExtraData.Length);
                }
                installationStatus.Add(stepInfo);
            }
        }

        /// <summary>
        /// Only SimpleProgress notifications count. The first one creates audit scores holding just
        /// the progress, and each one fires AuditScoresChanged.
        /// </summary>
        public void UpdateAuditState(ProtoNotificationType notification)
        {
            if (notification != null && notification.operationStatus.StatusType == NotificationStatus.SimpleProgress)
            {
                if(auditScores == null)
                {
                    auditScores = new HostAudit()
                        {
                            Progress = notification.operationProgress
                        };
                }
                else
                {
                    auditScores.Progress = notification.operationProgress;
                }

                FireAuditScoresChangedEvent();
            }
        }

        /// <summary>
        /// Overloads without an id register under RequestIdType.NullValue with a null tag.
        /// </summary>
        public void FireOperationStartedEvent(RequestAction action)
        {
            FireOperationStartedEvent(action, RequestIdType.NullValue);
        }

        public void FireOperationStartedEvent(RequestAction action, RequestIdType requestId)
        {
            FireOperationStartedEvent(action, requestId, null);
        }

        /// <summary>
        /// Registers the request before raising OperationStarted. Install, uninstall and upgrade
        /// start a fresh list of installation steps, and an audit clears the previous audit
        /// progress.
        /// </summary>
        public void FireOperationStartedEvent(RequestAction action, RequestIdType requestId, Object tag)
        {
            if (action == RequestAction.InstallClientOnHost ||
                action == RequestAction.UninstallClientFromHost ||
                action == RequestAction.UpgradeClientOnHost)
            {
                installationStatus.Clear();
            }
            if (action == RequestAction.PerformAuditOnHost && auditScores!=null)
            {
                auditScores.Progress = null;
            }

            lock (runningOperationsLock)
            {
                if (!runningOperations.ContainsKey(action))
                {
                    runningOperations[action] = new List<KeyValuePair<RequestIdType, Object>>();
                }
                // Duplicate request ids are allowed; each call adds another entry for the action.
                runningOperations[action].Add(new KeyValuePair<RequestIdType, Object>(requestId,tag));
            }

            // Raised after the lock is released, so the lock isn't held while handlers run.
            if (OperationStarted != null)
            {
                OperationStarted(this, new HostOperationEventArgs(this, action, requestId));
            }
        }

        public void FireOperationFinishedEvent(RequestAction action)
        {
            FireOperationFinishedEvent(action, RequestIdType.NullValue);
        }

        /// <summary>
        /// Removes every entry for action with requestId, so two starts under NullValue are both
        /// cleared by one finish. The key goes once its list is empty. OperationFinished fires even
        /// when nothing was registered.
        /// </summary>
        public void FireOperationFinishedEvent(RequestAction action, RequestIdType requestId)
        {
            lock (runningOperationsLock)
            {
                if (runningOperations.ContainsKey(action))
                {
                    runningOperations[action].RemoveAll(r => (r.Key==requestId));
                    if (runningOperations[action].Count == 0)
                    {
                        runningOperations.Remove(action);
                    }
                }
            }

            if (OperationFinished != null)
            {
                OperationFinished(this, new HostOperationEventArgs(this, action, requestId));
            }
        }

        /// <summary>
        /// Returns an array snapshot, empty when the action has no running requests.
        /// </summary>
        public KeyValuePair<RequestIdType, Object>[] GetRunningOperations(RequestAction action)
        {
            lock (runningOperationsLock)
            {
                if (runningOperations.ContainsKey(action))
                {
                    return runningOperations[action].ToArray();
                }
                else
                {
                    return new KeyValuePair<RequestIdType, Object>[0];
                }
            }
        }

        /// <summary>
        /// Allows action only while neither it nor a conflicting action is registered. An audit
        /// waits for cleaner analysis and clean and for drive analysis and full defrag. A refresh
        /// waits for the info, rules and drive-list retrievals and for client install or uninstall.
        /// Cleaner analysis waits only for cleaner actions, and cleaning also waits for every
        /// defrag action. Registry actions wait only for each other. Unlisted actions may always
        /// run.
        /// </summary>
        public bool CanRunOperation(RequestAction action)
        {
            switch (action)
            {
                case RequestAction.PerformAuditOnHost:
                    lock (runningOperationsLock)
                    {
                        return !runningOperations.ContainsKey(RequestAction.PerformAuditOnHost) &&
                               !runningOperations.ContainsKey(RequestAction.CZalreTraAnalyzeHost) &&
                               !runningOperations.ContainsKey(RequestAction.CZalreTraCleanHost) &&
                               !runningOperations.ContainsKey(RequestAction.DFAnalyzeHostDrive) &&
                               !runningOperations.ContainsKey(RequestAction.DFDefragHostDrive);
                    }
                case RequestAction.ForceRefreshHostState:
                    lock (runningOperationsLock)
                    {
                        return !runningOperations.ContainsKey(RequestAction.ForceRefreshHostState) &&
                               !runningOperations.ContainsKey(RequestAction.ForceRetrieveHostInfo) &&
                               !runningOperations.ContainsKey(RequestAction.CCForceRetrieveHostRules) &&
                               !runningOperations.ContainsKey(RequestAction.DFForceGetHostDriveList) &&
                               !runningOperations.ContainsKey(RequestAction.InstallClientOnHost) &&
                               !runningOperations.ContainsKey(RequestAction.UninstallClientFromHost);
                    }
                case RequestAction.CZalreTraAnalyzeHost:
                    lock (runningOperationsLock)
                    {
                        return !runningOperations.ContainsKey(RequestAction.CZalreTraAnalyzeHost) &&
                               !runningOperations.ContainsKey(RequestAction.CZalreTraCleanHost);
                    }
                case RequestAction.CZalreTraCleanHost:
                    lock (runningOperationsLock)
                    {
                        return !runningOperations.ContainsKey(RequestAction.CZalreTraAnalyzeHost) &&
                               !runningOperations.ContainsKey(RequestAction.CZalreTraCleanHost)&&
                               !runningOperations.ContainsKey(RequestAction.DFAnalyzeHostDrive) &&
                               !runningOperations.ContainsKey(RequestAction.DFDefragFileListFiles) &&
                               !runningOperations.ContainsKey(RequestAction.DFDefragHostDrive) &&
                               !runningOperations.ContainsKey(RequestAction.DFDefragHostDriveFreespace) &&
                               !runningOperations.ContainsKey(RequestAction.DFDefragHostDriveFreespaceAllowFragmentation) &&
                               !runningOperations.ContainsKey(RequestAction.DFQuickDefragHostDrive);
                    }
                case RequestAction.CCRegistryAnalyzeHost:
                    lock (runningOperationsLock)
                    {
                        return !runningOperations.ContainsKey(RequestAction.CCRegistryAnalyzeHost) &&
                               !runningOperations.ContainsKey(RequestAction.CCRegistryCleanHost);
                    }
                case RequestAction.CCRegistryCleanHost:
                    lock (runningOperationsLock)
                    {
                        return !runningOperations.ContainsKey(RequestAction.CCRegistryAnalyzeHost) &&
                               !runningOperations.ContainsKey(RequestAction.CCRegistryCleanHost);
                    }
                case RequestAction.DFAnalyzeHostDrive:
                    lock (runningOperationsLock)
                    {
                        return !runningOperations.ContainsKey(RequestAction.DFAnalyzeHostDrive) &&
                               !runningOperations.ContainsKey(RequestAction.DFDefragFileListFiles) &&
                               !runningOperations.ContainsKey(RequestAction.DFDefragHostDrive) &&
                               !runningOperations.ContainsKey(RequestAction.DFDefragHostDriveFreespace) &&
                               !runningOperations.ContainsKey(RequestAction.DFDefragHostDriveFreespaceAllowFragmentation) &&
                               !runningOperations.ContainsKey(RequestAction.DFQuickDefragHostDrive);
                    }
                // All defrag actions share one check, so none of them may start while analysis or
                // any other defrag action is registered.
                case RequestAction.DFDefragHostDrive:
                case RequestAction.DFQuickDefragHostDrive:
                case RequestAction.DFDefragHostDriveFreespace:
                case RequestAction.DFDefragHostDriveFreespaceAllowFragmentation:
                case RequestAction.DFDefragFileListFiles:
                    lock (runningOperationsLock)
                    {
                        return !runningOperations.ContainsKey(RequestAction.DFAnalyzeHostDrive) &&
                               !runningOperations.ContainsKey(RequestAction.DFDefragFileListFiles) &&
                               !runningOperations.ContainsKey(RequestAction.DFDefragHostDrive) &&
                               !runningOperations.ContainsKey(RequestAction.DFDefragHostDriveFreespace) &&
                               !runningOperations.ContainsKey(RequestAction.DFDefragHostDriveFreespaceAllowFragmentation) &&
                               !runningOperations.ContainsKey(RequestAction.DFQuickDefragHostDrive);
                    }
                default:
                    return true;
            }
        }

        /// <summary>
        /// Each Fire helper raises its event synchronously and does nothing when no one has
        /// subscribed.
        /// </summary>
        private void FireStateChangedEvent()
        {
            if (StateChanged != null)
            {
                StateChanged(this, EventArgs.Empty);
            }
        }

        private void FireDataChangedEvent()
        {
            if (DataChanged != null)
            {
                DataChanged(this, EventArgs.Empty);
            }
        }

        private void FireAuditScoresChangedEvent()
        {
            if (AuditScoresChanged != null)
            {
                AuditScoresChanged(this, EventArgs.Empty);
            }
        }

        #region StandardPCCheck stuff

        /// <summary>
        /// System-check data is stored as received, and each update raises its own event with no
        /// comparison, so every update notifies.
        /// </summary>
        public SPCHostState SPCHostState { get; private set; }

        public ProtoSPCOsType SPCOsData { get; private set; }

        public ProtoSPCMotherboardType SPCMotherboardData { get; private set; }

        public ProtoSPCMemoryType SPCMemoryData { get; private set; }

        public ProtoSPCCpusType SPCCpuData { get; private set; }

        public ProtoSPCNetworkType SPCNetworkData { get; private set; }

        public ProtoSPCPeripheralsType SPCPeripheralsData { get; private set; }

        public ProtoSPCAudioType SPCAudioData { get; private set; }

        public ProtoSPCCdromType[] SPCCdromsData { get; private set; }

        public ProtoSPCHardDriveType[] SPCHardDrivesData { get; private set; }

        public ProtoSPCGraphicsType SPCGraphicsData { get; private set; }

        public event EventHandler SPCHostStateChanged;
        public event EventHandler SPCHostOsDataChanged;
        public event EventHandler SPCHostMotherboardDataChanged;
        public event EventHandler SPCHostMemoryDataChanged;
        public event EventHandler SPCHostCpuDataChanged;
        public event EventHandler SPCHostNetworkDataChanged;
        public event EventHandler SPCHostPeripheralsDataChanged;
        public event EventHandler SPCHostAudioDataChanged;
        public event EventHandler SPCHostCdromsDataChanged;
        public event EventHandler SPCHostHardDrivesDataChanged;
        public event EventHandler SPCHostGraphicsDataChanged;

        public void UpdateSPCHostState(SPCHostState state)
        {
            SPCHostState = state;
            FireSPCHostStateChangedEvent();
        }

        public void UpdateSPCHostOsInfo(ProtoSPCOsType data)
        {
            SPCOsData = data;
            FireSPCHostDataChangedEvent(SPCHostOsDataChanged);
        }

        public void UpdateSPCHostMotherboardInfo(ProtoSPCMotherboardType data)
        {
            SPCMotherboardData = data;
            FireSPCHostDataChangedEvent(SPCHostMotherboardDataChanged);
        }

        public void UpdateSPCHostMemoryInfo(ProtoSPCMemoryType data)
        {
            SPCMemoryData = data;
            FireSPCHostDataChangedEvent(SPCHostMemoryDataChanged);
        }

        public void UpdateSPCHostCpuInfo(ProtoSPCCpusType data)
        {
            SPCCpuData = data;
            FireSPCHostDataChangedEvent(SPCHostCpuDataChanged);
        }

        public void UpdateSPCHostNetworkInfo(ProtoSPCNetworkType data)
        {
            SPCNetworkData = data;
            FireSPCHostDataChangedEvent(SPCHostNetworkDataChanged);
        }

        public void UpdateSPCHostPeripheralsInfo(ProtoSPCPeripheralsType data)
        {
            SPCPeripheralsData = data;
            FireSPCHostDataChangedEvent(SPCHostPeripheralsDataChanged);
        }

        public void UpdateSPCHostAudioInfo(ProtoSPCAudioType data)
        {
            SPCAudioData = data;
            FireSPCHostDataChangedEvent(SPCHostAudioDataChanged);
        }

        public void UpdateSPCHostOpticalDrivesInfo(ProtoSPCCdromType[] data)
        {
            SPCCdromsData = data;
            FireSPCHostDataChangedEvent(SPCHostCdromsDataChanged);
        }

        public void UpdateSPCHostHardDrivesInfo(ProtoSPCHardDriveType[] data)
        {
            SPCHardDrivesData = data;
            FireSPCHostDataChangedEvent(SPCHostHardDrivesDataChanged);
        }

        public void UpdateSPCHostGraphicsInfo(ProtoSPCGraphicsType data)
        {
            SPCGraphicsData = data;
            FireSPCHostDataChangedEvent(SPCHostGraphicsDataChanged);
        }

        private void FireSPCHostStateChangedEvent()
        {
            if (SPCHostStateChanged != null)
            {
                SPCHostStateChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The argument is the event's delegate as read at the call site. It is invoked only when
        /// it equals the current delegate of one of the system-check data events and is not null.
        /// </summary>
        private void FireSPCHostDataChangedEvent(EventHandler handler)
        {
            if (handler == SPCHostAudioDataChanged
                || handler == SPCHostCdromsDataChanged
                || handler == SPCHostCpuDataChanged
                || handler == SPCHostGraphicsDataChanged
                || handler == SPCHostHardDrivesDataChanged
                || handler == SPCHostMemoryDataChanged
                || handler == SPCHostMotherboardDataChanged
                || handler == SPCHostNetworkDataChanged
                || handler == SPCHostOsDataChanged
                || handler == SPCHostPeripheralsDataChanged)
            {
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
        #endregion

        /// <summary>
        /// Hosts are equal when both have settings and their Guids match ignoring case; a non-Host,
        /// or a host without settings, is never equal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            var h = obj as Host;
            if (h == null || h.Settings == null || this.Settings == null) return false;
            return String.Compare(h.Settings.Guid, this.Settings.Guid, StringComparison.OrdinalIgnoreCase)==0;
        }

        /// <summary>
        /// Hashes the Guid case-insensitively, as Equals compares it, so equal hosts whose Guids
        /// differ only in case hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.Settings != null && this.Settings.Guid != null) return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Settings.Guid);
            return base.GetHashCode();
        }
    }
}
