/*
 * Hosts a DevExpress user control that runs cleaner and registry scans and fixes across a group of
 * hosts, and shows startup and uninstall tools for them. The constructor wires the child views'
 * events, and Initialize then obtains the plugin and worker pool and sets the starting button
 * states. LoadHosts swaps in a new host set, rebuilds the registry results list and rule data, and
 * passes the hosts on to the results, startup and uninstall views. Rule-tree actions are turned
 * into single-group CCSettings and sent down the same analyze, clean and scan paths as the
 * buttons. The Mode setter is the one place that maps an activity state to button and tree
 * enablement.
 */
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid.Rows;

using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.UI.Controls.ZalreTra;
using Norravo.DRANENEX.Windows.UI.Forms;
using System.Timers;

namespace Norravo.DRANENEX.Windows.UI.Controls {
    public partial class CCPluginGroupControl : DevExpress.XtraEditors.XtraUserControl {

        /// <summary>
        /// Cleaner and registry have separate Ready and InProgress states, so the two tabs can be
        /// in different activities at the same time.
        /// </summary>
        private enum DisplayMode {
            NotReady,
            CleanerReady,
            RegistryReady,
            CleanerActionInProgress,
            RegistryActionInProgress
        }

        /// <summary>
        /// Stays null until Initialize assigns the shared worker pool manager.
        /// </summary>
        private Norravo.DRANENEX.Shared.Utils.BackgroundTasks.PoolManager workerPoolManager = null;
        /// <summary>
        /// Pool name passed to CreatePoolIfNotExists in Initialize, so repeated initialization
        /// reuses the same pool.
        /// </summary>
        private readonly string poolName = "defaultWindowsPool";

        private ICCPlugin ccPlugin;

        /// <summary>
        /// Null until the first LoadHosts; each load replaces it with a copy of the caller's list,
        /// so later changes to that list are not seen here.
        /// </summary>
        private List<ICCHost> hosts;
        /// <summary>
        /// The same list instance is the data source of gcRegResults; LoadHosts clears and refills
        /// it in place instead of replacing it.
        /// </summary>
        private List<HostResultItem> items;
        /// <summary>
        /// Cleared together with items in LoadHosts, so the two always describe the same host set.
        /// </summary>
        private Dictionary<string, Helpers.Integer32> itemsByGuid;

        /// <summary>
        /// One rule-item map per rule set (Windows, application, registry), keyed by an int
        /// identifier.
        /// </summary>
        private Dictionary<int, CCRuleGroupItem> winRules;
        private Dictionary<int, CCRuleGroupItem> appRules;
        private Dictionary<int, CCRuleGroupItem> regRules;

        private List<CCRuleGroup> winRulesGroups;
        private List<CCRuleGroup> appRulesGroups;
        private List<CCRuleGroup> regRulesGroups;
        /// <summary>
        /// Reset through Interlocked.Exchange in LoadHosts, so the write is atomic with respect to
        /// other Interlocked access to the counter.
        /// </summary>
        private int ccRulesRefreshCounter = 0;

        /// <summary>
        /// Each rule collection has its own lock object, so guarding one collection does not block
        /// work on the others.
        /// </summary>
        private readonly object winRulesGroupsLockObject = new object();
        private readonly object appRulesGroupsLockObject = new object();
        private readonly object regRulesGroupsLockObject = new object();
        private readonly object winRulesLockObject = new object();
        private readonly object appRulesLockObject = new object();
        private readonly object regRulesLockObject = new object();
        /// <summary>
        /// One-shot refresh timer created in the constructor; its Elapsed handler re-displays
        /// default rules and updates the uninstall tab.
        /// </summary>
        private System.Timers.Timer updateTimer = null;
        private object lastUpdateTimeLock = new object();

        private System.ComponentModel.IContainer components;
        private PFXtraTabControl tcMain;
        private PFXtraTabPage tabCleaner;
        private SplitContainerControl scRegistry;
        private SplitContainerControl szalreTra;
        private PanelControl pnlRegSaveRules;
        private PFSimpleButton btnRegSaveRules;
        private PanelControl panelControl3;
        private PFSimpleButton btnRegCancel;
        private PFSimpleButton btnRegFix;
        private PFSimpleButton btnRegScan;
        private PFXtraTabControl tzalreTra;
        private PFXtraTabPage tabWindows;
        private PFXtraTabPage tabApplications;
        private PFXtraTabPage tabUsers;
        private PanelControl pnlCleanerSaveRules;
        private PFSimpleButton btnCleanerSaveRules;
        private CCRulesTreeView tvCleanerWinRules;
        private PanelControl pnlCleanerWinRulesMode;
        private CheckEdit rbCleanerWindowsDefault;
        private CheckEdit rbCleanerWindowsCustom;
        private CCRulesTreeView tvCleanerAppRules;
        private PanelControl pnlCleanerAppRulesMode;
        private CheckEdit rbCleanerAppDefault;
        private CheckEdit rbCleanerAppCustom;
        private PanelControl pnlCleanerUsersMode;
        private CheckEdit rbCleanerUsersSpecific;
        private CheckEdit rbCleanerUsersAll;
        private CheckedListBoxControl lvCleanerUsers;
        private PanelControl panelControl4;
        private PFSimpleButton btnCleanerCancel;
        private PFSimpleButton btnCleanerClean;
        private PFSimpleButton btnCleanerAnalyze;
        /// <summary>
        /// Shows per-host cleaner results; its HostSelected and CCStatusUpdated events are
        /// forwarded by handlers in this control.
        /// </summary>
        private GroupCZalreTraResultsViewControl groupCleanerResultsView;
        private CustomGridControl gcRegResults;
        private CustomGridView gvRegResults;
        private GridColumn colHost;
        private GridColumn colItemsToBeFixed;
        private GridColumn colStatus;
        private DevExpress.XtraBars.PopupMenu pmCleanerTab;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem miCheckAll;
        private DevExpress.XtraBars.BarButtonItem miUncheckAll;
        private DevExpress.XtraBars.BarButtonItem miRestoreDefault;
        private DevExpress.XtraBars.BarSubItem miSortBy;
        private DevExpress.XtraBars.BarCheckItem miHost;
        private DevExpress.XtraBars.BarCheckItem miItemsToBeFixed;
        private DevExpress.XtraBars.BarCheckItem miStatus;
        private DevExpress.XtraBars.PopupMenu menuHostsList;
        private GridColumn colIcon;
        private RepositoryItemImageComboBox repIconEdit;
        private ImageCollection ilMain;
        private PFXtraTabPage tabTools;
        private PFXtraTabControl tcTools;
        private PFXtraTabPage tabToolsStartup;
        private CCStartupViewControl ccStartupViewCtrl;
        /// <summary>
        /// Holds the registry rules tree and the default/custom radio buttons; the constructor and
        /// Initialize reach them through its properties.
        /// </summary>
        private CCRegistryGroupControl pnlRegRules;
        private PFBarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.BarButtonItem miSaveToTextFile;
        private System.Windows.Forms.SaveFileDialog frmSaveToFile;
        private PFXtraTabPage tabRegistry;
        private PFXtraTabPage tabToolsUninstall;
        private CCUninstallViewControl ccUninstallViewControl1;

        #region Events

        /// <summary>
        /// Raised through FireHostSelectedEvent when the cleaner results view reports a host, with
        /// CCSection.Cleaner as the section.
        /// </summary>
        public event EventHandler<AdministratorEventArgs> HostSelected;
        /// <summary>
        /// Raised through FireTrialCheckCleanClicked before a cleaner clean is started from the
        /// Clean button.
        /// </summary>
        public event EventHandler TrialCheckCleanClicked;        
        public event EventHandler CCStatusUpdated;

        #endregion

        #region Properties

        /// <summary>
        /// Write-only, and each state touches only the controls it lists. NotReady disables all six
        /// action buttons and both cleaner trees. RegistryReady and RegistryActionInProgress change
        /// only the three registry buttons. So setting CleanerActionInProgress after RegistryReady
        /// leaves Scan and Fix enabled. The cleaner states also switch DisableAnalysis on the
        /// registry tree.
        /// </summary>
        private DisplayMode Mode {
            set {
                switch (value) {
                    case DisplayMode.NotReady:
                        btnCleanerAnalyze.Enabled = false;
                        btnCleanerClean.Enabled = false;
                        btnRegScan.Enabled = false;
                        btnRegFix.Enabled = false;
                        btnCleanerCancel.Enabled = false;
                        btnRegCancel.Enabled = false;
                        tvCleanerAppRules.DisableAnalysis = true;
                        tvCleanerAppRules.DisableClean = true;
                        tvCleanerWinRules.DisableAnalysis = true;
                        tvCleanerWinRules.DisableClean = true;
                        pnlRegRules.RegRulesTreeView.DisableAnalysis = true;
                        break;
                    case DisplayMode.CleanerReady:
                        btnCleanerAnalyze.Enabled = true;
                        btnCleanerClean.Enabled = true;
                        btnCleanerCancel.Enabled = false;
                        tvCleanerAppRules.DisableAnalysis = false;
                        tvCleanerAppRules.DisableClean = false;
                        tvCleanerWinRules.DisableAnalysis = false;
                        tvCleanerWinRules.DisableClean = false;
                        pnlRegRules.RegRulesTreeView.DisableAnalysis = false;
                        break;
                    case DisplayMode.RegistryReady:
                        btnRegScan.Enabled = true;
                        btnRegFix.Enabled = true;
                        btnRegCancel.Enabled = false;
                        break;
                    case DisplayMode.CleanerActionInProgress:
                        btnCleanerAnalyze.Enabled = false;
                        btnCleanerClean.Enabled = false;
                        btnCleanerCancel.Enabled = true;
                        tvCleanerAppRules.DisableAnalysis = true;
                        tvCleanerAppRules.DisableClean = true;
                        tvCleanerWinRules.DisableAnalysis = true;
                        tvCleanerWinRules.DisableClean = true;
                        pnlRegRules.RegRulesTreeView.DisableAnalysis = true;
                        break;
                    case DisplayMode.RegistryActionInProgress:
                        btnRegScan.Enabled = false;
                        btnRegFix.Enabled = false;
                        btnRegCancel.Enabled = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Write-only; the same list instance is handed to both cleaner trees and the registry
        /// tree.
        /// </summary>
        public List<CCIcon> CcIcons
        {
            set 
            {
                tvCleanerWinRules.IconList = value;
                tvCleanerAppRules.IconList = value;
                pnlRegRules.RegRulesTreeView.IconList = value;
            }
        }

        /// <summary>
        /// Any tab page other than the three listed reads back as Default. Setting Default selects
        /// the cleaner tab, so a later read returns Cleaner, not Default.
        /// </summary>
        public CCSection SelectedSection {
            get {
                if (tcMain.SelectedTabPage.Equals(tabCleaner)) {
                    return CCSection.Cleaner;
                } else if (tcMain.SelectedTabPage.Equals(tabRegistry)) {
                    return CCSection.Registry;
                } else if (tcMain.SelectedTabPage.Equals(tabTools)) {                                      
                    return CCSection.Tools;      
                }
                return CCSection.Default;
            }
            set {
                switch (value) {
                    case CCSection.Default:
                    case CCSection.Cleaner:
                        tcMain.SelectedTabPage = tabCleaner;
                        break;
                    case CCSection.Registry:
                        tcMain.SelectedTabPage = tabRegistry;
                        break;
                    case CCSection.Tools:
                        tcMain.SelectedTabPage = tabTools;                        
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first because every step below uses controls it creates.
        /// Both cleaner trees share one set of handlers, and cleanerRules_RuleAction tells them
        /// apart by sender. The registry default and custom radio buttons both go to
        /// rbRegCustomRules_CheckedChanged.
        /// </summary>
        public CCPluginGroupControl() {
            InitializeComponent();

            SetStrings();

            // The icon column's image combo box draws its images from ilMain.
            repIconEdit.SmallImages = this.ilMain;
            items = new List<HostResultItem>();
            itemsByGuid = new Dictionary<string, Helpers.Integer32>();

            winRules = new Dictionary<int, CCRuleGroupItem>();
            appRules = new Dictionary<int, CCRuleGroupItem>();
            regRules = new Dictionary<int, CCRuleGroupItem>();

            winRulesGroups = new List<CCRuleGroup>();
            appRulesGroups = new List<CCRuleGroup>();
            regRulesGroups = new List<CCRuleGroup>();

			tvCleanerAppRules.TreeViewBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			tvCleanerWinRules.TreeViewBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

            groupCleanerResultsView.HostSelected += new EventHandler<AdministratorEventArgs>(groupCleanerResultsView_HostSelected);
            groupCleanerResultsView.CCStatusUpdated += new EventHandler(groupCleanerResultsView_StatusUpdated);
			
            tvCleanerAppRules.RulesCheckChanged += new EventHandler(cleanerRules_RulesCheckChanged);
            tvCleanerWinRules.RulesCheckChanged += new EventHandler(cleanerRules_RulesCheckChanged);
            pnlRegRules.RegRulesTreeView.RulesCheckChanged += new EventHandler(tvRegRules_RulesCheckChanged);
            pnlRegRules.RegCustomRulesRb.CheckedChanged += new EventHandler(rbRegCustomRules_CheckedChanged);
            pnlRegRules.RegDefaultRulesRb.CheckedChanged += new EventHandler(rbRegCustomRules_CheckedChanged);

            tvCleanerAppRules.RuleAction += new EventHandler<RuleGroupEventArgs>(cleanerRules_RuleAction);
            tvCleanerWinRules.RuleAction += new EventHandler<RuleGroupEventArgs>(cleanerRules_RuleAction);
            pnlRegRules.RegRulesTreeView.RuleAction += new EventHandler<RuleGroupEventArgs>(tvRegRules_RuleAction);
            
            tvCleanerAppRules.TrialCheckCleanClicked += new EventHandler(cleanTrialCheckClean_Clicked);
            tvCleanerWinRules.TrialCheckCleanClicked += new EventHandler(cleanTrialCheckClean_Clicked);
            pnlRegRules.RegRulesTreeView.TrialCheckCleanClicked += new EventHandler(cleanTrialCheckClean_Clicked);

            // The registry results grid allows multi-selection with a check column and group-level
            // checking.
            gvRegResults.OptionsSelection.MultiSelect = true;
            gvRegResults.DisplayCheckColumn(false, true);
            gvRegResults.GroupCheck = true;

            // The cleaner tab control fills the left split panel above the save-rules panel: it is
            // docked, and brought to the front so that it takes the room the bottom panel leaves.
            tzalreTra.Dock = DockStyle.Fill;
            tzalreTra.BringToFront();
                      
            // Interval 1000 ms with AutoReset off, so Elapsed fires once per Start and does not
            // repeat on its own.
            updateTimer = new System.Timers.Timer(1000);
            updateTimer.AutoReset = false;
            updateTimer.Elapsed += new ElapsedEventHandler(updateTimer_Elapsed);
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread when no synchronizing object
        /// is set, so all UI work is marshalled through InvokeIfRequired.
        /// </summary>
        void updateTimer_Elapsed(object sender, ElapsedEventArgs e) {
            ControlsHelper.InvokeIfRequired(this, delegate() { 
                // Rules are redrawn only in default mode; in custom mode a redraw could overwrite
                // the user's unsaved checks in the trees.
                if (rbCleanerAppDefault.Checked) {
                    DisplayCleanerRules();
                }
                if (pnlRegRules.RegDefaultRulesRb.Checked) {
                    DisplayRegistryRules();
                }
                // Only the first host's server version is checked. If any link in the chain is
                // null, the tab stays hidden. A version at or above
                // CCUninstallViewControl.MinSupportedVersion shows the tab, and a lower one hides
                // it.
                bool showUninstallTab = false;
                if (hosts != null && hosts.Count > 0 && hosts[0] != null && hosts[0].Group != null && hosts[0].Group.Network != null &&
                    hosts[0].Group.Network.AdministratorModel != null && hosts[0].Group.Network.AdministratorModel.Server != null && hosts[0].Group.Network.AdministratorModel.Server.VersionNumber != null)
                {
                    if (hosts[0].Group.Network.AdministratorModel.Server.VersionNumber < CCUninstallViewControl.MinSupportedVersion)
                    {
                        showUninstallTab = false;
                    }
                    else
                    {
                        showUninstallTab = true;
                    }
                }

                // PageVisible is assigned only when it differs, which avoids a needless tab layout
                // change on every tick.
                if (showUninstallTab != tabToolsUninstall.PageVisible)
                {
                    tabToolsUninstall.PageVisible = showUninstallTab;
                }
            });           
        }
		#endregion

		#region Public Methods

        /// <summary>
        /// Subscribes to culture changes, which Cleanup removes again. It then gets the ICCPlugin
        /// and makes sure the worker pool exists (size argument 120). Analyze and Scan start
        /// enabled, while Clean, Fix, Cancel and both Save buttons start disabled.
        /// </summary>
        public void Initialize() {

            CultureManager.CultureChanged += new EventHandler(CultureManager_CultureChanged);

            ccPlugin = PluginManager.Instance.GetPlugin<ICCPlugin>();
            workerPoolManager = WorkerPoolManager.PoolManager;
            workerPoolManager.CreatePoolIfNotExists(poolName, 120);

            btnCleanerAnalyze.Enabled = true;
            btnCleanerClean.Enabled = false;
            btnCleanerCancel.Enabled = false;
            btnCleanerSaveRules.Enabled = false;
            btnRegScan.Enabled = true;
            btnRegFix.Enabled = false;
            btnRegCancel.Enabled = false;
            btnRegSaveRules.Enabled = false;

            pnlCleanerWinRulesMode.Visible = true;
            pnlCleanerAppRulesMode.Visible = true;
            pnlCleanerUsersMode.Visible = true;
            pnlRegRules.RegRulesModePanel.Visible = true;

            tvCleanerWinRules.Initialize();
            tvCleanerAppRules.Initialize();
            pnlRegRules.RegRulesTreeView.Initialize();
            // The registry tree hides its Clean action, in line with tvRegRules_RuleAction, which
            // refuses Clean requests.
            pnlRegRules.RegRulesTreeView.ShowClean = false;

            groupCleanerResultsView.Initialize();
            groupCleanerResultsView.Visible = true;
            pnlRegRules.Initialize();
            ccStartupViewCtrl.InitializeForGroup();
        }

        /// <summary>
        /// Removing a freshly created delegate still unsubscribes, because delegates compare equal
        /// by target and method.
        /// </summary>
        public void Cleanup() {
            CultureManager.CultureChanged -= new EventHandler(CultureManager_CultureChanged);

            tvCleanerWinRules.Cleanup();
            tvCleanerAppRules.Cleanup();
            pnlRegRules.RegRulesTreeView.Cleanup();
            groupCleanerResultsView.Cleanup();

            ccStartupViewCtrl.Cleanup();
        }

        /// <summary>
        /// Both change flags are computed before the prompt, so a single Yes/No question covers
        /// both rule sets. On Yes, only the sets that changed are saved; on No, nothing is saved.
        /// </summary>
        public void OnHidingView() {
            bool cleanerRulesChanged = HasCleanerRulesChanged();
            bool registryRulesChanged = HasRegistryRulesChanged();

            if ((cleanerRulesChanged || registryRulesChanged) &&
                    ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RulesChangedPromptText],
                    Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {

                if (cleanerRulesChanged) {
                    SaveCleanerRules();
                }
                if (registryRulesChanged) {
                    SaveRegistryRules();                    
                }



            }
        }

        /// <summary>
        /// Old hosts are unloaded before the list is replaced, so per-host state from the previous
        /// set is released first. A null argument throws in the List copy constructor, after the
        /// old hosts have already been unloaded.
        /// </summary>
        public void LoadHosts(List<ICCHost> hostsToLoad) {
            if (hosts != null) {
                foreach (ICCHost oldHost in hosts) {
                    InternalUnloadHost(oldHost);
                }
            }
            hosts = new List<ICCHost>(hostsToLoad);

            // Both collections are emptied before InternalLoadHost runs for the new hosts, so
            // entries from the previous set do not carry over.
            items.Clear();
            itemsByGuid.Clear();

            foreach (ICCHost host in hosts) {
                InternalLoadHost(host);
            }

            // Reset counter (A new host has been added)
            Interlocked.Exchange(ref ccRulesRefreshCounter, 0);

            // The mode is evaluated before the group rules are loaded and before the hosts are
            // passed to the child views.
            SetMode();
            LoadGroupCCRules();

            groupCleanerResultsView.LoadHosts(hosts);
            ccStartupViewCtrl.LoadHosts(hosts);
            // Group mode is set before the uninstall view receives its hosts.
            ccUninstallViewControl1.SetGroupMode();
            ccUninstallViewControl1.LoadHosts(hosts);

            // Rebinding the same items list and calling RefreshData makes the grid pick up the
            // in-place refill.
            gcRegResults.DataSource = items;
            gvRegResults.RefreshData();
                               
            // A default host sort is applied only when no sort exists, so a sort the user picked
            // survives reloads.
            if (gvRegResults.SortInfo.Count <= 0) {
                SortBy(ColumnName.Host);
            }            
        }

		#endregion

		#region Event Handling

		// Cleaner
		private void btnCleanerSaveRules_Click(object sender, EventArgs e) {
            SaveCleanerRules();
        }

        private void btnCleanerAnalyze_Click(object sender, EventArgs e) {
            // The settings are read from the current UI first, and the buttons switch to the
            // in-progress state after the analysis has been started.
            CleanerAnalyze(GetCleanerSettings());
            Mode = DisplayMode.CleanerActionInProgress;            
		}

        private void btnCleanerClean_Click(object sender, EventArgs e) {
            // The trial event fires before cleaning starts, so subscribers see it first; Mode is
            // not changed in this handler.
            FireTrialCheckCleanClicked();
            CleanerClean(GetCleanerSettings());
        }

        private void btnCleanerCancel_Click(object sender, EventArgs e) {
            // Collects running cleaning and analysis operations from every host and passes only
            // their request ids to the dialog. The communicator used is the one from the last host
            // visited. With an empty host list it stays null and the id array is empty.
            List<KeyValuePair<RequestIdType, object>> pendingOperations = new List<KeyValuePair<RequestIdType, object>>();
            ACManager acManager = null;
            foreach (ICCHost h in hosts) {
                acManager = h.Group.Network.AdministratorModel.ACCommunicator;
                pendingOperations.AddRange(h.GetRunningOperations(RequestAction.StartNorravoCCCleaningProgress));
                pendingOperations.AddRange(h.GetRunningOperations(RequestAction.StartNorravoCCAnalysisProgress));
            }

            CancelingForm cf = new CancelingForm();
            cf.Initialize(acManager, pendingOperations.Select(op => op.Key).ToArray());
            // The dialog is modal, so Cleanup runs only after it closes.
            cf.ShowDialog();
            cf.Cleanup();
        }

		// Registry
        private void btnRegSaveRules_Click(object sender, EventArgs e) {
            SaveRegistryRules();
        }

        private void btnRegScan_Click(object sender, EventArgs e) {
            RegistryScan(GetRegistrySettings());
        }

        private void btnRegFix_Click(object sender, EventArgs e) {
            RegistryClean(GetRegistrySettings());
        }

        private void btnRegCancel_Click(object sender, EventArgs e) {
            // Same flow as the cleaner cancel, but it collects the registry scan and fix
            // operations instead.
            List<KeyValuePair<RequestIdType, object>> pendingOperations = new List<KeyValuePair<RequestIdType, object>>();
            ACManager acManager = null;
            foreach (ICCHost h in hosts) {
                acManager = h.Group.Network.AdministratorModel.ACCommunicator;
                pendingOperations.AddRange(h.GetRunningOperations(RequestAction.StartNorravoCCRegistryScanProgress));
                pendingOperations.AddRange(h.GetRunningOperations(RequestAction.StartNorravoCCRegistryFixProgress));
            }

            CancelingForm cf = new CancelingForm();
            cf.Initialize(acManager, pendingOperations.Select(op => op.Key).ToArray());
            cf.ShowDialog();
            cf.Cleanup();

        }

		// Radio Buttons
		private void rbCleanerWindowsCustom_CheckedChanged(object sender, EventArgs e) {
            // Keeps the Windows and application rule modes in step: choosing custom for one
            // selects custom for the other, and the same holds for default. In default mode the
            // cleaner rules are redrawn; the tree is editable only in custom mode.
            if (rbCleanerWindowsCustom.Checked) {
                rbCleanerAppCustom.Checked = true;
            } else {
                rbCleanerAppDefault.Checked = true;
            }
            if (rbCleanerAppDefault.Checked) {
                DisplayCleanerRules();
            }
            tvCleanerWinRules.Enabled = rbCleanerWindowsCustom.Checked;
            SetSaveRulesMode();
        }

        private void rbCleanerAppCustom_CheckedChanged(object sender, EventArgs e) {
            // Mirrors the application radio's state onto the Windows radios, the reverse of the
            // handler above.
            if (rbCleanerAppCustom.Checked) {
                rbCleanerWindowsCustom.Checked = true;
            } else {
                rbCleanerWindowsDefault.Checked = true;
            }
            tvCleanerAppRules.Enabled = rbCleanerAppCustom.Checked;
            SetSaveRulesMode();
        }

        private void rbRegCustomRules_CheckedChanged(object sender, EventArgs e) {
            // Both registry radios lead here. Default mode redraws the registry rules, and the
            // tree can be edited only in custom mode.
            if (pnlRegRules.RegDefaultRulesRb.Checked) {
                DisplayRegistryRules();
            }
			pnlRegRules.RegRulesTreeView.Enabled = pnlRegRules.RegCustomRulesRb.Checked;
            SetSaveRulesMode();
        }

		// check boxes
        void tvRegRules_RulesCheckChanged(object sender, EventArgs e) {
            // Any check change in the registry tree re-evaluates whether the Save buttons should
            // be enabled.
            SetSaveRulesMode();
        }

		private void cleanerRules_RulesCheckChanged(object sender, EventArgs e) {
	        // Shared by both cleaner trees, so a check change in either one re-evaluates the Save
	        // button state.
	        SetSaveRulesMode();
        }

		// CC Cleaner analysis
		private void groupCleanerResultsView_HostSelected(object sender, AdministratorEventArgs e) {
            // The host chosen in the results view is reported with the Cleaner section, so
            // listeners know which tab it came from.
            FireHostSelectedEvent(e.Host, CCSection.Cleaner);
		}

        private void groupCleanerResultsView_StatusUpdated(object sender, EventArgs e) {
            // When the results view reports a status change, the button state is recomputed.
            SetMode();
        }

        private void tvRegRules_RuleAction(object sender, RuleGroupEventArgs e) {
			// convert action to settings
			var settings = new CCSettings();
			// Builds settings holding only the clicked group, in OnlyCheckedRules mode and for all
			// users, so just that group is scanned.
			settings.RegistryRules = new CCRules();
			settings.RegistryRules.Mode = RulesMode.OnlyCheckedRules;
			settings.RegistryRules.Groups = new List<CCRuleGroup>();
			settings.RegistryRules.Groups.Add(e.RuleGroup);
			settings.Users = new CCUsers();
			settings.Users.Mode = InclusionMode.All;

			// start process
			if (e.Action == RuleGroupEventArgs.ActionType.Analyze) {
				// Only Analyze leads to a scan; a Clean request shows the not-supported message
				// and runs nothing.
				RegistryScan(settings);
			}
			else if (e.Action == RuleGroupEventArgs.ActionType.Clean) { // fixing registry from here is not supported
				ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCHOSTVIEWCTRL_FeatureNotSupportedFromThisPlace]);
			}
        }

        private void cleanerRules_RuleAction(object sender, RuleGroupEventArgs e) {

			// convert action to settings
			var settings = new CCSettings();
			// The sending tree decides which rule set gets the clicked group. The other set gets
			// an empty group list in OnlyCheckedRules mode, so nothing from it is processed. For
			// example, Analyze on a Windows group sends that one group plus zero application
			// groups.
			if (sender == tvCleanerWinRules)
			{
				settings.WindowsRules = new CCRules();
				settings.WindowsRules.Mode = RulesMode.OnlyCheckedRules;
				settings.WindowsRules.Groups = new List<CCRuleGroup>();
				settings.WindowsRules.Groups.Add(e.RuleGroup);
				settings.ApplicationRules = new CCRules();
				settings.ApplicationRules.Mode = RulesMode.OnlyCheckedRules;
				settings.ApplicationRules.Groups = new List<CCRuleGroup>();
			}
			else if (sender == tvCleanerAppRules)
			{
				settings.ApplicationRules = new CCRules();
				settings.ApplicationRules.Mode = RulesMode.OnlyCheckedRules;
				settings.ApplicationRules.Groups = new List<CCRuleGroup>();
				settings.ApplicationRules.Groups.Add(e.RuleGroup);
				settings.WindowsRules = new CCRules();
				settings.WindowsRules.Mode = RulesMode.OnlyCheckedRules;
				settings.WindowsRules.Groups = new List<CCRuleGroup>();
			}
			// Every user is included, whatever the users tab shows, because the settings are built
			// here rather than read from the UI.
			settings.Users = new CCUsers();
			settings.Users.Mode = InclusionMode.All;

			// start process
			if (e.Action == RuleGroupEventArgs.ActionType.Analyze) 
			{
				CleanerAnalyze(settings);
			}
			else if (e.Action == RuleGroupEventArgs.ActionType.Clean) 
			{
                // Clean from a tree calls CleanerClean directly; unlike the Clean button, it does
                // not raise TrialCheckCleanClicked.
                CleanerClean(settings);
			}
        }
		#endregion
	}
}
