/*
 * Starts the console through Program.Start and MainForm inside ConsoleWindow, then drives it as a
 * user would. ConsoleWindow.Connect opens the add-connection dialog from the tree's administrator
 * menu; the tests select nodes and run the tree's private menu handlers, while MessageBoxes fills
 * each dialog and counts or answers message boxes. Results are checked on both sides: in
 * Program.Model and the tree's texts, and in the service's State, read under State.Sync. Count
 * wraps a request handler to count its calls, and WaitFor and Pump keep the message loop running
 * until asynchronous updates show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ServiceState = ManagementService.StandIn.ServiceState;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Tests.Service;
using Program = Norravo.DRANENEX.Windows.Program;
using Norravo.DRANENEX.Windows.UI.Controls;
using Norravo.DRANENEX.Windows.UI.Forms;
using Xunit;

namespace Norravo.DRANENEX.Tests.Console
{
    /// <summary>
    /// The console as its Program starts it (the plugins registered, the model read from the
    /// settings, the main window with its network tree) against the stand-in service, driven through
    /// the tree's menu handlers and dialogs as a user's clicks drive them.
    /// </summary>
    [Collection("Console")]
    public class ConsoleStartTests
    {
        [Fact]
        public void ConnectionAddedInItsDialogLogsInShowsTheNetworkAndIsKept()
        {
            using (StandInService service = new StandInService())
            using (ConsoleWindow console = new ConsoleWindow())
            {
                service.AddGroup();
                // The licence server refuses: the one message after the login says the network is
                // not activated.
                Assert.Equal(1, console.Connect(service, StandInService.Password));
                // IsLoggedIn confirms that the one message did not come from a failed login.
                Assert.True(console.Service.IsLoggedIn);
                console.WaitFor("PC-01");
                // Subset allows other nodes; these are the connection's name, AddGroup's group and
                // its host.
                Assert.Subset(new HashSet<string>(console.Texts()), new HashSet<string> { "Stand-in", "Office", "PC-01" });

                // The next start reads the connection back from the settings.
                Program.Start();
                // Single also proves the settings hold no other connection, since ConsoleWindow
                // deleted the older ones before this test connected.
                IGeneralACService kept = Assert.Single(Program.Model.ACServices);
                Assert.Equal("Stand-in", kept.Name);
                Assert.Equal(service.Port, kept.ConnectionProperties.Port);
            }
        }

        [Fact]
        public void EarlierVersionsDataIsImportedThroughTheWizardAtTheFirstConnection()
        {
            using (StandInService service = new StandInService())
            using (ConsoleWindow console = new ConsoleWindow())
            {
                // A DRANENEX1.txt in the service's database folder, holding a password hash and
                // groups of hosts, is what the test expects to bring up the import wizard at the
                // first connection.
                System.IO.File.WriteAllLines(System.IO.Path.Combine(service.State.Database.Folder, "DRANENEX1.txt"), new[]
                {
                    "# The earlier version's data", "PasswordHash=" + ManagementService.StandIn.ServiceDatabase.Hash("Old-Secret-1"), "Office=PC-01,PC-02", "Lab=LAB-01"
                });
                int wizards = 0;
                bool refused = false;
                // The callback sees every form that opens and handles only the wizard: first a
                // wrong password, then the right one, then one more Next to finish.
                MessageBoxes.WhileOpen(f =>
                {
                    ImportFromV1WizardForm wizard = f as ImportFromV1WizardForm;
                    if (wizard == null)
                        return;
                    wizards++;
                    MessageBoxes.Field<Control>(wizard, "txtPassword").Text = "not-the-password";
                    // The refusal shows in a message box, which the connection's wait may close.
                    MessageBoxes.Click(wizard, "btnNext_Click");
                    // The refusal counts only if the private imported flag stays false, the wizard
                    // stays visible and the service still has no groups.
                    refused = !MessageBoxes.Field<bool>(wizard, "imported") && wizard.Visible && GroupNames(service).Length == 0;
                    MessageBoxes.Field<Control>(wizard, "txtPassword").Text = "Old-Secret-1";
                    MessageBoxes.Click(wizard, "btnNext_Click");
                    MessageBoxes.Click(wizard, "btnNext_Click");
                }, () =>
                {
                    // Connect's count is not asserted here, since the wizard and its messages
                    // change how many show.
                    console.Connect(service, StandInService.Password);
                    console.WaitFor("LAB-01");
                });
                // Exactly one wizard, and both groups from the file end up in the service.
                Assert.Equal(1, wizards);
                Assert.True(refused, "another password is refused and the wizard stays");
                Assert.Equal(new[] { "Lab", "Office" }, GroupNames(service).OrderBy(n => n));
                Assert.Subset(new HashSet<string>(console.Texts()), new HashSet<string> { "Office", "Lab", "PC-01", "PC-02", "LAB-01" });
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            using (StandInService service = new StandInService())
            using (ConsoleWindow console = new ConsoleWindow())
            {
                // The one message is the refusal; IsLoggedIn false confirms the login failed.
                Assert.Equal(1, console.Connect(service, "not-the-password"));
                Assert.False(console.Service.IsLoggedIn);
            }
        }

        [Fact]
        public void GroupIsAddedRenamedAndDeletedFromTheTree()
        {
            using (StandInService service = new StandInService())
            using (ConsoleWindow console = new ConsoleWindow())
            {
                console.Connect(service, StandInService.Password);
                // The network node is selected first, as a user's right click would, before its
                // menu handler runs.
                console.Tree.SelectNetwork(console.Id);
                MessageBoxes.WhileOpen(f => MessageBoxes.Fill<NewGroupForm>(f, d => MessageBoxes.Field<Control>(d, "txtName").Text = "Sales"),
                    () => MessageBoxes.Run(console.Tree, "miNetworkAddNewGroup_ItemClick"));
                // The service's groups are checked only after the tree shows Sales, so the add has
                // completed.
                console.WaitFor("Sales");
                Assert.Equal(new[] { "Sales" }, GroupNames(service));

                console.Tree.SelectGroup(console.Id, console.Group("Sales"));
                // The rename goes through GroupPropertiesForm, and the service's group list is
                // checked right after, without a wait.
                MessageBoxes.WhileOpen(f => MessageBoxes.Fill<GroupPropertiesForm>(f, d => MessageBoxes.Field<Control>(d, "txtName").Text = "Marketing"),
                    () => MessageBoxes.Run(console.Tree, "miGroupProperties_ItemClick"));
                Assert.Equal(new[] { "Marketing" }, GroupNames(service));

                // AnswerYes confirms the deletion, and Pump waits for the console's group list to
                // empty before the service is checked.
                MessageBoxes.WhileOpen(MessageBoxes.AnswerYes, () =>
                {
                    MessageBoxes.Run(console.Tree, "miGroupDelete_ItemClick");
                    MessageBoxes.Pump(() => console.Service.Network.Groups.Length == 0);
                });
                Assert.Empty(GroupNames(service));
            }
        }

        [Fact]
        public void EmptyGroupNameIsRefused()
        {
            using (NewGroupForm form = new NewGroupForm())
            {
                // With both arguments null, the test relies on a blank name being refused before
                // either is used.
                form.Initialize((IGeneralNetwork)null, null);
                form.Show();
                // Two spaces: a name of only whitespace is expected to count as empty.
                MessageBoxes.Field<Control>(form, "txtName").Text = "  ";
                Assert.Equal(1, MessageBoxes.Click(form, "btnOk_Click"));
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void HostIsAddedMovedRefreshedAndDeleted()
        {
            using (StandInService service = new StandInService())
            using (ConsoleWindow console = new ConsoleWindow())
            {
                service.AddGroup();
                // A second, empty group named Sales is added straight into the service state under
                // its lock, giving the moved host a target.
                ProtoGroupType sales = new ProtoGroupType { settings = new ProtoGroupSettingsType { guid = Guid.NewGuid().ToString(), name = "Sales" }, hosts = new ProtoHostType[0] };
                lock (service.State.Sync) { service.State.Groups.Add(sales); }
                // Counting starts before the connect, so any refresh the connect sent would also
                // be counted; exactly one is expected, from the menu.
                Func<int> refreshes = Count(service, RequestAction.ForceRefreshHostState);
                console.Connect(service, StandInService.Password);
                console.WaitFor("PC-01");

                console.Tree.SelectGroup(console.Id, console.Group("Office"));
                // The name and endpoint are typed and the form's add button clicked before Fill
                // finishes the dialog.
                MessageBoxes.WhileOpen(f => MessageBoxes.Fill<HostPropertiesForm>(f, d =>
                {
                    MessageBoxes.Field<Control>(d, "txtHostName").Text = "PC-02";
                    MessageBoxes.Field<Control>(d, "txtEndpoint").Text = "pc-02.example.org";
                    MessageBoxes.Click(d, "btnAddHostName_Click");
                }), () => MessageBoxes.Run(console.Tree, "miGroupAddNewHost_ItemClick"));
                console.WaitFor("PC-02");
                // HostNames sorts, so this order is alphabetical, not the order of adding.
                Assert.Equal(new[] { "PC-01", "PC-02" }, HostNames(service, "Office"));

                IGeneralHost added = console.Host("PC-02");
                // The move goes through the tree's method; Pump waits until the console's Sales
                // group holds the host before the service is checked.
                console.Tree.MoveHostToGroup(added, console.Group("Sales"));
                MessageBoxes.Pump(() => console.Group("Sales").Hosts.Length == 1);
                Assert.Equal(new[] { "PC-02" }, HostNames(service, "Sales"));

                // The refresh acts on the selected host, which is selected by its Guid.
                console.Tree.SelectHost(console.Id, added.Settings.Guid);
                MessageBoxes.Run(console.Tree, "miHostRefresh_ItemClick");
                // The wait and the check both expect exactly one refresh request.
                MessageBoxes.Pump(() => refreshes() == 1);
                Assert.Equal(1, refreshes());

                // AnswerYes confirms the delete; Host returns null once the console no longer has
                // PC-02, which ends the wait.
                MessageBoxes.WhileOpen(MessageBoxes.AnswerYes, () =>
                {
                    MessageBoxes.Run(console.Tree, "miHostDelete_ItemClick");
                    MessageBoxes.Pump(() => console.Host("PC-02") == null);
                });
                Assert.Empty(HostNames(service, "Sales"));
            }
        }

        [Fact]
        public void ScanAndAuditEndWithTheServicesOutcome()
        {
            using (StandInService service = new StandInService())
            using (ConsoleWindow console = new ConsoleWindow())
            {
                service.AddGroup();
                console.Connect(service, StandInService.Password);
                console.Tree.SelectNetwork(console.Id);
                // The stand-in's network scan finds this machine.
                MessageBoxes.WhileOpen(MessageBoxes.AnswerYes, () =>
                {
                    MessageBoxes.Run(console.Tree, "miScanHosts_ItemClick");
                    // Two hosts: AddGroup's PC-01 and the machine the scan finds.
                    MessageBoxes.Pump(() => console.Service.Network.AllHosts.Length == 2);
                });
                Assert.Equal(2, console.Service.Network.AllHosts.Length);

                // The audit is answered Yes, then checked in the service rather than the console.
                MessageBoxes.WhileOpen(MessageBoxes.AnswerYes, () => MessageBoxes.Run(console.Tree, "miNetworkPerformAudit_ItemClick"));
                // Read under the state's lock; each entry's Key is a host record, and every one
                // must have an audit.
                Func<bool> audited = () => { lock (service.State.Sync) { return service.State.AllHosts().All(h => h.Key.audit != null); } };
                MessageBoxes.Pump(audited);
                Assert.True(audited(), "every host of the network has its audit");
            }
        }

        [Fact]
        public void AgentInstallAndRestartAreAnswered()
        {
            using (StandInService service = new StandInService())
            using (ConsoleWindow console = new ConsoleWindow())
            {
                ProtoGroupType office = service.AddGroup();
                // The host starts online without the agent, so installing it applies; afterwards
                // the service must hold onlineForThisDranenex.
                office.hosts[0].state = ProtoHostStateType.onlineNotInstalled;
                Func<int> restarts = Count(service, RequestAction.RestartHostAgentService);
                console.Connect(service, StandInService.Password);
                console.WaitFor("PC-01");
                IGeneralHost host = console.Host("PC-01");

                // When the install form shows, the callback waits for the console's host to turn
                // Online and then closes the form; other forms are left alone.
                MessageBoxes.WhileOpen(f =>
                {
                    if (f is InstallClientForm)
                    {
                        MessageBoxes.Pump(() => host.State == HostState.Online);
                        f.Close();
                    }
                }, () => console.Tree.InstallAgentOnHost(host));
                Assert.Equal(ProtoHostStateType.onlineForThisDranenex, office.hosts[0].state);
                Assert.Equal(HostState.Online, host.State);

                // The restart must show no message and send exactly one RestartHostAgentService
                // request.
                Assert.Equal(0, MessageBoxes.CloseWhile(() => console.Tree.RestartAgentOnHost(host)));
                Assert.Equal(1, restarts());
            }
        }

        [Fact]
        public void LicenceIsRefusedAndActivationKeyIsRefused()
        {
            using (StandInService service = new StandInService())
            using (ConsoleWindow console = new ConsoleWindow())
            {
                service.AddGroup();
                // Counts Activate requests, so the refused key can be shown to have reached the
                // service once.
                Func<int> activations = Count(service, RequestAction.Activate);
                console.Connect(service, StandInService.Password);
                console.WaitFor("PC-01");
                // Either no licence object or an empty key counts as no licence key here.
                Assert.True(console.Service.License == null || string.IsNullOrEmpty(console.Service.License.Key));

                // A clean asked on a service without a licence key offers the activation first.
                console.Tree.SelectHost(console.Id, console.Host("PC-01").Settings.Guid);
                bool stayedOpen = false;
                // The key is entered and OK clicked; the form still visible without an OK result
                // means the refusal kept it open, and the callback then closes it itself.
                MessageBoxes.WhileOpen(f =>
                {
                    if (f is ActivateForm)
                    {
                        MessageBoxes.Field<Control>(f, "txtKey").Text = "AAAA-BBBB-CCCC-DDDD";
                        MessageBoxes.Click(f, "btnOk_Click");
                        stayedOpen = f.Visible && f.DialogResult != DialogResult.OK;
                        f.Close();
                    }
                }, () => MessageBoxes.Click(console.Tree, "miHostCCClean_ItemClick"));
                Assert.True(stayedOpen, "the refused activation leaves its form open");
                Assert.Equal(1, activations());
            }
        }

        [Fact]
        public void ViewsOpenFromTheTreeBehindTheLicenceChecks()
        {
            using (StandInService service = new StandInService())
            using (ConsoleWindow console = new ConsoleWindow())
            {
                service.AddGroup();
                console.Connect(service, StandInService.Password);
                console.WaitFor("PC-01");
                // Waits until the reports tree has loaded, since a report is selected below.
                MessageBoxes.Pump(() => console.Service.Reporting.ReportsTree.AllReports.Length > 0);

                console.Tree.SelectGroup(console.Id, console.Group("Office"));
                // Selecting a group must show the cleaner view in the main form.
                Assert.True(MessageBoxes.Field<CCPluginGroupControl>(console.Form, "cleanerView").Visible);
                // The refused licence holds the cleaner and defrag features back.
                Assert.Equal(1, MessageBoxes.Click(console.Tree, "miGroupCCSettings_ItemClick"));
                Assert.Equal(1, MessageBoxes.Click(console.Tree, "miGroupDFSettings_ItemClick"));

                // Selecting a predefined report switches the main area to the reports view and
                // hides the cleaner view.
                RPPredefinedReport report = console.Service.Reporting.ReportsTree.AllReports.First();
                console.Tree.SelectPredefinedReport(console.Id, report);
                Assert.True(MessageBoxes.Field<ReportsViewControl>(console.Form, "reportsView").Visible);
                Assert.False(MessageBoxes.Field<CCPluginGroupControl>(console.Form, "cleanerView").Visible);
            }
        }

        private static string[] GroupNames(StandInService service)
        {
            // Read under Sync so the service's handlers do not change the list meanwhile.
            lock (service.State.Sync)
            {
                return service.State.Groups.Select(g => g.settings.name).ToArray();
            }
        }

        private static string[] HostNames(StandInService service, string group)
        {
            lock (service.State.Sync)
            {
                return service.State.Groups.Single(g => g.settings.name == group).hosts.Select(h => h.settings.name).OrderBy(n => n).ToArray();
            }
        }

        // Counts the requests of one action that reach the stand-in from now on.
        private static Func<int> Count(StandInService service, RequestAction action)
        {
            // count is captured by both lambdas; Interlocked keeps increments from the service's
            // threads exact, and the returned function reads the current value. The original
            // handler still runs, so the console gets its normal answer. Only requests after the
            // wrap are counted.
            int count = 0;
            ServiceState.Handler handler = service.State.Handlers[action];
            service.State.Handlers[action] = call => { Interlocked.Increment(ref count); handler(call); };
            return () => count;
        }

        /// <summary>
        /// Program's start with its main window shown, without the connections other runs saved.
        /// </summary>
        private sealed class ConsoleWindow : IDisposable
        {
            public readonly MainForm Form;

            public ConsoleWindow()
            {
                // Program.Start reads saved connections from the settings; all are deleted before
                // MainForm is built, so the tree starts with none.
                Program.Start();
                foreach (IGeneralACService saved in Program.Model.ACServices)
                {
                    Program.Model.DeleteACService(saved);
                }
                Form = new MainForm();
                Form.Initialize(Program.Model);
                Form.Show();
                // DoEvents lets the shown window handle its pending messages before the test
                // drives it.
                Application.DoEvents();
            }

            public NetworkTreeControl Tree
            {
                get { return Form.NetworkTree; }
            }

            public IGeneralACService Service
            {
                // Single throws unless exactly one connection exists, so Service, Id, Group and
                // Host work only after one Connect.
                get { return Program.Model.ACServices.Single(); }
            }

            public int Id
            {
                get { return Program.Model.GetId(Service); }
            }

            /// <summary>
            /// Adds the stand-in's connection in its dialog from the administrator node's menu, and
            /// returns how many messages showed until the connect ended with one.
            /// </summary>
            public int Connect(StandInService service, string password)
            {
                // WhileOpen fills ConnectionPropertiesForm while the administrator menu handler
                // runs, and CloseWhile closes and counts the message boxes shown around it.
                return MessageBoxes.CloseWhile(() => MessageBoxes.WhileOpen(f => MessageBoxes.Fill<ConnectionPropertiesForm>(f, d =>
                {
                    MessageBoxes.Field<Control>(d, "txtName").Text = "Stand-in";
                    MessageBoxes.Field<Control>(d, "txtHost").Text = "127.0.0.1";
                    MessageBoxes.Field<Control>(d, "txtPort").Text = service.Port.ToString();
                    MessageBoxes.Field<Control>(d, "txtPassword").Text = password;
                }), () => MessageBoxes.Run(Tree, "miAdministratorAddNetwork_ItemClick")), 1);
            }

            public IGeneralGroup Group(string name)
            {
                // FirstOrDefault gives null when no group has that name.
                return Service.Network.AllGroups.FirstOrDefault(g => g.Settings.Name == name);
            }

            public IGeneralHost Host(string name)
            {
                // Null when no host has that name, which the delete test waits for.
                return Service.Network.AllHosts.FirstOrDefault(h => h.Settings.Name == name);
            }

            /// <summary>
            /// Waits until the tree shows a node of that name.
            /// </summary>
            public void WaitFor(string name)
            {
                // Texts walks the whole tree again on every check.
                MessageBoxes.Pump(() => Texts().Contains(name));
            }

            public string[] Texts()
            {
                TreeListColumn column = MessageBoxes.Field<TreeListColumn>(Tree, "colMain");
                List<string> texts = new List<string>();
                // Walks the tree depth-first with an explicit stack, so the order is not the
                // tree's and callers compare with Contains or Subset; a node whose value is not a
                // string adds null.
                Stack<TreeListNode> pending = new Stack<TreeListNode>(MessageBoxes.Field<TreeList>(Tree, "tvMain").Nodes.Cast<TreeListNode>());
                while (pending.Count > 0)
                {
                    TreeListNode node = pending.Pop();
                    texts.Add(node.GetValue(column) as string);
                    foreach (TreeListNode child in node.Nodes)
                    {
                        pending.Push(child);
                    }
                }
                return texts.ToArray();
            }

            public void Dispose()
            {
                // Disconnects only when exactly one connection exists, which is when the test got
                // as far as Connect; Id needs that single service.
                if (Program.Model.ACServicesCount == 1)
                {
                    Tree.SelectNetwork(Id);
                    Tree.DisconnectAcService();
                }
                // Cleanup runs before Close and Dispose.
                Form.Cleanup();
                Form.Close();
                Form.Dispose();
            }
        }
    }
}
