// Stand-in for the management service: the general plugin's requests (login, the network, groups,
// hosts, scans, audits, the host state monitor). See ServiceState.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Norravo.DRANENEX.Shared.Entities;

namespace ManagementService.StandIn
{
    public partial class ServiceState
    {
        private void RegisterGeneral()
        {
            Handlers[RequestAction.Login] = Login;
            Handlers[RequestAction.ListHosts] = ListHosts;
            Handlers[RequestAction.ScanHosts] = ScanHosts;
            Handlers[RequestAction.ScanHostsWithParams] = ScanHostsWithParams;
            Handlers[RequestAction.ScanHostsAdvanced] = ScanHostsAdvanced;
            Handlers[RequestAction.ReloadADGroup] = ReloadADGroup;
            Handlers[RequestAction.AddGroupToNetwork] = AddGroupToNetwork;
            Handlers[RequestAction.AddGroupToGroup] = AddGroupToGroup;
            Handlers[RequestAction.DeleteGroup] = DeleteGroup;
            Handlers[RequestAction.EditGroup] = EditGroup;
            Handlers[RequestAction.RetrieveGroupSettings] = RetrieveGroupSettings;
            Handlers[RequestAction.AddHost] = AddHost;
            Handlers[RequestAction.DeleteHost] = DeleteHost;
            Handlers[RequestAction.EditHost] = EditHost;
            Handlers[RequestAction.RetrieveHostSettings] = RetrieveHostSettings;
            Handlers[RequestAction.MoveHostToGroup] = MoveHostToGroup;
            Handlers[RequestAction.RefreshHostState] = RefreshHostState;
            Handlers[RequestAction.ForceRefreshHostState] = ForceRefreshHostState;
            Handlers[RequestAction.RetrieveHostInfo] = RetrieveHostInfo;
            Handlers[RequestAction.ForceRetrieveHostInfo] = ForceRetrieveHostInfo;
            Handlers[RequestAction.PerformAuditOnHost] = PerformAuditOnHost;
            Handlers[RequestAction.GNGetIcons] = GNGetIcons;
            Handlers[RequestAction.StartHostStateMonitor] = StartHostStateMonitor;
            Handlers[RequestAction.CheckRunningOperationOnHost] = CheckRunningOperationOnHost;
            Handlers[RequestAction.CheckRunningOperationOnNetwork] = CheckRunningOperationOnNetwork;
            Handlers[RequestAction.BeginNotifyingMe] = BeginNotifyingMe;
            Handlers[RequestAction.CancelRequest] = CancelRequest;
        }

        private void Login(Call call)
        {
            bool valid = call.Request.loginInfo != null && call.Request.loginInfo.username == "user"
                && Database.CheckPassword(call.Request.loginInfo.password);
            call.Session.IsLoggedIn = valid;
            call.Reply(valid ? ErrorCode.NoError : ErrorCode.Unknown);
        }

        // The network

        private void ListHosts(Call call)
        {
            call.Started();
            call.Reply(new ProtoResponseType { network = GNNetwork() });
        }

        private void ScanHosts(Call call)
        {
            GNScan(call, true, true, false);
        }

        private void ScanHostsWithParams(Call call)
        {
            ProtoSettingsTypeNetworkScan scan = call.Request.settings != null ? call.Request.settings.networkScan : null;
            if (scan == null)
            {
                GNScan(call, true, true, false);
            }
            else
            {
                GNScan(call, scan.netbios, scan.uc, scan.ad);
            }
        }

        /// <summary>
        /// The Microsoft network scan sees this machine (added to its domain's group when unknown);
        /// the agent scan sees the hosts whose agent answers (the stand-in plays every agent); there is
        /// no directory, so the directory scan sees nothing. Each scan reports its counts, then the
        /// network is answered for the console to merge.
        /// </summary>
        private void GNScan(Call call, bool netbios, bool agents, bool directory)
        {
            int known = GNHostCount(false);
            ProtoHostType local = GNLocalHost();
            call.Started();
            if (netbios)
            {
                bool added = local == null;
                if (added)
                {
                    GNAddLocalHost();
                }
                else
                {
                    GNSetState(local, GNCurrentState(local));
                }
                GNReportScan(call, NotificationStatus.MSHostScanHostFound, added ? 1 : 0, added ? 0 : 1, added ? known : known - 1);
            }
            if (agents)
            {
                GNReportScan(call, NotificationStatus.UCHostScanHostFound, 0, GNHostCount(true), 0);
            }
            if (directory)
            {
                GNReportScan(call, NotificationStatus.ActiveDirectoryHostScanHostFound, 0, 0, 0);
            }
            call.Reply(new ProtoResponseType { network = GNNetwork() });
        }

        /// <summary>
        /// Tests each known host's addresses and this machine's against the range: the known ones
        /// are detected, this machine is added when it is in the range and not known yet.
        /// </summary>
        private void ScanHostsAdvanced(Call call)
        {
            ProtoIPRangeType range = call.Request.ipRange;
            uint from;
            uint to;
            if (range == null || range.startIp == null || !GNParseIPv4(range.startIp.ip, out from))
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            to = from;
            if (range.endIp != null && !GNParseIPv4(range.endIp.ip, out to))
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            call.Started();
            int detected = 0;
            foreach (KeyValuePair<ProtoHostType, ProtoGroupType> item in AllHosts())
            {
                if (item.Key.settings.ipAddresses != null
                    && Array.Exists(item.Key.settings.ipAddresses, a => GNInRange(a.ip, from, to)))
                {
                    detected++;
                    GNSetState(item.Key, GNCurrentState(item.Key));
                }
            }
            bool added = GNLocalHost() == null && GNLocalAddresses().Exists(a => GNInRange(a, from, to));
            if (added)
            {
                GNAddLocalHost();
            }
            GNReportScan(call, NotificationStatus.DetailedHostScanHostFound, added ? 1 : 0, detected, 0);
            call.Reply(ErrorCode.NoError);
        }

        /// <summary>
        /// There is no directory to read an AD group from: the group keeps its hosts.
        /// </summary>
        private void ReloadADGroup(Call call)
        {
            if (FindGroup(GNGroupGuid(call.Request)) == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            call.Started();
            call.Reply(new ProtoResponseType { network = GNNetwork() });
        }

        // Groups

        private void AddGroupToNetwork(Call call)
        {
            if (call.Request.groupSettings == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            ProtoGroupType group = GNNewGroup(call.Request.groupSettings);
            Groups.Add(group);
            call.Reply(new ProtoResponseType { groupSettings = group.settings });
        }

        private void AddGroupToGroup(Call call)
        {
            ProtoGroupType parent = FindGroup(call.Request.itemGuid);
            if (parent == null || call.Request.groupSettings == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            ProtoGroupType group = GNNewGroup(call.Request.groupSettings);
            parent.groups = GNWith(parent.groups, group);
            call.Reply(new ProtoResponseType { groupSettings = group.settings });
        }

        private void DeleteGroup(Call call)
        {
            ProtoGroupType group = FindGroup(GNGroupGuid(call.Request));
            if (group == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            ProtoGroupType parent = null;
            foreach (KeyValuePair<ProtoGroupType, ProtoGroupType> item in AllGroups())
            {
                if (item.Key == group)
                {
                    parent = item.Value;
                }
            }
            if (parent == null)
            {
                Groups.Remove(group);
            }
            else
            {
                parent.groups = GNWithout(parent.groups, group);
            }
            call.Reply(ErrorCode.NoError);
        }

        private void EditGroup(Call call)
        {
            ProtoGroupType group = FindGroup(call.Request.itemGuid);
            if (group == null || call.Request.groupSettings == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            call.Request.groupSettings.guid = group.settings.guid;
            group.settings = call.Request.groupSettings;
            call.Reply(new ProtoResponseType { groupSettings = group.settings });
        }

        private void RetrieveGroupSettings(Call call)
        {
            ProtoGroupType group = FindGroup(GNGroupGuid(call.Request));
            if (group == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            call.Reply(new ProtoResponseType { groupSettings = group.settings });
        }

        // Hosts

        /// <summary>
        /// The host gets the initial state the console asked for, or the one the state computes.
        /// </summary>
        private void AddHost(Call call)
        {
            ProtoGroupType group = FindGroup(GNGroupGuid(call.Request));
            ProtoHostSettingsType settings = call.Request.hostSettings;
            if (group == null || settings == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            settings.guid = Guid.NewGuid().ToString();
            ProtoHostType host = new ProtoHostType
            {
                settings = settings,
                state = settings.initialStateSpecified ? settings.initialState : ProtoHostStateType.offline
            };
            settings.initialStateSpecified = false;
            host.state = GNCurrentState(host);
            group.hosts = GNWith(group.hosts, host);
            call.Reply(new ProtoResponseType { hostSettings = settings });
        }

        private void DeleteHost(Call call)
        {
            ProtoHostType host = GNHost(call);
            if (host == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            ProtoGroupType group = GNGroupOf(host);
            group.hosts = GNWithout(group.hosts, host);
            call.Reply(ErrorCode.NoError);
        }

        private void EditHost(Call call)
        {
            ProtoHostType host = FindHost(call.Request.itemGuid);
            if (host == null || call.Request.hostSettings == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            call.Request.hostSettings.guid = host.settings.guid;
            host.settings = call.Request.hostSettings;
            host.state = GNCurrentState(host);
            GNNotifyMonitors(host);
            call.Reply(new ProtoResponseType { hostSettings = host.settings });
        }

        private void RetrieveHostSettings(Call call)
        {
            ProtoHostType host = GNHost(call);
            if (host == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            call.Reply(new ProtoResponseType { hostSettings = host.settings });
        }

        private void MoveHostToGroup(Call call)
        {
            ProtoHostType host = GNHost(call);
            ProtoGroupType target = FindGroup(GNGroupGuid(call.Request));
            if (host == null || target == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            ProtoGroupType group = GNGroupOf(host);
            group.hosts = GNWithout(group.hosts, host);
            target.hosts = GNWith(target.hosts, host);
            call.Reply(ErrorCode.NoError);
        }

        private void RefreshHostState(Call call)
        {
            GNAnswerHost(call, false, false);
        }

        private void ForceRefreshHostState(Call call)
        {
            GNAnswerHost(call, true, false);
        }

        private void RetrieveHostInfo(Call call)
        {
            GNAnswerHost(call, false, true);
        }

        private void ForceRetrieveHostInfo(Call call)
        {
            GNAnswerHost(call, true, true);
        }

        /// <summary>
        /// Answers the host with its state as the state computes it now and, for an info request,
        /// its info read from this machine (the stand-in plays every host's agent here).
        /// </summary>
        private void GNAnswerHost(Call call, bool longOperation, bool info)
        {
            ProtoHostType host = GNHost(call);
            if (host == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            if (longOperation)
            {
                call.Started();
            }
            GNSetState(host, GNCurrentState(host));
            if (info)
            {
                GNReadInfo(host);
            }
            call.Reply(new ProtoResponseType { host = host });
        }

        /// <summary>
        /// Audits this machine's fixed drives: the score is the share of their space that is free.
        /// The result is kept on the host (host info and the state monitors carry it).
        /// </summary>
        private void PerformAuditOnHost(Call call)
        {
            ProtoHostType host = GNHost(call);
            if (host == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            call.Started();
            long size = 0;
            long free = 0;
            foreach (DriveInfo drive in GNLocalDrives())
            {
                size += drive.TotalSize;
                free += drive.TotalFreeSpace;
            }
            call.Notify(NotificationStatus.SimpleProgress, 0.5f);
            ProtoHostAuditDataType audit = new ProtoHostAuditDataType { lastAuditTime = DateTime.Now, lastAuditTimeSpecified = true };
            if (size > 0)
            {
                audit.generalScore = 100f * free / size;
                audit.generalScoreSpecified = true;
                audit.defraggler = new ProtoHostAuditDataTypeDefraggler { generalScore = audit.generalScore, generalScoreSpecified = true };
            }
            host.audit = audit;
            call.Notify(NotificationStatus.SimpleProgress, 1f);
            call.Reply(ErrorCode.NoError);
            GNNotifyMonitors(host);
        }

        /// <summary>
        /// No agent has sent icons to the stand-in: the answer holds none.
        /// </summary>
        private void GNGetIcons(Call call)
        {
            call.Started();
            call.Reply(new ProtoResponseType { generalData = new ProtoGNDataType { icons = new ProtoIconType[0] } });
        }

        // Running operations: nothing of the stand-in's keeps running but the state monitors (this
        // file's and the defrag one).

        private void StartHostStateMonitor(Call call)
        {
            if (call.Session.HostStateMonitorId != null)
            {
                call.Reply(ErrorCode.OperationInProgress);
                return;
            }
            call.Session.HostStateMonitorId = call.Request.id;
            call.Started();
        }

        private void CheckRunningOperationOnHost(Call call)
        {
            call.Reply(ErrorCode.NoError);
        }

        private void CheckRunningOperationOnNetwork(Call call)
        {
            List<ProtoOperationInfoType> running = new List<ProtoOperationInfoType>();
            if (call.Session.HostStateMonitorId != null)
            {
                running.Add(new ProtoOperationInfoType { requestId = call.Session.HostStateMonitorId, actionId = (int)RequestAction.StartHostStateMonitor });
            }
            if (call.Session.DFStateMonitorId != null)
            {
                running.Add(new ProtoOperationInfoType { requestId = call.Session.DFStateMonitorId, actionId = (int)RequestAction.DFStartHostStateMonitor });
            }
            call.Reply(new ProtoResponseType { operationsInfo = running.Count == 0 ? null : running.ToArray() });
        }

        /// <summary>
        /// A console may join one of its own running state monitors; nothing else runs.
        /// </summary>
        private void BeginNotifyingMe(Call call)
        {
            string id = GNOperationId(call.Request);
            bool running = id != null && (id == call.Session.HostStateMonitorId || id == call.Session.DFStateMonitorId);
            call.Reply(running ? ErrorCode.NoError : ErrorCode.OperationNotRunning);
        }

        /// <summary>
        /// Stops one of this console's state monitors: the monitor ends with OperationCanceled.
        /// </summary>
        private void CancelRequest(Call call)
        {
            string id = GNOperationId(call.Request);
            if (id != null && id == call.Session.HostStateMonitorId)
            {
                call.Session.HostStateMonitorId = null;
            }
            else if (id != null && id == call.Session.DFStateMonitorId)
            {
                call.Session.DFStateMonitorId = null;
            }
            else
            {
                call.Reply(ErrorCode.OperationNotRunning);
                return;
            }
            call.Started();
            call.Session.Send(new ProtoMessage
            {
                responses = new[] { new ProtoResponseType { requestId = id, errorCode = (int)ErrorCode.OperationCanceled } }
            });
            call.Reply(ErrorCode.NoError);
        }

        /// <summary>
        /// Tells every console whose host state monitor runs that the host changed (state, settings,
        /// info or audit): a HostStateChanged notification that carries the whole host.
        /// </summary>
        private void GNNotifyMonitors(ProtoHostType host)
        {
            foreach (Session session in Sessions)
            {
                string id = session.HostStateMonitorId;
                if (id == null)
                {
                    continue;
                }
                session.Send(new ProtoMessage
                {
                    notifications = new[]
                    {
                        new ProtoNotificationType
                        {
                            requestId = id,
                            actionId = (int)RequestAction.StartHostStateMonitor,
                            operationStatus = new ProtoOperationStatusType
                            {
                                statusId = (int)NotificationStatus.HostStateChanged,
                                gnHostStatus = host
                            }
                        }
                    }
                });
            }
        }

        private void GNSetState(ProtoHostType host, ProtoHostStateType state)
        {
            if (host.state != state)
            {
                host.state = state;
                GNNotifyMonitors(host);
            }
        }

        /// <summary>
        /// A non-Windows host stays one; this machine is online (without an agent unless one was
        /// installed); any other host keeps its state, as nothing here can reach it.
        /// </summary>
        private static ProtoHostStateType GNCurrentState(ProtoHostType host)
        {
            if (host.settings.isNonWindowsHostSpecified && host.settings.isNonWindowsHost)
            {
                return ProtoHostStateType.nonWindowsHost;
            }
            if ((host.state == ProtoHostStateType.offline || host.state == ProtoHostStateType.unknown) && GNIsLocal(host.settings, GNLocalAddresses()))
            {
                return ProtoHostStateType.onlineNotInstalled;
            }
            return host.state;
        }

        // Helpers

        private ProtoResponseTypeNetwork GNNetwork()
        {
            return new ProtoResponseTypeNetwork { groups = Groups.ToArray() };
        }

        private ProtoHostType GNHost(Call call)
        {
            return call.Request.hostSettings != null ? FindHost(call.Request.hostSettings.guid) : null;
        }

        private static string GNGroupGuid(ProtoRequestType request)
        {
            return request.groupSettings != null ? request.groupSettings.guid : null;
        }

        private static string GNOperationId(ProtoRequestType request)
        {
            return request.operationsInfo != null && request.operationsInfo.Length > 0 && request.operationsInfo[0] != null
                ? request.operationsInfo[0].requestId : null;
        }

        private ProtoGroupType GNGroupOf(ProtoHostType host)
        {
            foreach (KeyValuePair<ProtoHostType, ProtoGroupType> item in AllHosts())
            {
                if (item.Key == host)
                {
                    return item.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// All hosts, or only those with an agent installed (for this service or another).
        /// </summary>
        private int GNHostCount(bool withAgent)
        {
            int count = 0;
            foreach (KeyValuePair<ProtoHostType, ProtoGroupType> item in AllHosts())
            {
                ProtoHostStateType state = item.Key.state;
                if (!withAgent || state == ProtoHostStateType.onlineForThisDranenex
                    || state == ProtoHostStateType.onlineForAnotherDranenex || state == ProtoHostStateType.updateRequired)
                {
                    count++;
                }
            }
            return count;
        }

        private static ProtoGroupType GNNewGroup(ProtoGroupSettingsType settings)
        {
            settings.guid = Guid.NewGuid().ToString();
            return new ProtoGroupType { settings = settings, hosts = new ProtoHostType[0], groups = new ProtoGroupType[0] };
        }

        private static T[] GNWith<T>(T[] items, T item)
        {
            List<T> list = items == null ? new List<T>() : new List<T>(items);
            list.Add(item);
            return list.ToArray();
        }

        private static T[] GNWithout<T>(T[] items, T item)
        {
            List<T> list = new List<T>(items);
            list.Remove(item);
            return list.ToArray();
        }

        /// <summary>
        /// One scan kind's Found, Detected and Lost notifications, which follow each other in
        /// NotificationStatus; each carries its count as the first status value.
        /// </summary>
        private static void GNReportScan(Call call, NotificationStatus foundStatus, int found, int detected, int lost)
        {
            int[] counts = { found, detected, lost };
            for (int i = 0; i < counts.Length; i++)
            {
                call.Notify(new ProtoNotificationType
                {
                    operationProgress = (i + 1) / (float)counts.Length,
                    operationStatus = new ProtoOperationStatusType
                    {
                        statusId = (int)foundStatus + i,
                        statusValue = new[] { counts[i].ToString() }
                    }
                });
            }
        }

        // This machine

        private ProtoHostType GNLocalHost()
        {
            List<string> addresses = GNLocalAddresses();
            foreach (KeyValuePair<ProtoHostType, ProtoGroupType> item in AllHosts())
            {
                if (GNIsLocal(item.Key.settings, addresses))
                {
                    return item.Key;
                }
            }
            return null;
        }

        /// <summary>
        /// This machine as a scan finds it, in the group named after its domain (a workgroup when it
        /// has none), which is made when missing.
        /// </summary>
        private ProtoHostType GNAddLocalHost()
        {
            List<ProtoHostSettingsTypeIpAddress> addresses = new List<ProtoHostSettingsTypeIpAddress>();
            foreach (string address in GNLocalAddresses())
            {
                addresses.Add(new ProtoHostSettingsTypeIpAddress { ip = address, isDefault = addresses.Count == 0 });
            }
            ProtoHostType host = new ProtoHostType
            {
                settings = new ProtoHostSettingsType { guid = Guid.NewGuid().ToString(), name = Dns.GetHostName(), ipAddresses = addresses.ToArray() },
                state = ProtoHostStateType.onlineNotInstalled
            };
            GNReadInfo(host);
            string domain = IPGlobalProperties.GetIPGlobalProperties().DomainName;
            if (String.IsNullOrWhiteSpace(domain) || domain == "(none)")
            {
                domain = "WORKGROUP";
            }
            ProtoGroupType group = Groups.Find(g => String.Equals(g.settings.name, domain, StringComparison.OrdinalIgnoreCase));
            if (group == null)
            {
                group = GNNewGroup(new ProtoGroupSettingsType { name = domain, type = ProtoGroupSettingsTypeType.regular });
                Groups.Add(group);
            }
            group.hosts = GNWith(group.hosts, host);
            return host;
        }

        private static bool GNIsLocal(ProtoHostSettingsType settings, List<string> addresses)
        {
            string name = Dns.GetHostName();
            if (String.Equals(settings.name, name, StringComparison.OrdinalIgnoreCase)
                || String.Equals(settings.name, name.Split('.')[0], StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return settings.ipAddresses != null && Array.Exists(settings.ipAddresses, a => addresses.Contains(a.ip));
        }

        /// <summary>
        /// This machine's IPv4 addresses (from its name and its interfaces), loopback left out.
        /// </summary>
        private static List<string> GNLocalAddresses()
        {
            List<System.Net.IPAddress> addresses = new List<System.Net.IPAddress>();
            try
            {
                addresses.AddRange(Dns.GetHostAddresses(Dns.GetHostName()));
            }
            catch (SocketException)
            {
            }
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation unicast in nic.GetIPProperties().UnicastAddresses)
                {
                    addresses.Add(unicast.Address);
                }
            }
            List<string> result = new List<string>();
            foreach (System.Net.IPAddress address in addresses)
            {
                if (address.AddressFamily == AddressFamily.InterNetwork && !System.Net.IPAddress.IsLoopback(address)
                    && !result.Contains(address.ToString()))
                {
                    result.Add(address.ToString());
                }
            }
            return result;
        }

        private static List<DriveInfo> GNLocalDrives()
        {
            return new List<DriveInfo>(DriveInfo.GetDrives()).FindAll(d => d.DriveType == DriveType.Fixed && d.IsReady);
        }

        private static void GNReadInfo(ProtoHostType host)
        {
            host.platform = Environment.OSVersion.VersionString;
            host.cpu = String.Format("{0} logical processors", Environment.ProcessorCount);
            List<ProtoHostTypeDrive> drives = new List<ProtoHostTypeDrive>();
            foreach (DriveInfo drive in GNLocalDrives())
            {
                drives.Add(new ProtoHostTypeDrive
                {
                    path = drive.Name,
                    name = drive.VolumeLabel,
                    size = drive.TotalSize,
                    sizeSpecified = true,
                    free = drive.TotalFreeSpace,
                    freeSpecified = true
                });
            }
            host.drives = drives.ToArray();
        }

        private static bool GNParseIPv4(string text, out uint value)
        {
            System.Net.IPAddress address;
            value = 0;
            if (!System.Net.IPAddress.TryParse(text, out address) || address.AddressFamily != AddressFamily.InterNetwork)
            {
                return false;
            }
            byte[] bytes = address.GetAddressBytes();
            value = (uint)(bytes[0] << 24 | bytes[1] << 16 | bytes[2] << 8 | bytes[3]);
            return true;
        }

        private static bool GNInRange(string text, uint from, uint to)
        {
            uint value;
            return GNParseIPv4(text, out value) && value >= Math.Min(from, to) && value <= Math.Max(from, to);
        }
    }

    public partial class Session
    {
        /// <summary>
        /// The request id of this console's running host state monitor, or null.
        /// </summary>
        public string HostStateMonitorId { get; set; }
    }
}
