namespace Norravo.DRANENEX.Windows.UI.Controls
{
	public partial class NetworkTreeControl
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkTreeControl));
			this.tvMain = new DevExpress.XtraTreeList.TreeList();
			this.colMain = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.txtPredefinedReportName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barAndDockingController1 = new PFBarAndDockingController(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.miHostProperties = new DevExpress.XtraBars.BarButtonItem();
			this.miHostCCSettings = new DevExpress.XtraBars.BarButtonItem();
			this.miHostCCAnalyze = new DevExpress.XtraBars.BarButtonItem();
			this.miHostCCClean = new DevExpress.XtraBars.BarButtonItem();
			this.miHostInstallClient = new DevExpress.XtraBars.BarButtonItem();
			this.miHostUninstallClient = new DevExpress.XtraBars.BarButtonItem();
			this.miHostRefresh = new DevExpress.XtraBars.BarButtonItem();
			this.miHostDelete = new DevExpress.XtraBars.BarButtonItem();
			this.miGroupAddNewHost = new DevExpress.XtraBars.BarButtonItem();
			this.miGroupProperties = new DevExpress.XtraBars.BarButtonItem();
			this.miGroupCCSettings = new DevExpress.XtraBars.BarButtonItem();
			this.miDeleteGroup = new DevExpress.XtraBars.BarButtonItem();
			this.miAnalyzeGroup = new DevExpress.XtraBars.BarButtonItem();
			this.miCleanGroup = new DevExpress.XtraBars.BarButtonItem();
			this.miGroupInstallClient = new DevExpress.XtraBars.BarButtonItem();
			this.miGroupUninstallClient = new DevExpress.XtraBars.BarButtonItem();
			this.miRefreshGroup = new DevExpress.XtraBars.BarButtonItem();
			this.miNetworkScanHosts = new DevExpress.XtraBars.BarButtonItem();
			this.miNetworkCCSettings = new DevExpress.XtraBars.BarButtonItem();
			this.miNetworkAddGroup = new DevExpress.XtraBars.BarButtonItem();
			this.miNetworkInstallClient = new DevExpress.XtraBars.BarButtonItem();
			this.miNetworkUninstallClient = new DevExpress.XtraBars.BarButtonItem();
			this.miNetworkRefresh = new DevExpress.XtraBars.BarButtonItem();
			this.miMoveHostToGroup = new DevExpress.XtraBars.BarSubItem();
			this.miHostDFSettings = new DevExpress.XtraBars.BarButtonItem();
			this.miReportRemove = new DevExpress.XtraBars.BarButtonItem();
			this.miReportEdit = new DevExpress.XtraBars.BarButtonItem();
			this.miGroupDefragSystemDrives = new DevExpress.XtraBars.BarButtonItem();
			this.miGroupAddNewGroup = new DevExpress.XtraBars.BarButtonItem();
			this.miAdministratorAddNetwork = new DevExpress.XtraBars.BarButtonItem();
			this.miAcServiceConnect = new DevExpress.XtraBars.BarButtonItem();
			this.miAcServiceEdit = new DevExpress.XtraBars.BarButtonItem();
			this.miAcServiceDelete = new DevExpress.XtraBars.BarButtonItem();
			this.miAcServiceDisconnect = new DevExpress.XtraBars.BarButtonItem();
			this.miGroupCCMenu = new DevExpress.XtraBars.BarSubItem();
			this.miGroupCCRegistryClean = new DevExpress.XtraBars.BarButtonItem();
			this.miGroupDFMenu = new DevExpress.XtraBars.BarSubItem();
			this.miGroupAnalyzeSystemDrives = new DevExpress.XtraBars.BarButtonItem();
			this.miGroupDFSettings = new DevExpress.XtraBars.BarButtonItem();
			this.miHostCCMenu = new DevExpress.XtraBars.BarSubItem();
			this.miHostCCRegistryClean = new DevExpress.XtraBars.BarButtonItem();
			this.miHostDFMenu = new DevExpress.XtraBars.BarSubItem();
			this.miHostDFAnalyzeSystemDrive = new DevExpress.XtraBars.BarButtonItem();
			this.miHostDFDefragSystemDrive = new DevExpress.XtraBars.BarButtonItem();
			this.miNetworkCCMenu = new DevExpress.XtraBars.BarSubItem();
			this.miNetworkCCAnalyze = new DevExpress.XtraBars.BarButtonItem();
			this.miNetworkCCClean = new DevExpress.XtraBars.BarButtonItem();
			this.miNetworkCCRegistryClean = new DevExpress.XtraBars.BarButtonItem();
			this.miNetworkDFMenu = new DevExpress.XtraBars.BarSubItem();
			this.miNetworkDFAnalyzeSystemDrives = new DevExpress.XtraBars.BarButtonItem();
			this.miNetworkDFDefragSystemDrives = new DevExpress.XtraBars.BarButtonItem();
			this.miNetworkDFSettings = new DevExpress.XtraBars.BarButtonItem();
			this.miNetworkUpgradeClient = new DevExpress.XtraBars.BarButtonItem();
			this.miGroupUpgradeClient = new DevExpress.XtraBars.BarButtonItem();
			this.miHostUpgradeClient = new DevExpress.XtraBars.BarButtonItem();
			this.miGroupReloadADGroup = new DevExpress.XtraBars.BarButtonItem();
			this.miHostPerformAudit = new DevExpress.XtraBars.BarButtonItem();
			this.miGroupPerformAudit = new DevExpress.XtraBars.BarButtonItem();
			this.miNetworkPerformAudit = new DevExpress.XtraBars.BarButtonItem();
			this.miReportRun = new DevExpress.XtraBars.BarButtonItem();
			this.miHostRestartClient = new DevExpress.XtraBars.BarButtonItem();
			this.miHostRemoteDesktop = new DevExpress.XtraBars.BarButtonItem();
			this.ilMain = new DevExpress.Utils.ImageCollection(this.components);
			this.menuHost = new DevExpress.XtraBars.PopupMenu(this.components);
			this.menuGroup = new DevExpress.XtraBars.PopupMenu(this.components);
			this.menuNetworkConnected = new DevExpress.XtraBars.PopupMenu(this.components);
			this.menuPredefinedReport = new DevExpress.XtraBars.PopupMenu(this.components);
			this.menuAdministrator = new DevExpress.XtraBars.PopupMenu(this.components);
			this.menuNetworkNotConnected = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.tvMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPredefinedReportName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ilMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.menuHost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.menuGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.menuNetworkConnected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.menuPredefinedReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.menuAdministrator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.menuNetworkNotConnected)).BeginInit();
			this.SuspendLayout();
			// 
			// tvMain
			// 
			this.tvMain.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
			this.tvMain.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tvMain.Appearance.FocusedCell.Options.UseBackColor = true;
			this.tvMain.Appearance.FocusedCell.Options.UseForeColor = true;
			this.tvMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.tvMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.colMain});
			this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvMain.Location = new System.Drawing.Point(0, 0);
			this.tvMain.MenuManager = this.barManager;
			this.tvMain.Name = "tvMain";
			this.tvMain.OptionsBehavior.AutoChangeParent = false;
			this.tvMain.OptionsBehavior.AutoMoveRowFocus = true;
			this.tvMain.OptionsLayout.AddNewColumns = false;
			this.tvMain.OptionsMenu.EnableColumnMenu = false;
			this.tvMain.OptionsMenu.EnableFooterMenu = false;
			this.tvMain.OptionsPrint.PrintTree = false;
			this.tvMain.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.tvMain.OptionsView.ShowColumns = false;
			this.tvMain.OptionsView.ShowFocusedFrame = false;
			this.tvMain.OptionsView.ShowHorzLines = false;
			this.tvMain.OptionsView.ShowIndicator = false;
			this.tvMain.OptionsView.ShowVertLines = false;
			this.tvMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.txtPredefinedReportName});
			this.tvMain.SelectImageList = this.ilMain;
			this.tvMain.Size = new System.Drawing.Size(150, 150);
			this.tvMain.TabIndex = 0;
			this.tvMain.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.tvMain_BeforeExpand);
			this.tvMain.BeforeCollapse += new DevExpress.XtraTreeList.BeforeCollapseEventHandler(this.tvMain_BeforeCollapse);
			this.tvMain.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.tvMain_BeforeFocusNode);
			this.tvMain.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tvMain_AfterFocusNode);
			this.tvMain.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tvMain_FocusedNodeChanged);
			this.tvMain.SelectionChanged += new System.EventHandler(this.tvMain_SelectionChanged);
			this.tvMain.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tvMain_CustomDrawNodeCell);
			this.tvMain.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.tvMain_PopupMenuShowing);
			this.tvMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvMain_KeyDown);
			this.tvMain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tvMain_KeyUp);
			this.tvMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvMain_MouseDoubleClick);
			this.tvMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvMain_MouseDown);
			// 
			// colMain
			// 
			this.colMain.Caption = "treeListColumn1";
			this.colMain.ColumnEdit = this.txtPredefinedReportName;
			this.colMain.FieldName = "colMain";
			this.colMain.MinWidth = 33;
			this.colMain.Name = "colMain";
			this.colMain.OptionsColumn.AllowEdit = false;
			this.colMain.OptionsColumn.AllowMove = false;
			this.colMain.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colMain.OptionsColumn.AllowSort = false;
			this.colMain.Visible = true;
			this.colMain.VisibleIndex = 0;
			// 
			// txtPredefinedReportName
			// 
			this.txtPredefinedReportName.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.txtPredefinedReportName.AutoHeight = false;
			this.txtPredefinedReportName.MaxLength = 35;
			this.txtPredefinedReportName.Name = "txtPredefinedReportName";
			// 
			// barManager
			// 
			this.barManager.AllowCustomization = false;
			this.barManager.Controller = this.barAndDockingController1;
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.miHostProperties,
			this.miHostCCSettings,
			this.miHostCCAnalyze,
			this.miHostCCClean,
			this.miHostInstallClient,
			this.miHostUninstallClient,
			this.miHostRefresh,
			this.miHostDelete,
			this.miGroupAddNewHost,
			this.miGroupProperties,
			this.miGroupCCSettings,
			this.miDeleteGroup,
			this.miAnalyzeGroup,
			this.miCleanGroup,
			this.miGroupInstallClient,
			this.miGroupUninstallClient,
			this.miRefreshGroup,
			this.miNetworkScanHosts,
			this.miNetworkCCSettings,
			this.miNetworkAddGroup,
			this.miNetworkInstallClient,
			this.miNetworkUninstallClient,
			this.miNetworkRefresh,
			this.miMoveHostToGroup,
			this.miHostDFSettings,
			this.miReportRemove,
			this.miReportEdit,
			this.miGroupDefragSystemDrives,
			this.miGroupAddNewGroup,
			this.miAdministratorAddNetwork,
			this.miAcServiceConnect,
			this.miAcServiceEdit,
			this.miAcServiceDelete,
			this.miAcServiceDisconnect,
			this.miGroupCCMenu,
			this.miGroupDFMenu,
			this.miGroupAnalyzeSystemDrives,
			this.miGroupDFSettings,
			this.miHostCCMenu,
			this.miHostDFMenu,
			this.miHostDFAnalyzeSystemDrive,
			this.miHostDFDefragSystemDrive,
			this.miNetworkCCMenu,
			this.miNetworkDFMenu,
			this.miNetworkDFAnalyzeSystemDrives,
			this.miNetworkDFDefragSystemDrives,
			this.miNetworkDFSettings,
			this.miNetworkCCAnalyze,
			this.miNetworkCCClean,
			this.miNetworkUpgradeClient,
			this.miGroupUpgradeClient,
			this.miHostUpgradeClient,
			this.miGroupReloadADGroup,
			this.miHostPerformAudit,
			this.miGroupPerformAudit,
			this.miNetworkPerformAudit,
			this.miReportRun,
			this.miHostRestartClient,
			this.miHostCCRegistryClean,
			this.miGroupCCRegistryClean,
			this.miNetworkCCRegistryClean,
			this.miHostRemoteDesktop});
			this.barManager.MaxItemId = 69;
			// 
			// barAndDockingController1
			// 
			this.barAndDockingController1.PaintStyleName = "WindowsXP";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(150, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 150);
			this.barDockControlBottom.Size = new System.Drawing.Size(150, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 150);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(150, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 150);
			// 
			// miHostProperties
			// 
			this.miHostProperties.Caption = "Edit host...";
			this.miHostProperties.Id = 1;
			this.miHostProperties.Name = "miHostProperties";
			this.miHostProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHostProperties_ItemClick);
			// 
			// miHostCCSettings
			// 
			this.miHostCCSettings.Caption = "Settings...";
			this.miHostCCSettings.Id = 2;
			this.miHostCCSettings.Name = "miHostCCSettings";
			this.miHostCCSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHostCCSettings_ItemClick);
			// 
			// miHostCCAnalyze
			// 
			this.miHostCCAnalyze.Caption = "Analyze";
			this.miHostCCAnalyze.Id = 4;
			this.miHostCCAnalyze.Name = "miHostCCAnalyze";
			this.miHostCCAnalyze.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHostCCAnalyze_ItemClick);
			// 
			// miHostCCClean
			// 
			this.miHostCCClean.Caption = "Clean";
			this.miHostCCClean.Id = 5;
			this.miHostCCClean.Name = "miHostCCClean";
			this.miHostCCClean.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHostCCClean_ItemClick);
			// 
			// miHostInstallClient
			// 
			this.miHostInstallClient.Caption = "Install client";
			this.miHostInstallClient.Id = 6;
			this.miHostInstallClient.Name = "miHostInstallClient";
			this.miHostInstallClient.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHostInstallClient_ItemClick);
			// 
			// miHostUninstallClient
			// 
			this.miHostUninstallClient.Caption = "Uninstall client";
			this.miHostUninstallClient.Id = 7;
			this.miHostUninstallClient.Name = "miHostUninstallClient";
			this.miHostUninstallClient.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHostUninstallClient_ItemClick);
			// 
			// miHostRefresh
			// 
			this.miHostRefresh.Caption = "Refresh";
			this.miHostRefresh.Id = 8;
			this.miHostRefresh.Name = "miHostRefresh";
			this.miHostRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHostRefresh_ItemClick);
			// 
			// miHostDelete
			// 
			this.miHostDelete.Caption = "Delete host";
			this.miHostDelete.Id = 9;
			this.miHostDelete.Name = "miHostDelete";
			this.miHostDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHostDelete_ItemClick);
			// 
			// miGroupAddNewHost
			// 
			this.miGroupAddNewHost.Caption = "Add host...";
			this.miGroupAddNewHost.Id = 10;
			this.miGroupAddNewHost.Name = "miGroupAddNewHost";
			this.miGroupAddNewHost.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupAddNewHost_ItemClick);
			// 
			// miGroupProperties
			// 
			this.miGroupProperties.Caption = "Edit group...";
			this.miGroupProperties.Id = 11;
			this.miGroupProperties.Name = "miGroupProperties";
			this.miGroupProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupProperties_ItemClick);
			// 
			// miGroupCCSettings
			// 
			this.miGroupCCSettings.Caption = "Settings...";
			this.miGroupCCSettings.Id = 12;
			this.miGroupCCSettings.Name = "miGroupCCSettings";
			this.miGroupCCSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupCCSettings_ItemClick);
			// 
			// miDeleteGroup
			// 
			this.miDeleteGroup.Caption = "Delete group";
			this.miDeleteGroup.Id = 13;
			this.miDeleteGroup.Name = "miDeleteGroup";
			this.miDeleteGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupDelete_ItemClick);
			// 
			// miAnalyzeGroup
			// 
			this.miAnalyzeGroup.Caption = "Analyze";
			this.miAnalyzeGroup.Id = 14;
			this.miAnalyzeGroup.Name = "miAnalyzeGroup";
			this.miAnalyzeGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupAnalyze_ItemClick);
			// 
			// miCleanGroup
			// 
			this.miCleanGroup.Caption = "Clean";
			this.miCleanGroup.Id = 15;
			this.miCleanGroup.Name = "miCleanGroup";
			this.miCleanGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupClean_ItemClick);
			// 
			// miGroupInstallClient
			// 
			this.miGroupInstallClient.Caption = "Install client";
			this.miGroupInstallClient.Id = 16;
			this.miGroupInstallClient.Name = "miGroupInstallClient";
			this.miGroupInstallClient.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupInstallClient_ItemClick);
			// 
			// miGroupUninstallClient
			// 
			this.miGroupUninstallClient.Caption = "Uninstall client";
			this.miGroupUninstallClient.Id = 17;
			this.miGroupUninstallClient.Name = "miGroupUninstallClient";
			this.miGroupUninstallClient.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupUninstallClient_ItemClick);
			// 
			// miRefreshGroup
			// 
			this.miRefreshGroup.Caption = "Refresh";
			this.miRefreshGroup.Id = 18;
			this.miRefreshGroup.Name = "miRefreshGroup";
			this.miRefreshGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupRefresh_ItemClick);
			// 
			// miNetworkScanHosts
			// 
			this.miNetworkScanHosts.Caption = "Scan for hosts";
			this.miNetworkScanHosts.Id = 19;
			this.miNetworkScanHosts.Name = "miNetworkScanHosts";
			this.miNetworkScanHosts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miScanHosts_ItemClick);
			// 
			// miNetworkCCSettings
			// 
			this.miNetworkCCSettings.Caption = "Settings...";
			this.miNetworkCCSettings.Id = 20;
			this.miNetworkCCSettings.Name = "miNetworkCCSettings";
			this.miNetworkCCSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miNetworkCCSettings_ItemClick);
			// 
			// miNetworkAddGroup
			// 
			this.miNetworkAddGroup.Caption = "Add group...";
			this.miNetworkAddGroup.Id = 21;
			this.miNetworkAddGroup.Name = "miNetworkAddGroup";
			this.miNetworkAddGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miNetworkAddNewGroup_ItemClick);
			// 
			// miNetworkInstallClient
			// 
			this.miNetworkInstallClient.Caption = "Install client";
			this.miNetworkInstallClient.Id = 22;
			this.miNetworkInstallClient.Name = "miNetworkInstallClient";
			this.miNetworkInstallClient.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miNetworkInstallClient_ItemClick);
			// 
			// miNetworkUninstallClient
			// 
			this.miNetworkUninstallClient.Caption = "Uninstall client";
			this.miNetworkUninstallClient.Id = 23;
			this.miNetworkUninstallClient.Name = "miNetworkUninstallClient";
			this.miNetworkUninstallClient.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miNetworkUninstallClient_ItemClick);
			// 
			// miNetworkRefresh
			// 
			this.miNetworkRefresh.Caption = "Refresh";
			this.miNetworkRefresh.Id = 24;
			this.miNetworkRefresh.Name = "miNetworkRefresh";
			this.miNetworkRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miNetworkRefresh_ItemClick);
			// 
			// miMoveHostToGroup
			// 
			this.miMoveHostToGroup.Caption = "Move to group";
			this.miMoveHostToGroup.Id = 25;
			this.miMoveHostToGroup.Name = "miMoveHostToGroup";
			// 
			// miHostDFSettings
			// 
			this.miHostDFSettings.Caption = "Settings...";
			this.miHostDFSettings.Id = 27;
			this.miHostDFSettings.Name = "miHostDFSettings";
			this.miHostDFSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHostDFSettings_ItemClick);
			// 
			// miReportRemove
			// 
			this.miReportRemove.Caption = "Delete report";
			this.miReportRemove.Id = 30;
			this.miReportRemove.Name = "miReportRemove";
			this.miReportRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miReportRemove_ItemClick);
			// 
			// miReportEdit
			// 
			this.miReportEdit.Caption = "Edit report...";
			this.miReportEdit.Id = 31;
			this.miReportEdit.Name = "miReportEdit";
			this.miReportEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miReportEdit_ItemClick);
			// 
			// miGroupDefragSystemDrives
			// 
			this.miGroupDefragSystemDrives.Caption = "Defrag system drives";
			this.miGroupDefragSystemDrives.Id = 32;
			this.miGroupDefragSystemDrives.Name = "miGroupDefragSystemDrives";
			this.miGroupDefragSystemDrives.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupDefragSystemDrives_ItemClick);
			// 
			// miGroupAddNewGroup
			// 
			this.miGroupAddNewGroup.Caption = "Add group...";
			this.miGroupAddNewGroup.Id = 33;
			this.miGroupAddNewGroup.Name = "miGroupAddNewGroup";
			this.miGroupAddNewGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupAddNewGroup_ItemClick);
			// 
			// miAdministratorAddNetwork
			// 
			this.miAdministratorAddNetwork.Caption = "Add network...";
			this.miAdministratorAddNetwork.Id = 34;
			this.miAdministratorAddNetwork.Name = "miAdministratorAddNetwork";
			this.miAdministratorAddNetwork.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miAdministratorAddNetwork_ItemClick);
			// 
			// miAcServiceConnect
			// 
			this.miAcServiceConnect.Caption = "Connect...";
			this.miAcServiceConnect.Id = 35;
			this.miAcServiceConnect.Name = "miAcServiceConnect";
			this.miAcServiceConnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miAcServiceConnect_ItemClick);
			// 
			// miAcServiceEdit
			// 
			this.miAcServiceEdit.Caption = "Edit network...";
			this.miAcServiceEdit.Id = 36;
			this.miAcServiceEdit.Name = "miAcServiceEdit";
			this.miAcServiceEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miAcServiceEdit_ItemClick);
			// 
			// miAcServiceDelete
			// 
			this.miAcServiceDelete.Caption = "Delete network";
			this.miAcServiceDelete.Id = 37;
			this.miAcServiceDelete.Name = "miAcServiceDelete";
			this.miAcServiceDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miAcServiceDelete_ItemClick);
			// 
			// miAcServiceDisconnect
			// 
			this.miAcServiceDisconnect.Caption = "Disconnect";
			this.miAcServiceDisconnect.Id = 40;
			this.miAcServiceDisconnect.Name = "miAcServiceDisconnect";
			this.miAcServiceDisconnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miAcServiceDisconnect_ItemClick);
			// 
			// miGroupCCMenu
			// 
			this.miGroupCCMenu.Caption = "ZalreTra";
			this.miGroupCCMenu.Id = 41;
			this.miGroupCCMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.miAnalyzeGroup),
			new DevExpress.XtraBars.LinkPersistInfo(this.miCleanGroup),
			new DevExpress.XtraBars.LinkPersistInfo(this.miGroupCCRegistryClean),
			new DevExpress.XtraBars.LinkPersistInfo(this.miGroupCCSettings)});
			this.miGroupCCMenu.Name = "miGroupCCMenu";
			// 
			// miGroupCCRegistryClean
			// 
			this.miGroupCCRegistryClean.Caption = "Fix registry issues";
			this.miGroupCCRegistryClean.Id = 66;
			this.miGroupCCRegistryClean.Name = "miGroupCCRegistryClean";
			this.miGroupCCRegistryClean.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupCCRegistryClean_ItemClick);
			// 
			// miGroupDFMenu
			// 
			this.miGroupDFMenu.Caption = "Defraggler";
			this.miGroupDFMenu.Id = 42;
			this.miGroupDFMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.miGroupAnalyzeSystemDrives),
			new DevExpress.XtraBars.LinkPersistInfo(this.miGroupDefragSystemDrives),
			new DevExpress.XtraBars.LinkPersistInfo(this.miGroupDFSettings)});
			this.miGroupDFMenu.Name = "miGroupDFMenu";
			// 
			// miGroupAnalyzeSystemDrives
			// 
			this.miGroupAnalyzeSystemDrives.Caption = "Analyze system drives";
			this.miGroupAnalyzeSystemDrives.Id = 43;
			this.miGroupAnalyzeSystemDrives.Name = "miGroupAnalyzeSystemDrives";
			this.miGroupAnalyzeSystemDrives.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupAnalyzeSystemDrives_ItemClick);
			// 
			// miGroupDFSettings
			// 
			this.miGroupDFSettings.Caption = "Settings...";
			this.miGroupDFSettings.Id = 44;
			this.miGroupDFSettings.Name = "miGroupDFSettings";
			this.miGroupDFSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupDFSettings_ItemClick);
			// 
			// miHostCCMenu
			// 
			this.miHostCCMenu.Caption = "ZalreTra";
			this.miHostCCMenu.Id = 45;
			this.miHostCCMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostCCAnalyze),
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostCCClean),
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostCCRegistryClean),
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostCCSettings)});
			this.miHostCCMenu.Name = "miHostCCMenu";
			// 
			// miHostCCRegistryClean
			// 
			this.miHostCCRegistryClean.Caption = "Fix registry issues";
			this.miHostCCRegistryClean.Id = 65;
			this.miHostCCRegistryClean.Name = "miHostCCRegistryClean";
			this.miHostCCRegistryClean.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHostCCRegistryClean_ItemClick);
			// 
			// miHostDFMenu
			// 
			this.miHostDFMenu.Caption = "Defraggler";
			this.miHostDFMenu.Id = 46;
			this.miHostDFMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostDFAnalyzeSystemDrive),
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostDFDefragSystemDrive),
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostDFSettings)});
			this.miHostDFMenu.Name = "miHostDFMenu";
			// 
			// miHostDFAnalyzeSystemDrive
			// 
			this.miHostDFAnalyzeSystemDrive.Caption = "Analyze system drive";
			this.miHostDFAnalyzeSystemDrive.Id = 47;
			this.miHostDFAnalyzeSystemDrive.Name = "miHostDFAnalyzeSystemDrive";
			this.miHostDFAnalyzeSystemDrive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHostDFAnalyzeSystemDrive_ItemClick);
			// 
			// miHostDFDefragSystemDrive
			// 
			this.miHostDFDefragSystemDrive.Caption = "Defrag system drive";
			this.miHostDFDefragSystemDrive.Id = 48;
			this.miHostDFDefragSystemDrive.Name = "miHostDFDefragSystemDrive";
			this.miHostDFDefragSystemDrive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHostDFDefragSystemDrive_ItemClick);
			// 
			// miNetworkCCMenu
			// 
			this.miNetworkCCMenu.Caption = "ZalreTra";
			this.miNetworkCCMenu.Id = 49;
			this.miNetworkCCMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.miNetworkCCAnalyze),
			new DevExpress.XtraBars.LinkPersistInfo(this.miNetworkCCClean),
			new DevExpress.XtraBars.LinkPersistInfo(this.miNetworkCCRegistryClean),
			new DevExpress.XtraBars.LinkPersistInfo(this.miNetworkCCSettings)});
			this.miNetworkCCMenu.Name = "miNetworkCCMenu";
			// 
			// miNetworkCCAnalyze
			// 
			this.miNetworkCCAnalyze.Caption = "Analyze";
			this.miNetworkCCAnalyze.Id = 54;
			this.miNetworkCCAnalyze.Name = "miNetworkCCAnalyze";
			this.miNetworkCCAnalyze.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miNetworkCCAnalyze_ItemClick);
			// 
			// miNetworkCCClean
			// 
			this.miNetworkCCClean.Caption = "Clean";
			this.miNetworkCCClean.Id = 55;
			this.miNetworkCCClean.Name = "miNetworkCCClean";
			this.miNetworkCCClean.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miNetworkCCClean_ItemClick);
			// 
			// miNetworkCCRegistryClean
			// 
			this.miNetworkCCRegistryClean.Caption = "Fix registry issues";
			this.miNetworkCCRegistryClean.Id = 67;
			this.miNetworkCCRegistryClean.Name = "miNetworkCCRegistryClean";
			this.miNetworkCCRegistryClean.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miNetworkCCRegistryClean_ItemClick);
			// 
			// miNetworkDFMenu
			// 
			this.miNetworkDFMenu.Caption = "Defraggler";
			this.miNetworkDFMenu.Id = 50;
			this.miNetworkDFMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.miNetworkDFAnalyzeSystemDrives),
			new DevExpress.XtraBars.LinkPersistInfo(this.miNetworkDFDefragSystemDrives),
			new DevExpress.XtraBars.LinkPersistInfo(this.miNetworkDFSettings)});
			this.miNetworkDFMenu.Name = "miNetworkDFMenu";
			// 
			// miNetworkDFAnalyzeSystemDrives
			// 
			this.miNetworkDFAnalyzeSystemDrives.Caption = "Analyze system drives";
			this.miNetworkDFAnalyzeSystemDrives.Id = 51;
			this.miNetworkDFAnalyzeSystemDrives.Name = "miNetworkDFAnalyzeSystemDrives";
			this.miNetworkDFAnalyzeSystemDrives.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miNetworkDFAnalyzeSystemDrives_ItemClick);
			// 
			// miNetworkDFDefragSystemDrives
			// 
			this.miNetworkDFDefragSystemDrives.Caption = "Defrag system drives";
			this.miNetworkDFDefragSystemDrives.Id = 52;
			this.miNetworkDFDefragSystemDrives.Name = "miNetworkDFDefragSystemDrives";
			this.miNetworkDFDefragSystemDrives.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miNetworkDFDefragSystemDrives_ItemClick);
			// 
			// miNetworkDFSettings
			// 
			this.miNetworkDFSettings.Caption = "Settings...";
			this.miNetworkDFSettings.Id = 53;
			this.miNetworkDFSettings.Name = "miNetworkDFSettings";
			this.miNetworkDFSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miNetworkDFSettings_ItemClick);
			// 
			// miNetworkUpgradeClient
			// 
			this.miNetworkUpgradeClient.Caption = "Upgrade client";
			this.miNetworkUpgradeClient.Id = 56;
			this.miNetworkUpgradeClient.Name = "miNetworkUpgradeClient";
			this.miNetworkUpgradeClient.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.miNetworkUpgradeClient.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miNetworkUpgradeClient_ItemClick);
			// 
			// miGroupUpgradeClient
			// 
			this.miGroupUpgradeClient.Caption = "Upgrade client";
			this.miGroupUpgradeClient.Id = 57;
			this.miGroupUpgradeClient.Name = "miGroupUpgradeClient";
			this.miGroupUpgradeClient.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.miGroupUpgradeClient.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupUpgradeClient_ItemClick);
			// 
			// miHostUpgradeClient
			// 
			this.miHostUpgradeClient.Caption = "Upgrade client";
			this.miHostUpgradeClient.Id = 58;
			this.miHostUpgradeClient.Name = "miHostUpgradeClient";
			this.miHostUpgradeClient.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHostUpgradeClient_ItemClick);
			// 
			// miGroupReloadADGroup
			// 
			this.miGroupReloadADGroup.Caption = "Reload...";
			this.miGroupReloadADGroup.Id = 59;
			this.miGroupReloadADGroup.Name = "miGroupReloadADGroup";
			this.miGroupReloadADGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupReloadADGroup_ItemClick);
			// 
			// miHostPerformAudit
			// 
			this.miHostPerformAudit.Caption = "Perform audit";
			this.miHostPerformAudit.Id = 60;
			this.miHostPerformAudit.Name = "miHostPerformAudit";
			this.miHostPerformAudit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHostPerformAudit_ItemClick);
			// 
			// miGroupPerformAudit
			// 
			this.miGroupPerformAudit.Caption = "Perform audit";
			this.miGroupPerformAudit.Id = 61;
			this.miGroupPerformAudit.Name = "miGroupPerformAudit";
			this.miGroupPerformAudit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miGroupPerformAudit_ItemClick);
			// 
			// miNetworkPerformAudit
			// 
			this.miNetworkPerformAudit.Caption = "Perform audit";
			this.miNetworkPerformAudit.Id = 62;
			this.miNetworkPerformAudit.Name = "miNetworkPerformAudit";
			this.miNetworkPerformAudit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miNetworkPerformAudit_ItemClick);
			// 
			// miReportRun
			// 
			this.miReportRun.Caption = "Run Report";
			this.miReportRun.Id = 63;
			this.miReportRun.Name = "miReportRun";
			this.miReportRun.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miReportRun_ItemClick);
			// 
			// miHostRestartClient
			// 
			this.miHostRestartClient.Caption = "Restart client";
			this.miHostRestartClient.Id = 64;
			this.miHostRestartClient.Name = "miHostRestartClient";
			this.miHostRestartClient.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.miHostRestartClient.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHostRestartClient_ItemClick);
			// 
			// miHostRemoteDesktop
			// 
			this.miHostRemoteDesktop.Caption = "Remote desktop";
			this.miHostRemoteDesktop.Id = 68;
			this.miHostRemoteDesktop.Name = "miHostRemoteDesktop";
			this.miHostRemoteDesktop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHostRemoteDesktop_ItemClick);
			// 
			// ilMain
			// 
			// 
			// menuHost
			// 
			this.menuHost.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.miMoveHostToGroup),
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostProperties, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostDelete),
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostInstallClient, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostUpgradeClient),
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostUninstallClient),
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostRestartClient),
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostPerformAudit, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostCCMenu),
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostDFMenu),
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostRemoteDesktop),
			new DevExpress.XtraBars.LinkPersistInfo(this.miHostRefresh, true)});
			this.menuHost.Manager = this.barManager;
			this.menuHost.Name = "menuHost";
			// 
			// menuGroup
			// 
			this.menuGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.miGroupAddNewGroup),
			new DevExpress.XtraBars.LinkPersistInfo(this.miGroupProperties),
			new DevExpress.XtraBars.LinkPersistInfo(this.miDeleteGroup),
			new DevExpress.XtraBars.LinkPersistInfo(this.miGroupAddNewHost, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.miGroupInstallClient, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.miGroupUpgradeClient),
			new DevExpress.XtraBars.LinkPersistInfo(this.miGroupUninstallClient),
			new DevExpress.XtraBars.LinkPersistInfo(this.miGroupPerformAudit, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.miGroupCCMenu, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.miGroupDFMenu),
			new DevExpress.XtraBars.LinkPersistInfo(this.miGroupReloadADGroup, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.miRefreshGroup)});
			this.menuGroup.Manager = this.barManager;
			this.menuGroup.Name = "menuGroup";
			// 
			// menuNetworkConnected
			// 
			this.menuNetworkConnected.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.miNetworkScanHosts),
			new DevExpress.XtraBars.LinkPersistInfo(this.miAcServiceDisconnect),
			new DevExpress.XtraBars.LinkPersistInfo(this.miAcServiceEdit, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.miAcServiceDelete),
			new DevExpress.XtraBars.LinkPersistInfo(this.miNetworkAddGroup, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.miNetworkInstallClient, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.miNetworkUpgradeClient),
			new DevExpress.XtraBars.LinkPersistInfo(this.miNetworkUninstallClient),
			new DevExpress.XtraBars.LinkPersistInfo(this.miNetworkPerformAudit, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.miNetworkCCMenu),
			new DevExpress.XtraBars.LinkPersistInfo(this.miNetworkDFMenu),
			new DevExpress.XtraBars.LinkPersistInfo(this.miNetworkRefresh, true)});
			this.menuNetworkConnected.Manager = this.barManager;
			this.menuNetworkConnected.Name = "menuNetworkConnected";
			// 
			// menuPredefinedReport
			// 
			this.menuPredefinedReport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.miReportRun, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.miReportEdit, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.miReportRemove)});
			this.menuPredefinedReport.Manager = this.barManager;
			this.menuPredefinedReport.Name = "menuPredefinedReport";
			// 
			// menuAdministrator
			// 
			this.menuAdministrator.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.miAdministratorAddNetwork)});
			this.menuAdministrator.Manager = this.barManager;
			this.menuAdministrator.Name = "menuAdministrator";
			// 
			// menuNetworkNotConnected
			// 
			this.menuNetworkNotConnected.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.miAcServiceConnect),
			new DevExpress.XtraBars.LinkPersistInfo(this.miAcServiceEdit, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.miAcServiceDelete)});
			this.menuNetworkNotConnected.Manager = this.barManager;
			this.menuNetworkNotConnected.Name = "menuNetworkNotConnected";
			// 
			// NetworkTreeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tvMain);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "NetworkTreeControl";
			this.Load += new System.EventHandler(this.NetworkTreeControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.tvMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPredefinedReportName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ilMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.menuHost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.menuGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.menuNetworkConnected)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.menuPredefinedReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.menuAdministrator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.menuNetworkNotConnected)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
