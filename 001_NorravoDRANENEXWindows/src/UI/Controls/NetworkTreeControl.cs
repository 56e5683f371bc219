/*
 * Hosts a DevExpress tree that shows the model's connection services, networks, groups, hosts and
 * report items, and offers public commands that act on the selected node. The constructor prepares
 * brushes, strings and the image list, but Initialize must run before any command, because it
 * fetches the plugins and the worker pool and builds the root node from the model; Cleanup undoes
 * its culture subscription. Most commands find their target through CurrentAcService,
 * GetSelectedNetwork or GetSelectedGroup and return quietly when nothing fits. They then either
 * open a modal form or queue a task on the shared pool, and connect tasks report back through
 * backgroundWorker_TaskFinished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Connection;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Windows.Entities;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.UI.Forms;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    public partial class NetworkTreeControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Pool name used by every enqueue in this control; Initialize creates the pool under this
        /// name with a value of 120.
        /// </summary>
        private readonly string poolName = "defaultWindowsPool";

        /// <summary>
        /// Assigned only in Initialize, so the enqueueing commands (Connect, RefreshNetwork,
        /// AddNewNetwork, EditAcService) need Initialize to have run first.
        /// </summary>
        private PoolManager workerPoolManager;

        /// <summary>
        /// Model set in Initialize; it supplies the root node and the per-service tags read through
        /// GetTag.
        /// </summary>
        private Model model;
        /// <summary>
        /// Plugin instances resolved from PluginManager in Initialize; the connect and refresh
        /// tasks call generalPlugin from pool threads.
        /// </summary>
        private IGeneralPlugin generalPlugin;
        private ICCPlugin ccPlugin;
        private IDFPlugin dfPlugin;
        private IRPPlugin rpPlugin;

        /// <summary>
        /// Brushes created once in the constructor; the highlight pair copies the tree's
        /// focused-cell colours as they are at construction time.
        /// </summary>
        private SolidBrush windowBrush;
        private SolidBrush highlightBackBrush;
        private SolidBrush highlightForeBrush;
        private SolidBrush blueBrush;

        /// <summary>
        /// Set by SelectHost just before it selects a host node, so these values are already in
        /// place when the selection changes.
        /// </summary>
        private Plugin nextOriginator;
        private CCSection nextCCSection;
        private IGeneralACService previousAcService;
        /// <summary>
        /// Non-null only while the AddGroupHost dialog is open, and reset to null when it closes.
        /// </summary>
        private IGeneralGroup expandGroupOnGroupOrHostAdded;
        private RPReportGroup expandReportGroupOnGroupOrReportAdded;
        /// <summary>
        /// Created in the constructor together with its own lock object.
        /// </summary>
        private Dictionary<int, int> licenseRefreshLog;
        private object licenseRefreshLogLock;
        /// <summary>
        /// Node list created empty in the constructor.
        /// </summary>
        private List<DevExpress.XtraTreeList.Nodes.TreeListNode> currentSelection;
        /// <summary>
        /// Created in Initialize, not in the constructor.
        /// </summary>
        private Norravo.DRANENEX.Shared.Utils.BackgroundTasks.BackgroundWorker rdpLauncher;
        private MouseButtons lastButton;

        private System.ComponentModel.IContainer components = null;
        private TreeList tvMain;
        private PopupMenu menuHost;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem miHostProperties;
        private BarButtonItem miHostCCSettings;
        private BarButtonItem miHostCCAnalyze;
        private BarButtonItem miHostCCClean;
        private BarButtonItem miHostInstallClient;
        private BarButtonItem miHostUninstallClient;
        private BarButtonItem miHostRefresh;
        private PopupMenu menuGroup;
        private PopupMenu menuNetworkConnected;
        private BarButtonItem miHostDelete;
        private BarButtonItem miGroupAddNewHost;
        private BarButtonItem miGroupProperties;
        private BarButtonItem miGroupCCSettings;
        private BarButtonItem miDeleteGroup;
        private BarButtonItem miAnalyzeGroup;
        private BarButtonItem miCleanGroup;
        private BarButtonItem miGroupInstallClient;
        private BarButtonItem miGroupUninstallClient;
        private BarButtonItem miRefreshGroup;
        private BarButtonItem miNetworkScanHosts;
        private BarButtonItem miNetworkCCSettings;
        private BarButtonItem miNetworkAddGroup;
        private BarButtonItem miNetworkInstallClient;
        private BarButtonItem miNetworkUninstallClient;
        private BarButtonItem miNetworkRefresh;
        private TreeListColumn colMain;
        /// <summary>
        /// Refilled by the constructor, so an image's index is its position in that AddImage
        /// sequence, starting at 0 with the admin image.
        /// </summary>
        private DevExpress.Utils.ImageCollection ilMain;
        private BarSubItem miMoveHostToGroup;
        private BarButtonItem miHostDFSettings;
        private BarButtonItem miReportRemove;
        private PopupMenu menuPredefinedReport;
        private BarButtonItem miReportEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtPredefinedReportName;
        private PFBarAndDockingController barAndDockingController1;
        private BarButtonItem miGroupDefragSystemDrives;
        private BarButtonItem miGroupAddNewGroup;
        private PopupMenu menuAdministrator;
        private PopupMenu menuNetworkNotConnected;
        private BarButtonItem miAdministratorAddNetwork;
        private BarButtonItem miAcServiceConnect;
        private BarButtonItem miAcServiceEdit;
        private BarButtonItem miAcServiceDelete;
        private BarButtonItem miAcServiceDisconnect;
        private BarSubItem miGroupCCMenu;
        private BarSubItem miGroupDFMenu;
        private BarButtonItem miGroupAnalyzeSystemDrives;
        private BarButtonItem miGroupDFSettings;
        private BarSubItem miHostCCMenu;
        private BarSubItem miHostDFMenu;
        private BarButtonItem miHostDFAnalyzeSystemDrive;
        private BarButtonItem miHostDFDefragSystemDrive;
        private BarSubItem miNetworkCCMenu;
        private BarButtonItem miNetworkCCAnalyze;
        private BarButtonItem miNetworkCCClean;
        private BarSubItem miNetworkDFMenu;
        private BarButtonItem miNetworkDFAnalyzeSystemDrives;
        private BarButtonItem miNetworkDFDefragSystemDrives;
        private BarButtonItem miNetworkDFSettings;
        private BarButtonItem miNetworkUpgradeClient;
        private BarButtonItem miGroupUpgradeClient;
        private BarButtonItem miHostUpgradeClient;
        private BarButtonItem miGroupReloadADGroup;
        private BarButtonItem miHostPerformAudit;
        private BarButtonItem miGroupPerformAudit;
        private BarButtonItem miNetworkPerformAudit;
        private BarButtonItem miReportRun;
        private BarButtonItem miHostRestartClient;
        private BarButtonItem miHostCCRegistryClean;
        private BarButtonItem miGroupCCRegistryClean;
        private BarButtonItem miNetworkCCRegistryClean;
        private BarButtonItem miHostRemoteDesktop;

        public event EventHandler AdministratorSelected;
        public event EventHandler CurrentAcServiceChanged;
        public event EventHandler TrialExpiredAcServiceConnected;
        public event EventHandler ProhibitedPersonsAcServiceEvent;
        public event EventHandler TrialCheckCleanClicked;
        public event EventHandler<AdministratorEventArgs> AcServiceSelected;
        public event EventHandler<AdministratorEventArgs> ReportsSelected;
        public event EventHandler<AdministratorEventArgs> ReportsGroupSelected;
        public event EventHandler<AdministratorEventArgs> PredefinedReportSelected;
        public event EventHandler<AdministratorEventArgs> PredefinedReportRunClicked;
        public event EventHandler<AdministratorEventArgs> GroupSelected;
        public event EventHandler<AdministratorEventArgs> HostSelected;
        public event EventHandler<ActionEventArgs> ActionTaken;

        /// <summary>
        /// Walks from the first selected node's Tag up to the owning service, for example host →
        /// Group → Network → AdministratorModel. Returns null when nothing is selected or the tag
        /// matches none of the listed types.
        /// </summary>
        public IGeneralACService CurrentAcService
        {
            get
            {
                // With no selection there is nothing to resolve.
                if (tvMain.Selection.Count <= 0)
                    return null;

                var tag = tvMain.Selection[0].Tag;
                // A service node carries a pair of service and network, and the service is its
                // Key.
                if (tag is KeyValuePair<IGeneralACService, IGeneralNetwork>)
                    return ((KeyValuePair<IGeneralACService, IGeneralNetwork>)tag).Key;
                if (tag is IGeneralNetwork)
                    return ((IGeneralNetwork)tag).AdministratorModel;
                if (tag is IGeneralGroup)
                    return ((IGeneralGroup)tag).Network.AdministratorModel;
                if (tag is IGeneralHost)
                    return ((IGeneralHost)tag).Group.Network.AdministratorModel;
                // The reports root carries a Reporting/ReportsTree pair, and the service comes
                // from the Reporting side.
                if (tag is KeyValuePair<Reporting, ReportsTree>)
                    return ((KeyValuePair<Reporting, ReportsTree>)tag).Key.AcService;
                if (tag is RPReportGroup)
                    return ((RPReportGroup)tag).Reporting.AcService;
                if (tag is RPPredefinedReport)
                    return ((RPPredefinedReport)tag).Reporting.AcService;
                return null;
            }
        }

        /// <summary>
        /// Sets up visual state only; plugins, pool and tree content wait for Initialize.
        /// </summary>
        public NetworkTreeControl()
        {
            InitializeComponent();


            // The collections and lock are created before anything else in the control can touch
            // them.
            currentSelection = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
            licenseRefreshLog = new Dictionary<int, int>();
            licenseRefreshLogLock = new object();

            // Theme colours go through GetSolidBrush, while the fixed blue brush is built
            // directly.
            windowBrush = GetSolidBrush(SystemColors.Window);
            highlightBackBrush = GetSolidBrush(tvMain.Appearance.FocusedCell.BackColor);
            highlightForeBrush = GetSolidBrush(tvMain.Appearance.FocusedCell.ForeColor);
            blueBrush = new SolidBrush(Color.Blue);

            SetStrings();

            // Clearing first makes the indexes start at 0 no matter what the designer put in the
            // collection.
            ilMain.Clear();
            ilMain.AddImage(Properties.Resources.admin);
            ilMain.AddImage(Properties.Resources.icon_network);
            ilMain.AddImage(Properties.Resources.folder);
            ilMain.AddImage(Properties.Resources.computer_nonWindows);
            ilMain.AddImage(Properties.Resources.computer_black);
            ilMain.AddImage(Properties.Resources.computer_gray);
            ilMain.AddImage(Properties.Resources.computer_blue);
            ilMain.AddImage(Properties.Resources.computer_red);
            ilMain.AddImage(Properties.Resources.computer_green);
            ilMain.AddImage(Properties.Resources.chart);
            ilMain.AddImage(Properties.Resources.system_monitor);
            ilMain.AddImage(Properties.Resources.database_insert);
            ilMain.AddImage(Properties.Resources.chart_arrow);
            ilMain.AddImage(Properties.Resources.folder_ad);
            ilMain.AddImage(Properties.Resources.reports_group);
            ilMain.AddImage(Properties.Resources.chart_table);
            ilMain.AddImage(Properties.Resources.chart_cross_table);
            ilMain.AddImage(Properties.Resources.chart_bar);
            ilMain.AddImage(Properties.Resources.pie_chart);

            // When report editing is disabled, the edit and remove report items are hidden
            // permanently rather than just disabled.
            if (Program.IsReportEditDisabled)
            {
                miReportEdit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                miReportRemove.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        #region Public methods

        /// <summary>
        /// Must be called once after construction. It resolves the four plugins, ensures the pool
        /// exists, creates the RDP worker, stores the model, then adds a top-level node filled by
        /// UpdateNode.
        /// </summary>
        public void Initialize(Model model)
        {
            this.generalPlugin = PluginManager.Instance.GetPlugin<IGeneralPlugin>();
            this.ccPlugin = PluginManager.Instance.GetPlugin<ICCPlugin>();
            this.dfPlugin = PluginManager.Instance.GetPlugin<IDFPlugin>();
            this.rpPlugin = PluginManager.Instance.GetPlugin<IRPPlugin>();

            this.workerPoolManager = WorkerPoolManager.PoolManager;
            workerPoolManager.CreatePoolIfNotExists(poolName, 120);

            this.rdpLauncher = new Norravo.DRANENEX.Shared.Utils.BackgroundTasks.BackgroundWorker();

            this.model = model;

            // A null parent with -1 appends a top-level node, which becomes the root that
            // UpdateNode populates from the model.
            var rootNode = tvMain.AppendNode(null, -1);
            UpdateNode(rootNode, model);

            // The handler is built from the same target and method as in Cleanup, so the -= there
            // matches this subscription by delegate equality.
            CultureManager.CultureChanged += new EventHandler(CultureManager_CultureChanged);            
        }

        /// <summary>
        /// Call before disposal so the static CultureChanged event stops holding this control.
        /// </summary>
        public void Cleanup()
        {
            CultureManager.CultureChanged -= new EventHandler(CultureManager_CultureChanged);
        }

        /// <summary>
        /// Looks up the network node by service id and selects it; an unknown id does nothing.
        /// </summary>
        public void SelectNetwork(int acServiceId)
        {
            var node = FindNetworkNode(acServiceId);
            if (node != null)
                node.Selected = true;
        }

        public void SelectReports(int acServiceId)
        {
            var node = FindReportsNode(acServiceId);
            if (node != null)
                node.Selected = true;
        }

        public void SelectPredefinedReport(int acServiceId, RPPredefinedReport predReport)
        {
            var node = FindReportNode(acServiceId, predReport);
            if (node != null)
                node.Selected = true;
        }

        /// <summary>
        /// The originator and section are stored only when the host node is found, and before
        /// Selected is set, so a failed lookup leaves the previous values untouched.
        /// </summary>
        public void SelectHost(int acServiceId, IGeneralHost host, Plugin plugin, CCSection ccSection)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode nextNode = null;
            // The nextNode out value from FindHostNode is not used here.
            var node = FindHostNode(FindNetworkNode(acServiceId), host, ref nextNode);
            if (node != null)
            {
                nextOriginator = plugin;
                nextCCSection = ccSection;
                node.Selected = true;
            }
        }

        /// <summary>
        /// An empty or null guid returns at once without searching.
        /// </summary>
        public void SelectHost(int acServiceId, string guid)
        {
            if (string.IsNullOrEmpty(guid)) return;
            DevExpress.XtraTreeList.Nodes.TreeListNode nextNode = null;
            var node = FindHostNode(FindNetworkNode(acServiceId), guid, ref nextNode);

            if (node != null)
                node.Selected = true;
        }

        public void SelectGroup(int acServiceId, IGeneralGroup group)
        {
            if (group == null) return;
            var node = FindGroupNode(acServiceId, group);
            if (node != null)
                node.Selected = true;

        }

        /// <summary>
        /// Opens the connection form in add mode with no existing service. When it closes with OK
        /// and auto-connect is set, a connect-and-login task for the new service is queued. Cleanup
        /// runs on the form whatever the result.
        /// </summary>
        public void AddNewNetwork()
        {
            var frm = new ConnectionPropertiesForm();
            frm.Initialize(this.model, null, ConnectionPropertiesForm.ActionMode.AddConnection);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.ConnectionProperties.AutomaticallyConnect)
                {
                    workerPoolManager.EnqueueTask(poolName, new ACServiceTask(frm.AcService,
                        delegate
                        {
                            // The password is converted from its SecureString when the task runs
                            // on the pool, not when it is queued.
                            return this.generalPlugin.ConnectAndLogin(frm.AcService, Helper.SecureStringToString(frm.AcService.ConnectionProperties.Password));
                        })
                    {
                        // The tag pairs the action with the service, so the finish handler can
                        // tell which request completed and for whom.
                        Tag = new KeyValuePair<RequestAction, IGeneralACService>(RequestAction.Connect, frm.AcService),
                        TaskFinished = new EventHandler<BackgroundTaskResultEventArgs>(backgroundWorker_TaskFinished)
                    });
                }
            }
            frm.Cleanup();
        }

        public void PerformNetworkAudit()
        {
            var network = GetSelectedNetwork();
            if (network == null) return;
            PerformAudit(network);
        }

        /// <summary>
        /// Does nothing without a current service or when it is not connected. The IsClosing flag
        /// on the service's AcServiceExtraInfo tag is set before CloseConnection, so it is already
        /// true when the connection closes.
        /// </summary>
        public void DisconnectAcService()
        {
            var network = CurrentAcService;
            if (network == null) return;

            if (!network.ACCommunicator.IsConnected) return;

            var extraInfo = model.GetTag(network) as AcServiceExtraInfo;
            if (extraInfo != null)
                extraInfo.IsClosing = true;

            network.ACCommunicator.CloseConnection();
        }

        /// <summary>
        /// Falls back to the selected node's service when none is passed. If a Connect operation is
        /// already running for it, no second task is queued.
        /// </summary>
        public void Connect(IGeneralACService acService = null)
        {
            if (acService == null)
                acService = CurrentAcService;
            if (acService == null) return;

            // A connect operation is already running
            if (acService.GetRunningOperations(RequestAction.Connect).Length != 0) return;

            workerPoolManager.EnqueueTask(poolName, new ACServiceTask(acService,
                delegate
                {
                    return this.generalPlugin.ConnectAndLogin(acService, Helper.SecureStringToString(acService.ConnectionProperties.Password));
                })
            {
                Tag = new KeyValuePair<RequestAction, IGeneralACService>(RequestAction.Connect, acService),
                TaskFinished = new EventHandler<BackgroundTaskResultEventArgs>(backgroundWorker_TaskFinished)
            });
        }

        /// <summary>
        /// Opens the connection form for the current service and reconnects based on the result. A
        /// connected service is closed and reconnected only when the new properties auto-connect
        /// and differ. A disconnected one is connected when the new properties ask for it.
        /// Cancelling changes nothing.
        /// </summary>
        public void EditAcService()
        {
            var acService = CurrentAcService;
            if (acService == null) return;

            // Is it connected at the moment?
            var connected = acService.ACCommunicator.IsConnected;

            ConnectionProperties prevConnectionProperties = null;
            if (connected)
                prevConnectionProperties = acService.ConnectionProperties;

            var frm = new ConnectionPropertiesForm();
            frm.Initialize(model, acService, ConnectionPropertiesForm.ActionMode.EditConnection);
            var dialogResult = frm.ShowDialog();

            // Capture new connection properties
            var currConnectionProperties = frm.ConnectionProperties;

            frm.Cleanup();

            if (dialogResult != DialogResult.OK) return;

            // Connection was already executed, and new values are different
            if (connected && prevConnectionProperties != null &&
                currConnectionProperties.AutomaticallyConnect)
            {
                // Host and password are compared ignoring case, and port and the auto-connect flag
                // exactly. Example: host "srv" changed to "SRV" with the same port and password
                // gives no reconnect, while a port change from 1000 to 1001 closes and requeues.
                if (string.Compare(prevConnectionProperties.Host, currConnectionProperties.Host, true) != 0 ||
                    string.Compare(Helper.SecureStringToString(prevConnectionProperties.Password), Helper.SecureStringToString(currConnectionProperties.Password), true) != 0 ||
                    prevConnectionProperties.Port != currConnectionProperties.Port ||
                    prevConnectionProperties.AutomaticallyConnect != currConnectionProperties.AutomaticallyConnect)
                {
                    // The service is marked as closing before CloseConnection, just as in
                    // DisconnectAcService, and the new connect task is queued after that.
                    var extraInfo = model.GetTag(acService) as AcServiceExtraInfo;
                    if (extraInfo != null)
                        extraInfo.IsClosing = true;

                    acService.ACCommunicator.CloseConnection();

                    workerPoolManager.EnqueueTask(poolName, new ACServiceTask(acService,
                        delegate
                        {
                            return this.generalPlugin.ConnectAndLogin(acService, Helper.SecureStringToString(acService.ConnectionProperties.Password));
                        })
                    {
                        Tag = new KeyValuePair<RequestAction, IGeneralACService>(RequestAction.Connect, acService),
                        TaskFinished = new EventHandler<BackgroundTaskResultEventArgs>(backgroundWorker_TaskFinished)
                    });
                }
            }
            // if wasn't connected, but new properties says it should be
            if (!connected && currConnectionProperties.AutomaticallyConnect)
            {
                workerPoolManager.EnqueueTask(poolName, new ACServiceTask(acService,
                    delegate
                    {
                        return this.generalPlugin.ConnectAndLogin(acService, Helper.SecureStringToString(acService.ConnectionProperties.Password));
                    })
                {
                    Tag = new KeyValuePair<RequestAction, IGeneralACService>(RequestAction.Connect, acService),
                    TaskFinished = new EventHandler<BackgroundTaskResultEventArgs>(backgroundWorker_TaskFinished)
                });
            }
        }

        /// <summary>
        /// Opens the new-group form for the selected network, passing the credentials from its
        /// administrator settings.
        /// </summary>
        public void AddNetworkGroup()
        {
            var network = GetSelectedNetwork();
            if (network == null) return;

            var frm = new NewGroupForm();
            frm.Initialize(network, network.AdministratorModel.Settings.Credentials);
            frm.ShowDialog();
            frm.Cleanup();
        }

        /// <summary>
        /// Defaults to the selected network. The task is built with RequestAction.RefreshHostsList
        /// and no TaskFinished handler, unlike the connect tasks.
        /// </summary>
        public void RefreshNetwork(IGeneralNetwork network = null)
        {
            if (network == null)
                network = GetSelectedNetwork();

            if (network == null) return;
            
            workerPoolManager.EnqueueTask(poolName, new ACServiceTask(network.AdministratorModel, RequestAction.RefreshHostsList,
            delegate
            {
                return generalPlugin.ListHosts(network);
            }));
        }

        /// <summary>
        /// The null check comes before the cast, so a network that is not an ICCNetwork reaches
        /// CCAnalyze as null; the cleaning variants below behave the same way.
        /// </summary>
        public void CCAnalyzeNetwork()
        {
            var network = GetSelectedNetwork();
            if (network == null) return;

            CCAnalyze(network as ICCNetwork);
        }

        public void CCCleanNetwork()
        {
            var network = GetSelectedNetwork();
            if (network == null) return;

            CCClean(network as ICCNetwork);
        }

        public void CCRegistryCleanNetwork()
        {
            var network = GetSelectedNetwork();
            if (network == null) return;

            CCRegistryClean(network as ICCNetwork);
        }

        /// <summary>
        /// The cast comes before the null check here, so a network without ICCNetwork support does
        /// nothing.
        /// </summary>
        public void CCShowNetworkSettings()
        {
            var network = GetSelectedNetwork() as ICCNetwork;
            if (network == null) return;

            ShowNetworkCCSettings(network);
        }

        /// <summary>
        /// Cast-then-check, so only networks implementing IDFNetwork go on to AnalyzeSystemDrives.
        /// </summary>
        public void DFAnalyzeNetworkSystemDrives()
        {
            var network = GetSelectedNetwork() as IDFNetwork;
            if (network == null) return;

            AnalyzeSystemDrives(network);
        }

        public void DFDefragNetworkSystemDrives()
        {
            var network = GetSelectedNetwork() as IDFNetwork;
            if (network == null) return;

            DefragSystemDrives(network);
        }

        public void DFShowNetworkSettings()
        {
            var network = GetSelectedNetwork() as IDFNetwork;
            if (network == null) return;

            ShowNetworkDFSettings(network);
        }

        /// <summary>
        /// WorkMode is set after Initialize and before ShowDialog, so the form opens already in
        /// install mode.
        /// </summary>
        public void InstallAgentOnNetwork()
        {
            var network = GetSelectedNetwork();
            if (network == null) return;

            var frm = new InstallClientForm();
            frm.Initialize(network);
            frm.WorkMode = InstallClientForm.Mode.Install;
            frm.ShowDialog();
            frm.Cleanup();
        }

        /// <summary>
        /// Same flow as the install command, with the form opened in upgrade mode.
        /// </summary>
        public void UpgradeAgentOnNetwork()
        {
            var network = GetSelectedNetwork();
            if (network == null) return;

            var frm = new InstallClientForm();
            frm.Initialize(network);

            frm.WorkMode = InstallClientForm.Mode.Upgrade;
            frm.ShowDialog();
            frm.Cleanup();
        }

        /// <summary>
        /// Audits the selected group through the same PerformAudit entry used for networks.
        /// </summary>
        public void PerformGroupAudit()
        {
            var group = GetSelectedGroup();
            if (group == null) return;
            PerformAudit(group);
        }

        public void EditGroup()
        {
            var group = GetSelectedGroup();
            if (group == null) return;

            ShowGroupProperties(group);
        }

        /// <summary>
        /// The target group is stored for the lifetime of the modal dialog, so anything that runs
        /// while it is open can read which group a new host or group belongs to. The host form gets
        /// a null host, meaning a new host in that group.
        /// </summary>
        public void AddGroupHost()
        {
            var group = GetSelectedGroup();
            if (group == null) return;

            expandGroupOnGroupOrHostAdded = group;

            var frm = new HostPropertiesForm();
            frm.Initialize(null, group);
            frm.ShowDialog();
            frm.Cleanup();

            expandGroupOnGroupOrHostAdded = null;
        }

        /// <summary>
        /// Checks before casting, so a group that is not an ICCGroup reaches CCAnalyze as null.
        /// </summary>
        public void CCAnalyzeGroup()
        {
            var group = GetSelectedGroup();
            if (group == null) return;
            
            CCAnalyze(group as ICCGroup);
        }

        public void CCCleanGroup()
        {
            var group = GetSelectedGroup();
            if (group == null) return;

            CCClean(group as ICCGroup);
        }

        public void CCRegistryCleanGroup()
        {
            var group = GetSelectedGroup();
            if (group == null) return;

            CCRegistryClean(group as ICCGroup);
        }

        /// <summary>
        /// Cast-then-check: groups without ICCGroup support do nothing.
        /// </summary>
        public void CCShowGroupSettings()
        {
            var group = GetSelectedGroup() as ICCGroup;
            if (group == null) return;

            ShowGroupCCSettings(group);
        }

        /// <summary>
        /// Checks before casting, unlike the network counterpart, so a non-IDFGroup group reaches
        /// AnalyzeSystemDrives as null.
        /// </summary>
        public void DFAnalyzeGroupSystemDrives()
        {
            var group = GetSelectedGroup();
            if (group == null) return;

            AnalyzeSystemDrives(group as IDFGroup);
        }

        #endregion
    }
}
