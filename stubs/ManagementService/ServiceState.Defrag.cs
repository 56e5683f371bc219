// Stand-in for the management service: the defrag plugin's requests (options, drives, analyse and defrag). See ServiceState.cs.
using System;
using System.Collections.Generic;
using System.IO;
using Norravo.DRANENEX.Shared.Entities;

namespace ManagementService.StandIn
{
    public partial class ServiceState
    {
        private const string DFNetworkKey = "network";

        /// <summary>
        /// Defrag settings as the console sent them, by host guid, group guid or "network".
        /// </summary>
        private readonly Dictionary<string, ProtoDFSettingsType> dfSettings = new Dictionary<string, ProtoDFSettingsType>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Each host's drives, taken from this machine's fixed drives when the host's drives are first listed.
        /// </summary>
        private readonly Dictionary<string, List<ProtoDFDriveType>> dfDrives = new Dictionary<string, List<ProtoDFDriveType>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A drive's file list by drive guid, from its first retrieval until the drive is analysed or defragmented again.
        /// </summary>
        private readonly Dictionary<string, ProtoDFDataTypeResultsFile[]> dfFileLists = new Dictionary<string, ProtoDFDataTypeResultsFile[]>(StringComparer.OrdinalIgnoreCase);

        private void RegisterDefrag()
        {
            Handlers[RequestAction.DFGetHostOptions] = DFGetOptions;
            Handlers[RequestAction.DFGetGroupOptions] = DFGetOptions;
            Handlers[RequestAction.DFGetNetworkOptions] = DFGetOptions;
            Handlers[RequestAction.DFSetHostOptions] = DFSetOptions;
            Handlers[RequestAction.DFSetGroupOptions] = DFSetOptions;
            Handlers[RequestAction.DFSetNetworkOptions] = DFSetOptions;
            Handlers[RequestAction.DFGetHostProcessPriority] = DFGetHostProcessPriority;
            Handlers[RequestAction.DFSetHostProcessPriority] = DFSetHostProcessPriority;
            Handlers[RequestAction.DFGetHostDriveList] = DFGetHostDriveList;
            Handlers[RequestAction.DFForceGetHostDriveList] = DFGetHostDriveList;
            Handlers[RequestAction.DFGetHostDriveMap] = DFGetHostDriveMap;
            Handlers[RequestAction.DFGetHostDriveFileList] = DFGetHostDriveFileList;
            Handlers[RequestAction.DFCheckHostDrive] = DFCheckHostDrive;
            Handlers[RequestAction.DFAnalyzeHostDrive] = DFAnalyzeHostDrive;
            Handlers[RequestAction.DFDefragHostDrive] = DFDefragHostDrive;
            Handlers[RequestAction.DFDefragHostDriveFreespace] = DFDefragHostDrive;
            Handlers[RequestAction.DFDefragHostDriveFreespaceAllowFragmentation] = DFDefragHostDrive;
            Handlers[RequestAction.DFQuickDefragHostDrive] = DFDefragHostDrive;
            Handlers[RequestAction.DFDefragFileListFiles] = DFDefragFileListFiles;
            Handlers[RequestAction.DFStartHostStateMonitor] = DFStartHostStateMonitor;
        }

        /// <summary>
        /// Host options come as a long operation (the plugin waits for the final response), group
        /// and network options as a plain response.
        /// </summary>
        private void DFGetOptions(Call call)
        {
            string key = DFOptionsKey(call);
            if (key == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            if (call.Action == RequestAction.DFGetHostOptions)
            {
                call.Started();
            }
            call.Reply(new ProtoResponseType { defragglerData = new ProtoDFDataType { settings = DFSettingsOf(key) } });
        }

        private void DFSetOptions(Call call)
        {
            string key = DFOptionsKey(call);
            if (key == null || call.Request.defragglerData == null || call.Request.defragglerData.settings == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            dfSettings[key] = call.Request.defragglerData.settings;
            call.Started();
            call.Reply(ErrorCode.NoError);
        }

        private void DFGetHostProcessPriority(Call call)
        {
            ProtoHostType host = DFHost(call);
            if (host == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            ProtoDFSettingsType settings = DFSettingsOf(host.settings.guid);
            ProtoDFSettingsTypeApplicationOptions options = new ProtoDFSettingsTypeApplicationOptions();
            if (settings.applicationOptions != null)
            {
                options.processPriority = settings.applicationOptions.processPriority;
            }
            call.Reply(new ProtoResponseType { defragglerData = new ProtoDFDataType { settings = new ProtoDFSettingsType { applicationOptions = options } } });
        }

        /// <summary>
        /// The priority is kept in the host's defrag settings, so the host options show it too.
        /// </summary>
        private void DFSetHostProcessPriority(Call call)
        {
            ProtoHostType host = DFHost(call);
            ProtoDFDataType data = call.Request.defragglerData;
            if (host == null || data == null || data.settings == null || data.settings.applicationOptions == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            ProtoDFSettingsType settings = DFSettingsOf(host.settings.guid);
            if (settings.applicationOptions == null)
            {
                settings.applicationOptions = new ProtoDFSettingsTypeApplicationOptions();
            }
            settings.applicationOptions.processPriority = data.settings.applicationOptions.processPriority;
            dfSettings[host.settings.guid] = settings;
            call.Reply(ErrorCode.NoError);
        }

        /// <summary>
        /// The list is a plain response; the forced list is a long operation.
        /// </summary>
        private void DFGetHostDriveList(Call call)
        {
            ProtoHostType host = DFHost(call);
            if (host == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            if (call.Action == RequestAction.DFForceGetHostDriveList)
            {
                call.Started();
            }
            call.Reply(new ProtoResponseType { defragglerData = new ProtoDFDataType { drives = DFDrivesOf(host).ToArray() } });
        }

        /// <summary>
        /// The requested number of blocks: fragmented (2) first, then used (1), then free (0), in
        /// the drive's proportions.
        /// </summary>
        private void DFGetHostDriveMap(Call call)
        {
            ProtoHostType host;
            ProtoDFDriveType drive = DFDrive(call, out host);
            if (drive == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            ProtoDFDriveMapType requested = call.Request.defragglerData.drives[0].driveMap;
            int count = requested == null ? 0 : Math.Max(0, requested.blockCount);
            long used = drive.capacity - drive.freeCapacity;
            int usedBlocks = drive.capacity == 0 ? 0 : (int)(count * (double)used / drive.capacity);
            int fragmentedBlocks = usedBlocks * drive.fragmentation / 100;
            ProtoDFDriveMapTypeBlock[] blocks = new ProtoDFDriveMapTypeBlock[count];
            for (int i = 0; i < count; i++)
            {
                blocks[i] = new ProtoDFDriveMapTypeBlock { type = i < fragmentedBlocks ? 2 : i < usedBlocks ? 1 : 0 };
            }
            ProtoDFDriveType map = new ProtoDFDriveType
            {
                guid = drive.guid,
                driveMap = new ProtoDFDriveMapType { blockCount = count, blockCountSpecified = true, blocks = blocks }
            };
            call.Started();
            call.Reply(new ProtoResponseType { defragglerData = new ProtoDFDataType { drives = new[] { map } } });
        }

        private void DFGetHostDriveFileList(Call call)
        {
            ProtoHostType host;
            ProtoDFDriveType drive = DFDrive(call, out host);
            if (drive == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            call.Started();
            call.Reply(new ProtoResponseType { defragglerData = new ProtoDFDataType { results = new ProtoDFDataTypeResults { fileList = DFFileListOf(drive) } } });
        }

        private void DFCheckHostDrive(Call call)
        {
            ProtoHostType host;
            ProtoDFDriveType drive = DFDrive(call, out host);
            if (drive == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            call.Started();
            DFNotify(call, NotificationStatus.DFCheckDriveProgress, drive.guid);
            call.Reply(ErrorCode.NoError);
        }

        /// <summary>
        /// The fragmentation is a tenth of the drive's used percentage, rounded up, or 0 once the
        /// drive has been defragmented.
        /// </summary>
        private void DFAnalyzeHostDrive(Call call)
        {
            ProtoHostType host;
            ProtoDFDriveType drive = DFDrive(call, out host);
            if (drive == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            call.Started();
            long used = drive.capacity - drive.freeCapacity;
            drive.fragmentation = drive.lastDefragTimeSpecified || drive.capacity <= 0 ? 0 : (int)((used * 10 + drive.capacity - 1) / drive.capacity);
            dfFileLists.Remove(drive.guid);
            List<string> values = new List<string> { drive.guid };
            values.AddRange(DFStats(drive));
            DFNotify(call, NotificationStatus.DFAnalysisProgress, values.ToArray());
            DFNotifyMonitors(host);
            call.Reply(ErrorCode.NoError);
        }

        /// <summary>
        /// Every kind of defrag leaves the drive with no fragmentation, defragmented now. The
        /// progress notification carries the stats after (1-4) and before (6-9).
        /// </summary>
        private void DFDefragHostDrive(Call call)
        {
            ProtoHostType host;
            ProtoDFDriveType drive = DFDrive(call, out host);
            if (drive == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            call.Started();
            string[] before = DFStats(drive);
            drive.fragmentation = 0;
            drive.lastDefragTime = DateTime.UtcNow;
            drive.lastDefragTimeSpecified = true;
            dfFileLists.Remove(drive.guid);
            List<string> values = new List<string> { drive.guid };
            values.AddRange(DFStats(drive));
            values.Add(drive.drivePath.Value);
            values.AddRange(before);
            DFNotify(call, NotificationStatus.DFDefragProgress, values.ToArray());
            DFNotifyMonitors(host);
            call.Reply(ErrorCode.NoError);
        }

        /// <summary>
        /// The listed files of the drive's file list are left in one fragment each.
        /// </summary>
        private void DFDefragFileListFiles(Call call)
        {
            ProtoHostType host;
            ProtoDFDriveType drive = DFDrive(call, out host);
            ProtoDFDataTypeResults results = call.Request.defragglerData == null ? null : call.Request.defragglerData.results;
            if (drive == null || results == null || results.fileList == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            call.Started();
            List<string> values = new List<string> { drive.guid };
            foreach (ProtoDFDataTypeResultsFile file in DFFileListOf(drive))
            {
                if (Array.Exists(results.fileList, f => f != null && f.id == file.id))
                {
                    file.fragments = 1;
                    values.Add(file.id);
                    values.Add("1");
                }
            }
            DFNotify(call, NotificationStatus.DFDefragFileListUpdate, values.ToArray());
            call.Reply(ErrorCode.NoError);
        }

        /// <summary>
        /// Stays running: each later change of a host's drives is sent to it as DFHostStateChanged.
        /// </summary>
        private void DFStartHostStateMonitor(Call call)
        {
            call.Session.DFStateMonitorId = call.Request.id;
            call.Started();
        }

        private string DFOptionsKey(Call call)
        {
            switch (call.Action)
            {
                case RequestAction.DFGetHostOptions:
                case RequestAction.DFSetHostOptions:
                    ProtoHostType host = DFHost(call);
                    return host == null ? null : host.settings.guid;
                case RequestAction.DFGetGroupOptions:
                case RequestAction.DFSetGroupOptions:
                    ProtoGroupType group = call.Request.groupSettings == null ? null : FindGroup(call.Request.groupSettings.guid);
                    return group == null ? null : group.settings.guid;
                default:
                    return DFNetworkKey;
            }
        }

        private ProtoDFSettingsType DFSettingsOf(string key)
        {
            ProtoDFSettingsType settings;
            return dfSettings.TryGetValue(key, out settings) ? settings : new ProtoDFSettingsType();
        }

        private ProtoHostType DFHost(Call call)
        {
            return call.Request.hostSettings == null ? null : FindHost(call.Request.hostSettings.guid);
        }

        /// <summary>
        /// The one drive a drive request names, among its host's drives.
        /// </summary>
        private ProtoDFDriveType DFDrive(Call call, out ProtoHostType host)
        {
            host = DFHost(call);
            ProtoDFDataType data = call.Request.defragglerData;
            if (host == null || data == null || data.drives == null || data.drives.Length == 0 || data.drives[0] == null)
            {
                return null;
            }
            string guid = data.drives[0].guid;
            return DFDrivesOf(host).Find(d => string.Equals(d.guid, guid, StringComparison.OrdinalIgnoreCase));
        }

        private List<ProtoDFDriveType> DFDrivesOf(ProtoHostType host)
        {
            List<ProtoDFDriveType> drives;
            if (dfDrives.TryGetValue(host.settings.guid, out drives))
            {
                return drives;
            }
            drives = new List<ProtoDFDriveType>();
            string systemRoot = Path.GetPathRoot(typeof(object).Assembly.Location);
            foreach (DriveInfo info in DriveInfo.GetDrives())
            {
                if (info.DriveType != DriveType.Fixed || !info.IsReady)
                {
                    continue;
                }
                ProtoDriveFileSystemType fileSystem;
                if (!Enum.TryParse(info.DriveFormat, true, out fileSystem))
                {
                    fileSystem = ProtoDriveFileSystemType.unknown;
                }
                drives.Add(new ProtoDFDriveType
                {
                    guid = Guid.NewGuid().ToString(),
                    label = new ProtoDFDriveTypeLabel { Value = info.VolumeLabel },
                    drivePath = new ProtoDFDriveTypeDrivePath { Value = info.Name },
                    isSystemDrive = string.Equals(info.Name, systemRoot, StringComparison.OrdinalIgnoreCase),
                    fileSystem = fileSystem,
                    capacity = info.TotalSize,
                    freeCapacity = info.TotalFreeSpace,
                    operation = ProtoDFDriveStatusType.ready
                });
            }
            dfDrives[host.settings.guid] = drives;
            return drives;
        }

        /// <summary>
        /// The files at the top of the drive on this machine, each in one fragment plus the drive's
        /// fragmentation percentage of its size in MiB.
        /// </summary>
        private ProtoDFDataTypeResultsFile[] DFFileListOf(ProtoDFDriveType drive)
        {
            ProtoDFDataTypeResultsFile[] files;
            if (dfFileLists.TryGetValue(drive.guid, out files))
            {
                return files;
            }
            List<ProtoDFDataTypeResultsFile> list = new List<ProtoDFDataTypeResultsFile>();
            try
            {
                foreach (FileInfo file in new DirectoryInfo(drive.drivePath.Value).GetFiles())
                {
                    list.Add(new ProtoDFDataTypeResultsFile
                    {
                        id = file.FullName,
                        path = file.FullName,
                        size = file.Length,
                        fragments = 1 + (file.Length >> 20) * drive.fragmentation / 100
                    });
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            files = list.ToArray();
            dfFileLists[drive.guid] = files;
            return files;
        }

        /// <summary>
        /// Fragmented files, their size and total fragments, and the fragmentation, as the plugin
        /// reads them: the fragmented share of the used space, a file per MiB, two fragments each.
        /// </summary>
        private static string[] DFStats(ProtoDFDriveType drive)
        {
            long fragmentedSize = (drive.capacity - drive.freeCapacity) / 100 * drive.fragmentation;
            long fragmentedFiles = fragmentedSize >> 20;
            return new[] { fragmentedFiles.ToString(), fragmentedSize.ToString(), (fragmentedFiles * 2).ToString(), drive.fragmentation.ToString() };
        }

        private static void DFNotify(Call call, NotificationStatus status, params string[] values)
        {
            call.Notify(new ProtoNotificationType
            {
                operationProgress = 100,
                operationStatus = new ProtoOperationStatusType { statusId = (int)status, statusValue = values }
            });
        }

        private void DFNotifyMonitors(ProtoHostType host)
        {
            foreach (Session session in Sessions)
            {
                if (session.DFStateMonitorId == null)
                {
                    continue;
                }
                ProtoNotificationType notification = new ProtoNotificationType
                {
                    requestId = session.DFStateMonitorId,
                    actionId = (int)RequestAction.DFStartHostStateMonitor,
                    operationStatus = new ProtoOperationStatusType
                    {
                        statusId = (int)NotificationStatus.DFHostStateChanged,
                        gnHostStatus = host,
                        dfHostStatus = new ProtoOperationStatusTypeDfHostStatus { drives = DFDrivesOf(host).ToArray() }
                    }
                };
                session.Send(new ProtoMessage { notifications = new[] { notification } });
            }
        }
    }

    public partial class Session
    {
        /// <summary>
        /// The request id of this console's running defrag state monitor, or null.
        /// </summary>
        public string DFStateMonitorId { get; set; }
    }
}
