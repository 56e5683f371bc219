/*
 * Keeps the host's view of its logical drives for defragmenting in step with incoming messages,
 * and raises an event for each kind of change. DFUpdateDrives reconciles the whole drive list. It
 * reuses existing LogicalDrive objects matched by equality, adds new ones and drops those no
 * longer reported. DFUpdateDrive, DFUpdateDriveOperationStarted and DFUpdateDriveOperationFinished
 * move one drive's Operation and OperationStatus through progress, start and finish, and
 * DFDriveStatusChanged carries the values from before and after each step. File lists and drive
 * maps are stored per drive. Every method reads drives through LogicalDrives, which hands out a
 * fresh list each time. Adding or removing drives therefore lasts only once the list is assigned
 * back, while edits to the drive objects themselves apply at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.Defraggler;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared.Entities
{
    public partial class Host
    {
        public event EventHandler DFDrivesChanged;
        public event EventHandler<DFDriveChangedEventArgs> DFDriveChanged;
        public event EventHandler<DFDriveStatusChangedEventArgs> DFDriveStatusChanged;
        public event EventHandler<DFDriveChangedEventArgs> DFDriveMapChanged;
        public event EventHandler<DFDriveFileListItemsChangedEventArgs> DFDriveFileListItemsChanged;

        /// <summary>
        /// True only when a license can be reached through Group, Network and AdministratorModel
        /// and that license has both IsDFEnabled and IsDFAnalysis set. A host not yet attached to a
        /// group gets a null License and reads false.
        /// </summary>
        public bool DFCanAnalyze
        {
            get
            {
                LicenseInfo license = License;
                if (license != null && license.IsDFEnabled && license.IsDFAnalysis) return true;
                return false;
            }
        }

        /// <summary>
        /// Decided entirely by the license's CanDefrag; with no reachable license the answer is
        /// false rather than an exception.
        /// </summary>
        public bool DFCanDefrag
        {
            get
            {
                LicenseInfo license = License;
                return license != null && license.CanDefrag;
            }
        }

        /// <summary>
        /// False when no license is reachable, so a detached host never reports an expired defrag
        /// licence.
        /// </summary>
        public bool DFDefragExpired
        {
            get
            {
                LicenseInfo license = License;
                return license != null && license.DefragExpired;
            }
        }


        /// <summary>
        /// Replaced only through UpdateDFSettings, and reset to null by the State setter whenever
        /// the host leaves OnlineForThisDranenex.
        /// </summary>
        public DFSettings DFSettings { get; private set; }

        /// <summary>
        /// Returns a new list on every read, empty when no drives are stored. Callers can reorder
        /// or trim it freely, but the drive objects inside are the stored ones, so changing their
        /// properties changes the host's drives.
        /// </summary>
        public List<IDFLogicalDrive> DFDrives
        {
            get
            {
                if (LogicalDrives == null) return new List<IDFLogicalDrive>();
                return new List<IDFLogicalDrive>(LogicalDrives);
            }
        }

        /// <summary>
        /// Scans every drive and keeps the latest LastDefragTime, skipping null drives and drives
        /// without a time. It returns null when no drive has one. With drives last defragged at
        /// 10:00 and 14:00 it returns 14:00.
        /// </summary>
        public DateTime? LastDefragTime
        {
            get
            {
                DateTime? lastAnalysisTime = null;
                foreach (Norravo.DRANENEX.Shared.Interfaces.IDFLogicalDrive drive in DFDrives)
                {
                    if (drive != null)
                    {
                        if (drive.LastDefragTime.HasValue)
                        {
                            if (!lastAnalysisTime.HasValue)
                            {
                                lastAnalysisTime = drive.LastDefragTime;
                            }
                            else
                            {
                                // A negative Compare means the value kept so far is earlier than
                                // this drive's time, so the later time replaces it.
                                if (DateTime.Compare(lastAnalysisTime.Value, drive.LastDefragTime.Value) < 0)
                                {
                                    lastAnalysisTime = drive.LastDefragTime;
                                }
                            }
                        }
                    }
                }
                return lastAnalysisTime;
            }
        }

        /// <summary>
        /// Matching relies on LogicalDrive's own Equals against a throwaway drive built from the
        /// guid. The result is null when no stored drive is equal.
        /// </summary>
        public IDFLogicalDrive FindDrive(String guid)
        {
            return DFDrives.FirstOrDefault(d => d.Equals(new LogicalDrive(this, guid)));
        }

        /// <summary>
        /// Reconciles the stored drives with a complete list. Known drives are updated in place,
        /// unknown ones are appended, and stored drives absent from the list are removed. A null
        /// array leaves the list unchanged but still assigns it back and raises DFDrivesChanged.
        /// </summary>
        public void DFUpdateDrives(ProtoDFDriveType[] drives)
        {
            // LogicalDrives returns a copy, so additions and removals made here reach the host
            // only through the assignment after the loop.
            List<LogicalDrive> newDrives = LogicalDrives;
            if (drives != null)
            {
                foreach (ProtoDFDriveType drive in drives)
                {
                    if (drive != null)
                    {
                        var newLogicalDrive = new LogicalDrive(this, drive);

                        LogicalDrive previousLogicalDrive = newDrives.FirstOrDefault(d => newLogicalDrive.Equals(d));

                        // Only the incoming object is reset to Idle with Unknown status. For a
                        // known drive, UpdateDFDrive takes over this status only while that drive
                        // is idle, so a refresh during a running operation keeps its progress.
                        newLogicalDrive.Operation = Norravo.DRANENEX.Shared.Entities.Defraggler.DFDriveOperation.Idle;
                        // Guarantees every drive added through this method carries a non-null
                        // OperationStatus, which the progress and start/finish handlers
                        // dereference.
                        if (newLogicalDrive.OperationStatus == null) newLogicalDrive.OperationStatus = new DFDriveOpearationStats();
                        newLogicalDrive.OperationStatus.Status = Norravo.DRANENEX.Shared.Entities.Defraggler.DFDriveOperationStatus.Unknown;

                        if (previousLogicalDrive != null)
                        {
                            // Updating the existing object in place keeps references held by
                            // listeners valid, and UpdateDFDrive raises DFDriveChanged for it.
                            UpdateDFDrive(previousLogicalDrive, newLogicalDrive);
                        }
                        else
                        {
                            newDrives.Add(newLogicalDrive);
                        }
                    }
                }
                // Removal runs after the loop, so drives appended above are kept. A stored drive
                // survives only if some non-null entry builds an equal LogicalDrive. Example:
                // stored A and B with incoming B and C leaves B, updated, and C.
                newDrives.RemoveAll(delegate(LogicalDrive d)
                {
                    return !Array.Exists(drives, delegate(ProtoDFDriveType newDrive)
                    {
                        return newDrive != null && new LogicalDrive(this, newDrive).Equals(d);
                    });
                });
            }
            LogicalDrives = newDrives;
            // Fires even when the list came back identical, so listeners must tolerate repeated
            // notifications.
            FireDFDrivesChangedEvent();
        }

        /// <summary>
        /// Applies one progress or file-list notification to the drive whose Guid equals
        /// statusValue[0] by ordinal comparison. An empty statusValue or an unknown guid does
        /// nothing. Each progress case saves the previous Operation and Status before overwriting
        /// them, so the event can report the transition.
        /// </summary>
        public void DFUpdateDrive(ProtoNotificationType notification)
        {
            String driveGuid;
            if (notification.operationStatus.statusValue.Length > 0)
            {
                driveGuid = notification.operationStatus.statusValue[0];
            }
            else
            {
                return;
            }

            LogicalDrive drive = LogicalDrives.FirstOrDefault(d => String.CompareOrdinal(d.Guid, driveGuid) == 0);

            if (drive != null)
            {
                switch (notification.operationStatus.StatusType)
                {
                    case NotificationStatus.DFCheckDriveProgress:
                        // not used for Defraggler
                        break;
                    case NotificationStatus.DFBuildingFileListProgress:
                        var buildingOperation = drive.Operation;
                        var buildingStatus = drive.OperationStatus.Status;
                        drive.Operation = Norravo.DRANENEX.Shared.Entities.Defraggler.DFDriveOperation.BuildingFileList;
                        drive.OperationStatus.Status = Norravo.DRANENEX.Shared.Entities.Defraggler.DFDriveOperationStatus.InProgress;
                        drive.OperationStatus.PercentDone = notification.operationProgress;
                        // Exactly five values mean the guid plus four figures at indices 1 to 4.
                        // Example: guid, 12, 40960, 37, 8 gives 12 fragmented files, size 40960,
                        // 37 fragments and Fragmentation 8, which is also copied to
                        // drive.Fragmentation. Parse throws on non-numeric text, and Byte.Parse
                        // also throws above 255.
                        if (notification.operationStatus.statusValue.Length == 5)
                        {
                            drive.OperationStatus.AnalysisStats = new DFDriveFragmentationStats()
                            {
                                FragmentedFiles = Int64.Parse(notification.operationStatus.statusValue[1]),
                                FragmentedFileSize = Int64.Parse(notification.operationStatus.statusValue[2]),
                                TotalFragments = Int64.Parse(notification.operationStatus.statusValue[3]),
                                Fragmentation = Byte.Parse(notification.operationStatus.statusValue[4])
                            };
                            drive.Fragmentation = (int)drive.OperationStatus.AnalysisStats.Fragmentation;
                        }
                        FireDFDriveStatusChangedEvent(new DFDriveStatusChangedEventArgs(drive, buildingOperation, buildingStatus, drive.Operation, drive.OperationStatus.Status));
                        break;

                    case NotificationStatus.DFAnalysisProgress:
                        var analysisOperation = drive.Operation;
                        var analysisStatus = drive.OperationStatus.Status;
                        drive.Operation = Norravo.DRANENEX.Shared.Entities.Defraggler.DFDriveOperation.Analysis;
                        drive.OperationStatus.Status = Norravo.DRANENEX.Shared.Entities.Defraggler.DFDriveOperationStatus.InProgress;
                        drive.OperationStatus.PercentDone = notification.operationProgress;
                        // Same five-value layout as building the file list. Any other length
                        // updates only operation, status and percent, and keeps the last figures.
                        if (notification.operationStatus.statusValue.Length == 5)
                        {
                            drive.OperationStatus.AnalysisStats = new DFDriveFragmentationStats()
                            {
                                FragmentedFiles = Int64.Parse(notification.operationStatus.statusValue[1]),
                                FragmentedFileSize = Int64.Parse(notification.operationStatus.statusValue[2]),
                                TotalFragments = Int64.Parse(notification.operationStatus.statusValue[3]),
                                Fragmentation = Byte.Parse(notification.operationStatus.statusValue[4])
                            };
                            drive.Fragmentation = (int)drive.OperationStatus.AnalysisStats.Fragmentation;
                        }
                        FireDFDriveStatusChangedEvent(new DFDriveStatusChangedEventArgs(drive, analysisOperation, analysisStatus, drive.Operation, drive.OperationStatus.Status));
                        break;

                    case NotificationStatus.DFDefragProgress:
                        var driveOperation = drive.Operation;
                        var status = drive.OperationStatus.Status;
                        drive.Operation = Norravo.DRANENEX.Shared.Entities.Defraggler.DFDriveOperation.Defrag;
                        drive.OperationStatus.Status = Norravo.DRANENEX.Shared.Entities.Defraggler.DFDriveOperationStatus.InProgress;
                        drive.OperationStatus.PercentDone = notification.operationProgress;
                        // Six or more values carry defrag figures at indices 1 to 4; index 5 is
                        // not read here.
                        if (notification.operationStatus.statusValue.Length >= 6)
                        {
                            drive.OperationStatus.DefragStats = new DFDriveFragmentationStats()
                            {
                                FragmentedFiles = Int64.Parse(notification.operationStatus.statusValue[1]),
                                FragmentedFileSize = Int64.Parse(notification.operationStatus.statusValue[2]),
                                TotalFragments = Int64.Parse(notification.operationStatus.statusValue[3]),
                                Fragmentation = Byte.Parse(notification.operationStatus.statusValue[4])
                            };
                            drive.Fragmentation = (int)drive.OperationStatus.DefragStats.Fragmentation;
                        }
                        // Ten or more values add analysis figures at indices 6 to 9.
                        // drive.Fragmentation keeps the defrag value set just above, not this
                        // analysis value.
                        if (notification.operationStatus.statusValue.Length >= 10)
                        {
                            drive.OperationStatus.AnalysisStats = new DFDriveFragmentationStats()
                            {
                                FragmentedFiles = Int64.Parse(notification.operationStatus.statusValue[6]),
                                FragmentedFileSize = Int64.Parse(notification.operationStatus.statusValue[7]),
                                TotalFragments = Int64.Parse(notification.operationStatus.statusValue[8]),
                                Fragmentation = Byte.Parse(notification.operationStatus.statusValue[9])
                            };
                        }
                        FireDFDriveStatusChangedEvent(new DFDriveStatusChangedEventArgs(drive, driveOperation, status, drive.Operation, drive.OperationStatus.Status));
                        break;

                    // Applies only when a file list is already loaded. It updates the fragment
                    // counts of the files named in the message and raises one event listing the
                    // updates that were applied.
                    case NotificationStatus.DFDefragFileListUpdate:
                        if (drive.FileList != null && drive.FileList.Count > 0 && notification.operationStatus != null &&
                            notification.operationStatus.statusValue != null && notification.operationStatus.statusValue.Length >= 2)
                        {
                            var fileListUpdate = new List<KeyValuePair<String, Int64>>();
                            // After the guid, values come as pairs of file id and fragment count,
                            // and (Length - 1) / 2 ignores a trailing odd value. Example: length 6
                            // gives two pairs, at indices 1-2 and 3-4, and index 5 is skipped.
                            for (Int32 i = 0; i < (notification.operationStatus.statusValue.Length - 1) / 2; i++)
                            {
                                String fileId = notification.operationStatus.statusValue[i * 2 + 1];
                                Int64 fragments;
                                // A blank id or a non-numeric count skips that pair. Ids not found
                                // in the file list are skipped too and don't appear in the event.
                                if (!String.IsNullOrWhiteSpace(fileId) && Int64.TryParse(notification.operationStatus.statusValue[i * 2 + 2], out fragments))
                                {
                                    DFFile file = drive.FileList.FirstOrDefault(f => f.Id == fileId);
                                    if (file != null)
                                    {
                                        file.Fragments = fragments;
                                        fileListUpdate.Add(new KeyValuePair<String, Int64>(fileId, fragments));
                                    }
                                }
                            }
                            // Raised even when no pair matched, in which case the array is empty.
                            FireDFDriveFileListItemsChangedEvent(new DFDriveFileListItemsChangedEventArgs(drive, fileListUpdate.ToArray()));
                        }
                        break;
                }
            }
        }
        
        /// <summary>
        /// A null argument keeps the current settings. No event is raised in either case, so
        /// listeners learn of new settings some other way.
        /// </summary>
        public void UpdateDFSettings(ProtoDFSettingsType settings)
        {
            if (settings != null)
            {
                DFSettings = new DFSettings(settings);
            }
        }

        /// <summary>
        /// Stores a DFSettings built from the argument rather than the caller's instance, so later
        /// changes by the caller don't reach the host through this reference.
        /// </summary>
        public void UpdateDFSettings(DFSettings settings)
        {
            if (settings != null)
            {
                DFSettings = new DFSettings(settings);
            }
        }

        /// <summary>
        /// Replaces the file list of the drive with the same DrivePath, compared ordinally. A file
        /// whose DFFile construction throws is left out, so the stored list can be shorter than
        /// results.fileList. DFDriveChanged is raised rather than DFDriveFileListItemsChanged.
        /// </summary>
        public void DFUpdateDriveFileList(IDFLogicalDrive dfDrive, ProtoDFDataTypeResults results)
        {
            if (results == null || results.fileList == null) return;

            LogicalDrive drive = LogicalDrives.FirstOrDefault(d => String.CompareOrdinal(d.DrivePath, dfDrive.DrivePath) == 0);
            if (drive != null)
            {
                var newFileList = new List<DFFile>();

                foreach (ProtoDFDataTypeResultsFile file in results.fileList)
                {
                    try
                    {
                        newFileList.Add(new DFFile(file));
                    }
                    catch
                    {
                    }
                }

                drive.FileList = newFileList;
                FireDFDriveChangedEvent(new DFDriveChangedEventArgs(drive));
            }
        }

        /// <summary>
        /// Stores a new map for the drive equal to dfDrive, keeping the block count and each
        /// block's type only. A null drive, proto, map or block array, or an unmatched drive,
        /// leaves the current map and raises nothing.
        /// </summary>
        public void DFUpdateDriveMap(IDFLogicalDrive dfDrive, ProtoDFDriveType protoDrive)
        {
            if (dfDrive == null || protoDrive == null || protoDrive.driveMap == null || protoDrive.driveMap.blocks == null) return;

            LogicalDrive drive = LogicalDrives.FirstOrDefault(d => dfDrive.Equals(d));
            if (drive != null)
            {
                drive.DriveMap = new DFDriveMap()
                {
                    BlockCount = protoDrive.driveMap.blockCount,
                    Blocks = new List<DFDriveMapBlock>(protoDrive.driveMap.blocks.Select(b =>
                        new DFDriveMapBlock()
                        {
                            Type = b.type,
                        }))
                };
                FireDFDriveMapChangedEvent(new DFDriveChangedEventArgs(drive));
            }
        }


        /// <summary>
        /// For analysis and for full, free-space or quick defrag, the drive's file list and
        /// analysis figures are cleared first and DFDriveChanged fires. The operation then becomes
        /// Started, and DFDriveStatusChanged reports the transition from the previous operation and
        /// status.
        /// </summary>
        public void DFUpdateDriveOperationStarted(IDFLogicalDrive dfDrive, DFDriveOperation operation)
        {
            LogicalDrive drive = LogicalDrives.FirstOrDefault(d => String.CompareOrdinal(d.DrivePath, dfDrive.DrivePath) == 0);
            if (drive != null)
            {
                if (operation == DFDriveOperation.Analysis || operation == DFDriveOperation.Defrag ||
                    operation == DFDriveOperation.FreespaceDefrag || operation == DFDriveOperation.QuickDefrag)
                {
                    drive.FileList = null;
                    if (drive.OperationStatus != null) drive.OperationStatus.AnalysisStats = null;
                    FireDFDriveChangedEvent(new DFDriveChangedEventArgs(drive));
                }
                DFDriveOperation oldOperation = drive.Operation;
                // Expects OperationStatus to be set, as it is for every drive added through
                // DFUpdateDrives.
                DFDriveOperationStatus oldStatus = drive.OperationStatus.Status;
                drive.Operation = operation;
                drive.OperationStatus.Status = DFDriveOperationStatus.Started;
                FireDFDriveStatusChangedEvent(new DFDriveStatusChangedEventArgs(drive, oldOperation, oldStatus, drive.Operation, drive.OperationStatus.Status));
            }
        }

        /// <summary>
        /// Moves the drive with the matching DrivePath to Stopped, Finished or Failed according to
        /// error, and records error on the drive.
        /// </summary>
        public void DFUpdateDriveOperationFinished(IDFLogicalDrive dfDrive, DFDriveOperation operation, ErrorCode error)
        {
            LogicalDrive drive = LogicalDrives.FirstOrDefault(d => String.CompareOrdinal(d.DrivePath, dfDrive.DrivePath) == 0);
            if (drive != null)
            {
                DFDriveOperation oldOperation = drive.Operation;
                DFDriveOperationStatus oldStatus = drive.OperationStatus.Status;

                // Operation stays BuildingFileList when a full, free-space or quick defrag
                // finishes while the drive is building its file list. Every other combination
                // takes the finished operation. Example: a drive in BuildingFileList finishing
                // Defrag keeps BuildingFileList, while a drive in Analysis finishing Defrag
                // becomes Defrag.
                if ((drive.Operation != DFDriveOperation.BuildingFileList) || (operation != DFDriveOperation.Defrag &&
                        operation != DFDriveOperation.FreespaceDefrag &&
                        operation != DFDriveOperation.QuickDefrag))
                {
                    drive.Operation = operation;
                }

                // OperationCanceled maps to Stopped and NoError to Finished; any other code counts
                // as Failed.
                if (error == ErrorCode.OperationCanceled)
                {
                    drive.OperationStatus.Status = DFDriveOperationStatus.Stopped;
                }
                else if (error == ErrorCode.NoError)
                {
                    drive.OperationStatus.Status = DFDriveOperationStatus.Finished;
                }
                else
                {
                    drive.OperationStatus.Status = DFDriveOperationStatus.Failed;
                }
                drive.OperationErrorCode = error;
                FireDFDriveStatusChangedEvent(new DFDriveStatusChangedEventArgs(drive, oldOperation, oldStatus, drive.Operation, drive.OperationStatus.Status));
            }
        }


        /// <summary>
        /// Copies the descriptive fields of a freshly parsed drive onto the stored object, then
        /// raises DFDriveChanged for that object.
        /// </summary>
        private void UpdateDFDrive(LogicalDrive drive, LogicalDrive newDrive)
        {
            drive.Capacity = newDrive.Capacity;
            drive.DrivePath = newDrive.DrivePath;
            drive.FileSystem = newDrive.FileSystem;
            drive.Fragmentation = newDrive.Fragmentation;
            drive.FreeCapacity = newDrive.FreeCapacity;
            drive.IsSsd = newDrive.IsSsd;
            drive.IsSystemDrive = newDrive.IsSystemDrive;
            drive.Label = newDrive.Label;
            drive.LargeIcon = newDrive.LargeIcon;
            drive.SmallIcon = newDrive.SmallIcon;
            drive.LastDefragTime = newDrive.LastDefragTime;
            drive.LastDefragTime = newDrive.LastDefragTime;
            // OperationStatus is taken over only while the stored drive is idle, so a running
            // operation's percent and figures survive a list refresh.
            if (drive.Operation == Norravo.DRANENEX.Shared.Entities.Defraggler.DFDriveOperation.Idle)
            {
                drive.OperationStatus = newDrive.OperationStatus;
            }
            FireDFDriveChangedEvent(new DFDriveChangedEventArgs(drive));
        }

        /// <summary>
        /// Each Fire helper raises its event synchronously on the caller's thread and does nothing
        /// when no one has subscribed.
        /// </summary>
        private void FireDFDrivesChangedEvent()
        {
            if (DFDrivesChanged != null)
            {
                DFDrivesChanged(this, EventArgs.Empty);
            }
        }

        private void FireDFDriveChangedEvent(DFDriveChangedEventArgs args)
        {
            if (DFDriveChanged != null)
            {
                DFDriveChanged(this, args);
            }
        }

        private void FireDFDriveStatusChangedEvent(DFDriveStatusChangedEventArgs args)
        {
            if (DFDriveStatusChanged != null)
            {
                DFDriveStatusChanged(this, args);
            }
        }

        private void FireDFDriveMapChangedEvent(DFDriveChangedEventArgs args)
        {
            if (DFDriveMapChanged != null)
            {
                DFDriveMapChanged(this, args);
            }
        }

        private void FireDFDriveFileListItemsChangedEvent(DFDriveFileListItemsChangedEventArgs args)
        {
            if (DFDriveFileListItemsChanged != null)
            {
                DFDriveFileListItemsChanged(this, args);
            }
        }
    }
}
