// Stand-in for the management service: the general plugin's service-wide requests (options, password,
// licence, updates, logs, the earlier version's import) and the agent work on one host (install, upgrade, uninstall, restart). See
// ServiceState.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using Norravo.DRANENEX.Shared.Entities;

namespace ManagementService.StandIn
{
    public partial class ServiceState
    {
        /// <summary>
        /// The service-wide options as the console last sent them, one object whose parts each Edit
        /// request replaces: network options (communication, networkScan, updates, connection),
        /// remote installation options (installers, credentials) and AD options (adLdapPaths).
        /// </summary>
        private readonly ProtoSettingsType options = new ProtoSettingsType(new Settings());

        /// <summary>
        /// The stand-in's own recent log: what the requests of this file did; agent work names its host.
        /// </summary>
        private readonly List<LogLine> log = new List<LogLine>();

        private static string ServiceVersion
        {
            get { return typeof(ServiceState).Assembly.GetName().Version.ToString(); }
        }

        private void RegisterGeneralOptions()
        {
            Handlers[RequestAction.RetrieveNetworkOptions] = RetrieveOptions;
            Handlers[RequestAction.RetrieveRemoteInstallationOptions] = RetrieveOptions;
            Handlers[RequestAction.RetrieveADOptions] = RetrieveOptions;
            Handlers[RequestAction.EditNetworkOptions] = EditNetworkOptions;
            Handlers[RequestAction.EditRemoteInstallationOptions] = EditRemoteInstallationOptions;
            Handlers[RequestAction.EditADOptions] = EditADOptions;
            Handlers[RequestAction.ChangeApplicationPassword] = ChangeApplicationPassword;
            Handlers[RequestAction.RetrieveLicenseInfo] = RetrieveLicenseInfo;
            Handlers[RequestAction.RetrieveACInfo] = RetrieveACInfo;
            Handlers[RequestAction.Activate] = RefuseByLicenceServer;
            Handlers[RequestAction.CheckDRANENEX1ImportAvailable] = CheckDRANENEX1ImportAvailable;
            Handlers[RequestAction.ImportFromDRANENEX1] = ImportFromDRANENEX1;
            Handlers[RequestAction.CheckUpdates] = CheckUpdates;
            Handlers[RequestAction.Update] = RefuseByLicenceServer;
            Handlers[RequestAction.RetrieveLogsAndDumps] = RetrieveLogs;
            Handlers[RequestAction.RetrieveUCLogsAndDumps] = RetrieveLogs;
            Handlers[RequestAction.RetrieveSCTLogs] = RetrieveLogs;
            Handlers[RequestAction.RetrieveCurrentLog] = RetrieveLogs;
            Handlers[RequestAction.RetrieveConfigSummary] = RetrieveConfigSummary;
            Handlers[RequestAction.GetServiceHostName] = GetServiceHostName;
            Handlers[RequestAction.GetADTree] = GetADTree;
            Handlers[RequestAction.GetADServerPath] = GetADServerPath;
            Handlers[RequestAction.CreateNetworkProfile] = CreateNetworkProfile;
            Handlers[RequestAction.CreatePairedInstaller] = CreatePairedInstaller;
            Handlers[RequestAction.ValidateHostCredentials] = ValidateHostCredentials;
            Handlers[RequestAction.ViewHostUCLog] = ViewHostUCLog;
            Handlers[RequestAction.InstallClientOnHost] = InstallClientOnHost;
            Handlers[RequestAction.UpgradeClientOnHost] = UpgradeClientOnHost;
            Handlers[RequestAction.UninstallClientFromHost] = UninstallClientFromHost;
            Handlers[RequestAction.RestartHostAgentService] = RestartHostAgentService;
            Handlers[RequestAction.EraseHostMachineID] = EraseHostMachineID;
            Handlers[RequestAction.CrashAgent] = CrashAgent;
            Handlers[RequestAction.CrashService] = CrashService;
        }

        // Options. Each client-side Update*Options reads only its own part of the settings.

        private void RetrieveOptions(Call call)
        {
            call.Reply(new ProtoResponseType { settings = options });
        }

        private void EditNetworkOptions(Call call)
        {
            ProtoSettingsType settings = call.Request.settings;
            if (settings == null || settings.communication == null || settings.networkScan == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            options.communication = settings.communication;
            options.networkScan = settings.networkScan;
            options.updates = settings.updates;
            options.connection = settings.connection;
            Log(null, "Network options saved");
            call.Reply(ErrorCode.NoError);
        }

        private void EditRemoteInstallationOptions(Call call)
        {
            if (call.Request.settings == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            options.installers = call.Request.settings.installers;
            options.credentials = call.Request.settings.credentials;
            Log(null, "Remote installation options saved");
            call.Reply(ErrorCode.NoError);
        }

        /// <summary>
        /// A path is refused when it is blank or names credentials the remote installation options
        /// do not hold; the refused paths go back in the response's settings and nothing is saved.
        /// </summary>
        private void EditADOptions(Call call)
        {
            ProtoADLdapPathType[] paths = call.Request.settings != null && call.Request.settings.adLdapPaths != null
                ? call.Request.settings.adLdapPaths : new ProtoADLdapPathType[0];
            ProtoADLdapPathType[] refused = paths.Where(p => string.IsNullOrWhiteSpace(p.path)
                || (!string.IsNullOrEmpty(p.credentialsId) && FindCredential(p.credentialsId) == null)).ToArray();
            if (refused.Length > 0)
            {
                call.Reply(new ProtoResponseType { errorCode = (int)ErrorCode.Unknown, settings = new ProtoSettingsType { adLdapPaths = refused } });
                return;
            }
            options.adLdapPaths = paths;
            Log(null, "Active Directory options saved");
            call.Reply(ErrorCode.NoError);
        }

        private ProtoSettingsTypeCredential FindCredential(string id)
        {
            return options.credentials == null || id == null ? null : options.credentials.FirstOrDefault(c => c.id == id);
        }

        /// <summary>
        /// The password is the one the configuration tool keeps in the database.
        /// </summary>
        private void ChangeApplicationPassword(Call call)
        {
            ProtoPasswordChangeType change = call.Request.newApplicationPassword;
            bool valid = change != null && Database.CheckPassword(change.oldPassword)
                && !string.IsNullOrEmpty(change.newPassword) && change.newPassword == change.newPasswordConfirm;
            if (valid)
            {
                Database.SetPassword(change.newPassword);
            }
            Log(null, valid ? "Application password changed" : "Application password change refused");
            call.Reply(valid ? ErrorCode.NoError : ErrorCode.Unknown);
        }

        // The licence server, which always refuses: an empty licence (no key, no features) makes
        // the console's own checks see "not activated" and nothing licensed.

        private void RetrieveLicenseInfo(Call call)
        {
            call.Reply(new ProtoResponseType { license = new ProtoLicenseType() });
        }

        private void RetrieveACInfo(Call call)
        {
            call.Reply(new ProtoResponseType { server = new ProtoResponseTypeServer { version = ServiceVersion } });
        }

        /// <summary>
        /// Activate and Update: the licence server refuses, with its message.
        /// </summary>
        private void RefuseByLicenceServer(Call call)
        {
            string message = "The licence server refused the request (" + call.Action + "): no licence.";
            Log(null, message);
            call.Started();
            call.Reply(new ProtoResponseType { errorCode = (int)ErrorCode.LicenseServerSendsMessage, textMessage = message });
        }

        /// <summary>
        /// Nothing newer than what runs: the update list is empty.
        /// </summary>
        private void CheckUpdates(Call call)
        {
            call.Started();
            call.Reply(new ProtoResponseType { updateInfo = new ProtoUpdateInfoTypeUpdateFile[0] });
        }

        // The earlier version's data: the file DRANENEX1.txt in the service folder, which stands in
        // for it. Lines starting with # say what it is; its line "PasswordHash=..." holds the MD5 hash
        // of the earlier version's password, as Users.PasswordHash holds one; every other line is a
        // group with its hosts, "Office=PC-01,PC-02". It can be imported while the file is there and
        // has not been imported yet.

        private const string DRANENEX1File = "DRANENEX1.txt";
        private const string DRANENEX1PasswordHash = "PasswordHash=";

        private bool dranenex1Imported;

        /// <summary>
        /// The lines of the earlier version's data; null when there is nothing to import.
        /// </summary>
        private string[] DRANENEX1Lines()
        {
            string path = System.IO.Path.Combine(Database.Folder, DRANENEX1File);
            return dranenex1Imported || !System.IO.File.Exists(path) ? null
                : System.IO.File.ReadAllLines(path).Select(l => l.Trim()).Where(l => !l.StartsWith("#") && l.Contains("=")).ToArray();
        }

        private void CheckDRANENEX1ImportAvailable(Call call)
        {
            call.Started();
            call.Reply(DRANENEX1Lines() != null ? ErrorCode.NoError : ErrorCode.EmptyDataSetReturned);
        }

        /// <summary>
        /// With the earlier version's password, its groups and hosts join the network; another
        /// password is refused as a login is, and nothing is added.
        /// </summary>
        private void ImportFromDRANENEX1(Call call)
        {
            call.Started();
            string[] lines = DRANENEX1Lines();
            if (lines == null)
            {
                call.Reply(ErrorCode.EmptyDataSetReturned);
                return;
            }
            string hash = lines.Where(l => l.StartsWith(DRANENEX1PasswordHash)).Select(l => l.Substring(DRANENEX1PasswordHash.Length)).FirstOrDefault();
            string password = call.Request.loginInfo != null ? call.Request.loginInfo.password : null;
            if (hash == null || password == null || !string.Equals(ServiceDatabase.Hash(password), hash, StringComparison.OrdinalIgnoreCase))
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            foreach (string line in lines.Where(l => !l.StartsWith(DRANENEX1PasswordHash)))
            {
                int at = line.IndexOf('=');
                ProtoGroupType group = GNNewGroup(new ProtoGroupSettingsType { name = line.Substring(0, at).Trim(), type = ProtoGroupSettingsTypeType.regular });
                foreach (string name in line.Substring(at + 1).Split(',').Select(n => n.Trim()).Where(n => n.Length > 0))
                {
                    ProtoHostType host = new ProtoHostType { settings = new ProtoHostSettingsType { guid = Guid.NewGuid().ToString(), name = name }, state = ProtoHostStateType.offline };
                    host.state = GNCurrentState(host);
                    group.hosts = GNWith(group.hosts, host);
                }
                Groups.Add(group);
            }
            dranenex1Imported = true;
            call.Reply(ErrorCode.NoError);
        }

        // Logs and the summary, from the stand-in's own log and the state.

        /// <summary>
        /// The current log is the whole log; the service's logs are its lines in the time span, the
        /// agents' logs the agent lines among them. The configuration tool's logs are none of the
        /// stand-in's, so that file is empty.
        /// </summary>
        private void RetrieveLogs(Call call)
        {
            ProtoTimeSpanType span = call.Request.timeSpan;
            IEnumerable<LogLine> lines = log.Where(l => span == null || (l.Time >= span.start && (!span.endSpecified || l.Time <= span.end)));
            if (call.Action == RequestAction.RetrieveUCLogsAndDumps)
            {
                lines = lines.Where(l => l.Host != null);
            }
            else if (call.Action == RequestAction.RetrieveSCTLogs)
            {
                lines = Enumerable.Empty<LogLine>();
            }
            call.Started();
            call.Reply(new ProtoResponseType { file = TextFile(call.Action + ".log", Text(lines)) });
        }

        private void RetrieveConfigSummary(Call call)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("Service: " + Dns.GetHostName() + ", version " + ServiceVersion + ", TCP port " + Database.Port);
            text.AppendLine("Groups: " + AllGroups().Count());
            text.AppendLine("Hosts: " + AllHosts().Count() + ", with this service's agent: " + AllHosts().Count(h => HasAgent(h.Key)));
            text.AppendLine("Installers: " + Count(options.installers) + ", credentials: " + Count(options.credentials) + ", LDAP paths: " + Count(options.adLdapPaths));
            call.Started();
            call.Reply(new ProtoResponseType { file = TextFile("ConfigSummary.txt", text.ToString()) });
        }

        // This machine and its directory.

        private void GetServiceHostName(Call call)
        {
            call.Reply(new ProtoResponseType { hostSettings = new ProtoHostSettingsType { name = Dns.GetHostName() } });
        }

        /// <summary>
        /// The AD server is this machine's domain; without one there is none.
        /// </summary>
        private void GetADServerPath(Call call)
        {
            string domain = IPGlobalProperties.GetIPGlobalProperties().DomainName;
            if (string.IsNullOrEmpty(domain) || domain == "(none)")
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            call.Reply(new ProtoResponseType { hostSettings = new ProtoHostSettingsType { name = domain } });
        }

        /// <summary>
        /// The nodes right below the requested path among the LDAP paths the state knows (the AD
        /// options and the AD groups); each node's own children come with a request for its path.
        /// </summary>
        private void GetADTree(Call call)
        {
            ProtoADLdapPathType[] requested = call.Request.settings != null ? call.Request.settings.adLdapPaths : null;
            string[] parent = Rdns(requested != null && requested.Length > 0 ? requested[0].path : null);
            IEnumerable<string> known = (options.adLdapPaths ?? new ProtoADLdapPathType[0]).Select(p => p.path)
                .Concat(AllGroups().Where(g => g.Key.settings != null).Select(g => g.Key.settings.ldapPath));
            List<ProtoADTreeNode> nodes = new List<ProtoADTreeNode>();
            foreach (string path in known)
            {
                string[] rdns = Rdns(path);
                int child = rdns.Length - parent.Length - 1;
                if (child >= 0 && rdns.Skip(child + 1).SequenceEqual(parent, StringComparer.OrdinalIgnoreCase)
                    && !nodes.Any(n => string.Equals(n.name, rdns[child], StringComparison.OrdinalIgnoreCase)))
                {
                    nodes.Add(new ProtoADTreeNode { name = rdns[child], type = NodeType(rdns[child]) });
                }
            }
            call.Reply(new ProtoResponseType { adTree = new ProtoADTree { adnodes = nodes.ToArray() } });
        }

        private static string[] Rdns(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return new string[0];
            }
            return path.Substring(path.LastIndexOf('/') + 1).Split(',').Select(r => r.Trim()).Where(r => r.Length > 0).ToArray();
        }

        private static ProtoADTreeNodeType NodeType(string rdn)
        {
            if (rdn.StartsWith("DC=", StringComparison.OrdinalIgnoreCase))
            {
                return ProtoADTreeNodeType.dc;
            }
            return rdn.StartsWith("OU=", StringComparison.OrdinalIgnoreCase) ? ProtoADTreeNodeType.ou : ProtoADTreeNodeType.cn;
        }

        /// <summary>
        /// What the console asks for, run from this machine: its interfaces (ipconfig), and a ping
        /// and a route (tracert) to each host of the state.
        /// </summary>
        private void CreateNetworkProfile(Call call)
        {
            ProtoNetworkProfileOptionsType profile = call.Request.networkProfileInfo ?? new ProtoNetworkProfileOptionsType();
            StringBuilder text = new StringBuilder();
            if (profile.doIpconfig)
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    text.AppendLine("ipconfig " + nic.Name + " (" + nic.OperationalStatus + "): "
                        + string.Join(", ", nic.GetIPProperties().UnicastAddresses.Select(a => a.Address.ToString())));
                }
            }
            foreach (KeyValuePair<ProtoHostType, ProtoGroupType> host in AllHosts())
            {
                string target = host.Key.settings.name;
                bool reached;
                if (profile.doPing)
                {
                    text.AppendLine("ping " + target + ": " + Probe(target, 128, out reached));
                }
                reached = !profile.doTracert;
                for (int ttl = 1; ttl <= 8 && !reached; ttl++)
                {
                    text.AppendLine("tracert " + target + " hop " + ttl + ": " + Probe(target, ttl, out reached));
                }
            }
            call.Started();
            call.Reply(new ProtoResponseType { file = TextFile("NetworkProfile.txt", text.ToString()) });
        }

        private static string Probe(string target, int ttl, out bool reached)
        {
            reached = true;
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply reply = ping.Send(target, 500, new byte[32], new PingOptions(ttl, true));
                    reached = reply.Status == IPStatus.Success;
                    return reply.Status + (reply.Address != null ? " from " + reply.Address : "");
                }
            }
            catch (Exception ex)
            {
                return ex.GetBaseException().Message;
            }
        }

        /// <summary>
        /// An installer paired with this service: the named installer's settings and where the
        /// agent finds the service.
        /// </summary>
        private void CreatePairedInstaller(Call call)
        {
            ProtoSettingsType settings = call.Request.settings;
            if (settings == null || settings.installers == null || settings.installers.Length == 0 || string.IsNullOrEmpty(settings.installers[0].name))
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            string name = settings.installers[0].name;
            ProtoSettingsTypeInstaller stored = options.installers == null ? null : options.installers.FirstOrDefault(i => i.name == name);
            string text = "Service=" + Dns.GetHostName() + Environment.NewLine + "Port=" + Database.Port + Environment.NewLine
                + "Version=" + (stored != null && stored.version != null ? stored.version : AgentVersion()) + Environment.NewLine;
            Log(null, "Paired installer " + name + " created");
            call.Started();
            call.Reply(new ProtoResponseType { file = TextFile(name, text) });
        }

        /// <summary>
        /// The credentials the host would use (its own, or its group's default ones from the remote
        /// installation options) are valid when they name a user.
        /// </summary>
        private void ValidateHostCredentials(Call call)
        {
            ProtoHostSettingsType settings = call.Request.hostSettings;
            string user;
            if (settings != null && settings.credentialsModeSpecified && settings.credentialsMode == ProtoCredentialsModeType.inherit)
            {
                ProtoGroupType group = call.Request.groupSettings != null ? FindGroup(call.Request.groupSettings.guid) : null;
                ProtoSettingsTypeCredential credential = group != null ? FindCredential(group.settings.defaultCredentialsId) : null;
                if (credential == null && options.credentials != null)
                {
                    credential = options.credentials.FirstOrDefault(c => c.isDefault);
                }
                user = credential != null ? credential.username : null;
            }
            else
            {
                user = call.Request.loginInfo != null ? call.Request.loginInfo.username : null;
            }
            call.Started();
            call.Reply(string.IsNullOrWhiteSpace(user) ? ErrorCode.Unknown : ErrorCode.NoError);
        }

        // Agent work on one host. It ends at once: OperationStarted, one notification per step (the
        // UC* statuses the plugin gives to the host's installation state), then the response. The
        // host's state decides where it fails; when it does not, the host's agent state changes.

        private void InstallClientOnHost(Call call)
        {
            ProtoHostType host = RequestedHost(call);
            if (host == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            bool done = AgentSteps(call, Reachable(host) ? NotificationStatus.Unknown : NotificationStatus.UCConnectingToHost,
                NotificationStatus.UCConnectingToHost, NotificationStatus.UCLoggingToHost, NotificationStatus.UCCopyingUCService,
                NotificationStatus.UCInstallingUCService, NotificationStatus.UCStartingUCService);
            if (done)
            {
                host.state = ProtoHostStateType.onlineForThisDranenex;
                host.ucVer = AgentVersion();
            }
            EndAgentWork(call, host, done);
        }

        private void UpgradeClientOnHost(Call call)
        {
            ProtoHostType host = RequestedHost(call);
            if (host == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            bool done = AgentSteps(call, !Reachable(host) ? NotificationStatus.UCConnectingToHost
                : !HasAgent(host) ? NotificationStatus.UCLookingForPreviousClientVersion : NotificationStatus.Unknown,
                NotificationStatus.UCConnectingToHost, NotificationStatus.UCLoggingToHost, NotificationStatus.UCLookingForPreviousClientVersion,
                NotificationStatus.UCStoppingUCService, NotificationStatus.UCCopyingUCService, NotificationStatus.UCStartingUCService);
            if (done)
            {
                host.state = ProtoHostStateType.onlineForThisDranenex;
                host.ucVer = AgentVersion();
            }
            EndAgentWork(call, host, done);
        }

        private void UninstallClientFromHost(Call call)
        {
            ProtoHostType host = RequestedHost(call);
            if (host == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            bool done = AgentSteps(call, !Reachable(host) ? NotificationStatus.UCConnectingToHost
                : host.state == ProtoHostStateType.onlineNotInstalled ? NotificationStatus.UCStoppingUCService : NotificationStatus.Unknown,
                NotificationStatus.UCConnectingToHost, NotificationStatus.UCLoggingToHost, NotificationStatus.UCStoppingUCService,
                NotificationStatus.UCDeletingUCService);
            if (done)
            {
                host.state = ProtoHostStateType.onlineNotInstalled;
                host.ucVer = null;
            }
            EndAgentWork(call, host, done);
        }

        private void RestartHostAgentService(Call call)
        {
            ProtoHostType host = RequestedHost(call);
            if (host == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            bool done = AgentSteps(call, !Reachable(host) ? NotificationStatus.UCConnectingToHost
                : !HasAgent(host) ? NotificationStatus.UCStoppingUCService : NotificationStatus.Unknown,
                NotificationStatus.UCConnectingToHost, NotificationStatus.UCStoppingUCService, NotificationStatus.UCStartingUCService);
            EndAgentWork(call, host, done);
        }

        private void ViewHostUCLog(Call call)
        {
            ProtoHostType host = RequestedHost(call);
            if (host == null || !HasAgent(host))
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            call.Started();
            call.Reply(new ProtoResponseType { file = TextFile(host.settings.name + ".log", Text(log.Where(l => l.Host == host))) });
        }

        /// <summary>
        /// The host's agent no longer has to match a recorded machine ID.
        /// </summary>
        private void EraseHostMachineID(Call call)
        {
            ProtoHostType host = RequestedHost(call);
            if (host != null && host.state == ProtoHostStateType.machineIDNotMet)
            {
                GNSetState(host, ProtoHostStateType.onlineForThisDranenex);
            }
            if (host != null)
            {
                Log(host, "Machine ID erased");
            }
            call.Reply(host != null ? ErrorCode.NoError : ErrorCode.Unknown);
        }

        private void CrashAgent(Call call)
        {
            ProtoHostType host = RequestedHost(call);
            if (host != null)
            {
                Log(host, "Agent crash requested");
            }
            call.Reply(host != null && HasAgent(host) ? ErrorCode.NoError : ErrorCode.Unknown);
        }

        /// <summary>
        /// The stand-in logs the request and keeps serving, so its clients stay connected.
        /// </summary>
        private void CrashService(Call call)
        {
            Log(null, "Service crash requested");
            call.Reply(ErrorCode.NoError);
        }

        private ProtoHostType RequestedHost(Call call)
        {
            return call.Request.hostSettings != null ? FindHost(call.Request.hostSettings.guid) : null;
        }

        private static bool Reachable(ProtoHostType host)
        {
            return host.state != ProtoHostStateType.offline && host.state != ProtoHostStateType.unknown
                && host.state != ProtoHostStateType.nonWindowsHost;
        }

        private static bool HasAgent(ProtoHostType host)
        {
            return host.state == ProtoHostStateType.onlineForThisDranenex || host.state == ProtoHostStateType.updateRequired;
        }

        /// <summary>
        /// The default installer's version from the remote installation options, else the service's.
        /// </summary>
        private string AgentVersion()
        {
            ProtoSettingsTypeInstaller installer = options.installers == null ? null : options.installers.FirstOrDefault(i => i.isDefault && i.version != null);
            return installer != null ? installer.version : ServiceVersion;
        }

        /// <summary>
        /// OperationStarted, then each step as complete up to failAt, which is sent as failed.
        /// Returns whether every step completed.
        /// </summary>
        private static bool AgentSteps(Call call, NotificationStatus failAt, params NotificationStatus[] steps)
        {
            call.Started();
            for (int i = 0; i < steps.Length; i++)
            {
                bool failed = steps[i] == failAt;
                call.Notify(new ProtoNotificationType
                {
                    operationProgress = 100f * (i + 1) / steps.Length,
                    operationStatus = new ProtoOperationStatusType { statusId = (int)steps[i], statusValue = new[] { failed ? "failed" : "complete" } }
                });
                if (failed)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Consoles whose state monitor runs hear of the host's new agent state before the response.
        /// </summary>
        private void EndAgentWork(Call call, ProtoHostType host, bool done)
        {
            Log(host, call.Action + (done ? " done" : " failed") + ", agent state " + host.state);
            if (done)
            {
                GNNotifyMonitors(host);
            }
            call.Reply(done ? ErrorCode.NoError : ErrorCode.Unknown);
        }

        // Small helpers.

        private class LogLine
        {
            public DateTime Time;
            public ProtoHostType Host;
            public string Text;
        }

        /// <summary>
        /// Keeps the recent lines only.
        /// </summary>
        private void Log(ProtoHostType host, string text)
        {
            if (log.Count >= 1000)
            {
                log.RemoveAt(0);
            }
            log.Add(new LogLine { Time = DateTime.Now, Host = host, Text = host != null ? host.settings.name + ": " + text : text });
        }

        private static string Text(IEnumerable<LogLine> lines)
        {
            StringBuilder text = new StringBuilder();
            foreach (LogLine line in lines)
            {
                text.AppendLine(line.Time.ToString("yyyy-MM-dd HH:mm:ss") + " " + line.Text);
            }
            return text.ToString();
        }

        /// <summary>
        /// The library's File reads the data as the Base64 text of the content.
        /// </summary>
        private static ProtoFileType TextFile(string name, string text)
        {
            return new ProtoFileType { name = name, data = Encoding.ASCII.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes(text))) };
        }

        private static int Count(Array items)
        {
            return items == null ? 0 : items.Length;
        }
    }
}
