namespace Norravo.DRANENEX.Windows.UI.Controls
{
    partial class CCPluginGroupControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CCPluginGroupControl));
            this.tcMain = new Norravo.DRANENEX.Windows.UI.Controls.PFXtraTabControl();
            this.tabCleaner = new Norravo.DRANENEX.Windows.UI.Controls.PFXtraTabPage();
            this.szalreTra = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlCleanerSaveRules = new DevExpress.XtraEditors.PanelControl();
            this.btnCleanerSaveRules = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.tzalreTra = new Norravo.DRANENEX.Windows.UI.Controls.PFXtraTabControl();
            this.tabWindows = new Norravo.DRANENEX.Windows.UI.Controls.PFXtraTabPage();
            this.tvCleanerWinRules = new Norravo.DRANENEX.Windows.UI.Controls.CCRulesTreeView(Norravo.DRANENEX.Windows.UI.Controls.CCRulesTreeView.TreeType.Cleaner);
            this.pnlCleanerWinRulesMode = new DevExpress.XtraEditors.PanelControl();
            this.rbCleanerWindowsDefault = new DevExpress.XtraEditors.CheckEdit();
            this.rbCleanerWindowsCustom = new DevExpress.XtraEditors.CheckEdit();
            this.tabApplications = new Norravo.DRANENEX.Windows.UI.Controls.PFXtraTabPage();
            this.tvCleanerAppRules = new Norravo.DRANENEX.Windows.UI.Controls.CCRulesTreeView(Norravo.DRANENEX.Windows.UI.Controls.CCRulesTreeView.TreeType.Cleaner);
            this.pnlCleanerAppRulesMode = new DevExpress.XtraEditors.PanelControl();
            this.rbCleanerAppDefault = new DevExpress.XtraEditors.CheckEdit();
            this.rbCleanerAppCustom = new DevExpress.XtraEditors.CheckEdit();
            this.tabUsers = new Norravo.DRANENEX.Windows.UI.Controls.PFXtraTabPage();
            this.lvCleanerUsers = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.pnlCleanerUsersMode = new DevExpress.XtraEditors.PanelControl();
            this.rbCleanerUsersSpecific = new DevExpress.XtraEditors.CheckEdit();
            this.rbCleanerUsersAll = new DevExpress.XtraEditors.CheckEdit();
            this.groupCleanerResultsView = new Norravo.DRANENEX.Windows.UI.Controls.GroupCZalreTraResultsViewControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnCleanerCancel = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnCleanerClean = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnCleanerAnalyze = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.tabRegistry = new Norravo.DRANENEX.Windows.UI.Controls.PFXtraTabPage();
            this.scRegistry = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlRegRules = new Norravo.DRANENEX.Windows.UI.Controls.ZalreTra.CCRegistryGroupControl();
            this.pnlRegSaveRules = new DevExpress.XtraEditors.PanelControl();
            this.btnRegSaveRules = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.gcRegResults = new Norravo.DRANENEX.Windows.UI.Controls.CustomGridControl();
            this.gvRegResults = new Norravo.DRANENEX.Windows.UI.Controls.CustomGridView();
            this.colIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repIconEdit = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colHost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemsToBeFixed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnRegCancel = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnRegFix = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnRegScan = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.tabTools = new Norravo.DRANENEX.Windows.UI.Controls.PFXtraTabPage();
            this.tcTools = new Norravo.DRANENEX.Windows.UI.Controls.PFXtraTabControl();
            this.tabToolsStartup = new Norravo.DRANENEX.Windows.UI.Controls.PFXtraTabPage();
            this.ccStartupViewCtrl = new Norravo.DRANENEX.Windows.UI.Controls.ZalreTra.CCStartupViewControl();
            this.tabToolsUninstall = new Norravo.DRANENEX.Windows.UI.Controls.PFXtraTabPage();
            this.ccUninstallViewControl1 = new Norravo.DRANENEX.Windows.UI.Controls.CCUninstallViewControl();
            this.pmCleanerTab = new DevExpress.XtraBars.PopupMenu(this.components);
            this.miCheckAll = new DevExpress.XtraBars.BarButtonItem();
            this.miUncheckAll = new DevExpress.XtraBars.BarButtonItem();
            this.miRestoreDefault = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barAndDockingController1 = new Norravo.DRANENEX.Windows.UI.Controls.PFBarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.miSortBy = new DevExpress.XtraBars.BarSubItem();
            this.miHost = new DevExpress.XtraBars.BarCheckItem();
            this.miItemsToBeFixed = new DevExpress.XtraBars.BarCheckItem();
            this.miStatus = new DevExpress.XtraBars.BarCheckItem();
            this.miSaveToTextFile = new DevExpress.XtraBars.BarButtonItem();
            this.menuHostsList = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ilMain = new DevExpress.Utils.ImageCollection(this.components);
            this.frmSaveToFile = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).BeginInit();
            this.tcMain.SuspendLayout();
            this.tabCleaner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.szalreTra)).BeginInit();
            this.szalreTra.Panel1.SuspendLayout();
            this.szalreTra.Panel2.SuspendLayout();
            this.szalreTra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCleanerSaveRules)).BeginInit();
            this.pnlCleanerSaveRules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tzalreTra)).BeginInit();
            this.tzalreTra.SuspendLayout();
            this.tabWindows.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCleanerWinRulesMode)).BeginInit();
            this.pnlCleanerWinRulesMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbCleanerWindowsDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCleanerWindowsCustom.Properties)).BeginInit();
            this.tabApplications.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCleanerAppRulesMode)).BeginInit();
            this.pnlCleanerAppRulesMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbCleanerAppDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCleanerAppCustom.Properties)).BeginInit();
            this.tabUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvCleanerUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCleanerUsersMode)).BeginInit();
            this.pnlCleanerUsersMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbCleanerUsersSpecific.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCleanerUsersAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.tabRegistry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scRegistry)).BeginInit();
            this.scRegistry.Panel1.SuspendLayout();
            this.scRegistry.Panel2.SuspendLayout();
            this.scRegistry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRegSaveRules)).BeginInit();
            this.pnlRegSaveRules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRegResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRegResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repIconEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.tabTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcTools)).BeginInit();
            this.tcTools.SuspendLayout();
            this.tabToolsStartup.SuspendLayout();
            this.tabToolsUninstall.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmCleanerTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuHostsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilMain)).BeginInit();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Appearance.BackColor = System.Drawing.Color.White;
            this.tcMain.Appearance.Options.UseBackColor = true;
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(4, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tcMain.SelectedTabPage = this.tabCleaner;
            this.tcMain.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.tcMain.Size = new System.Drawing.Size(594, 398);
            this.tcMain.TabIndex = 0;
            this.tcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabCleaner,
            this.tabRegistry,
            this.tabTools});
            this.tcMain.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tcMain_SelectedPageChanging);
            // 
            // tabCleaner
            // 
            this.tabCleaner.AlignedToRight = false;
            this.tabCleaner.Controls.Add(this.szalreTra);
            this.tabCleaner.ExtraHeight = 0;
            this.tabCleaner.ExtraWidth = 0;
            this.tabCleaner.IsAlignedToRight = false;
            this.tabCleaner.Name = "tabCleaner";
            this.tabCleaner.Size = new System.Drawing.Size(588, 370);
            this.tabCleaner.Text = "Cleaner";
            // 
            // szalreTra
            // 
            this.szalreTra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.szalreTra.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.szalreTra.Location = new System.Drawing.Point(0, 0);
            this.szalreTra.Name = "szalreTra";
            // 
            // szalreTra.Panel1
            // 
            this.szalreTra.Panel1.Controls.Add(this.pnlCleanerSaveRules);
            this.szalreTra.Panel1.Controls.Add(this.tzalreTra);
            this.szalreTra.Panel1.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.szalreTra.Panel1.Text = "Panel1";
            // 
            // szalreTra.Panel2
            // 
            this.szalreTra.Panel2.Controls.Add(this.groupCleanerResultsView);
            this.szalreTra.Panel2.Controls.Add(this.panelControl4);
            this.szalreTra.Panel2.Padding = new System.Windows.Forms.Padding(0, 4, 4, 0);
            this.szalreTra.Panel2.Text = "Panel2";
            this.szalreTra.Size = new System.Drawing.Size(588, 370);
            this.szalreTra.SplitterDistance = 233;
            this.szalreTra.SplitterWidth = 1;
            this.szalreTra.TabIndex = 0;
            this.szalreTra.TabStop = false;
            this.szalreTra.Text = "splitContainerControl2";
            // 
            // pnlCleanerSaveRules
            // 
            this.pnlCleanerSaveRules.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCleanerSaveRules.Controls.Add(this.btnCleanerSaveRules);
            this.pnlCleanerSaveRules.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCleanerSaveRules.Location = new System.Drawing.Point(4, 326);
            this.pnlCleanerSaveRules.Name = "pnlCleanerSaveRules";
            this.pnlCleanerSaveRules.Size = new System.Drawing.Size(229, 44);
            this.pnlCleanerSaveRules.TabIndex = 1;
            // 
            // btnCleanerSaveRules
            // 
            this.btnCleanerSaveRules.Appearance.Options.UseTextOptions = true;
            this.btnCleanerSaveRules.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCleanerSaveRules.Location = new System.Drawing.Point(-1, 5);
            this.btnCleanerSaveRules.Name = "btnCleanerSaveRules";
            this.btnCleanerSaveRules.Size = new System.Drawing.Size(121, 34);
            this.btnCleanerSaveRules.TabIndex = 0;
            this.btnCleanerSaveRules.Text = "Save Cleaner Rules";
            this.btnCleanerSaveRules.Click += new System.EventHandler(this.btnCleanerSaveRules_Click);
            // 
            // tzalreTra
            // 
            this.tzalreTra.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tzalreTra.Appearance.BackColor = System.Drawing.Color.White;
            this.tzalreTra.Appearance.Options.UseBackColor = true;
            this.tzalreTra.Location = new System.Drawing.Point(4, 4);
            this.tzalreTra.Name = "tzalreTra";
            this.tzalreTra.SelectedTabPage = this.tabWindows;
            this.tzalreTra.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.tzalreTra.Size = new System.Drawing.Size(233, 326);
            this.tzalreTra.TabIndex = 0;
            this.tzalreTra.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabWindows,
            this.tabApplications,
            this.tabUsers});
            this.tzalreTra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tzalreTra_KeyDown);
            this.tzalreTra.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tzalreTra_KeyUp);
            this.tzalreTra.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tzalreTra_MouseClick);
            // 
            // tabWindows
            // 
            this.tabWindows.AlignedToRight = false;
            this.tabWindows.Controls.Add(this.tvCleanerWinRules);
            this.tabWindows.Controls.Add(this.pnlCleanerWinRulesMode);
            this.tabWindows.ExtraHeight = 0;
            this.tabWindows.ExtraWidth = 0;
            this.tabWindows.IsAlignedToRight = false;
            this.tabWindows.Name = "tabWindows";
            this.tabWindows.Size = new System.Drawing.Size(227, 298);
            this.tabWindows.Text = "Windows";
            // 
            // tvCleanerWinRules
            // 
            this.tvCleanerWinRules.Appearance.BackColor = System.Drawing.Color.White;
            this.tvCleanerWinRules.Appearance.Options.UseBackColor = true;
            this.tvCleanerWinRules.DisableAnalysis = false;
            this.tvCleanerWinRules.DisableClean = false;
            this.tvCleanerWinRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvCleanerWinRules.Location = new System.Drawing.Point(0, 59);
            this.tvCleanerWinRules.Name = "tvCleanerWinRules";
            this.tvCleanerWinRules.Padding = new System.Windows.Forms.Padding(5, 3, 0, 0);
            this.tvCleanerWinRules.Size = new System.Drawing.Size(227, 239);
            this.tvCleanerWinRules.TabIndex = 4;
            // 
            // pnlCleanerWinRulesMode
            // 
            this.pnlCleanerWinRulesMode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCleanerWinRulesMode.Controls.Add(this.rbCleanerWindowsDefault);
            this.pnlCleanerWinRulesMode.Controls.Add(this.rbCleanerWindowsCustom);
            this.pnlCleanerWinRulesMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCleanerWinRulesMode.Location = new System.Drawing.Point(0, 0);
            this.pnlCleanerWinRulesMode.Name = "pnlCleanerWinRulesMode";
            this.pnlCleanerWinRulesMode.Size = new System.Drawing.Size(227, 59);
            this.pnlCleanerWinRulesMode.TabIndex = 3;
            this.pnlCleanerWinRulesMode.Visible = false;
            // 
            // rbCleanerWindowsDefault
            // 
            this.rbCleanerWindowsDefault.Location = new System.Drawing.Point(5, 5);
            this.rbCleanerWindowsDefault.Name = "rbCleanerWindowsDefault";
            this.rbCleanerWindowsDefault.Properties.AutoWidth = true;
            this.rbCleanerWindowsDefault.Properties.Caption = "Default rules";
            this.rbCleanerWindowsDefault.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.rbCleanerWindowsDefault.Properties.RadioGroupIndex = 1;
            this.rbCleanerWindowsDefault.Size = new System.Drawing.Size(84, 19);
            this.rbCleanerWindowsDefault.TabIndex = 1;
            this.rbCleanerWindowsDefault.TabStop = false;
            this.rbCleanerWindowsDefault.CheckedChanged += new System.EventHandler(this.rbCleanerWindowsCustom_CheckedChanged);
            // 
            // rbCleanerWindowsCustom
            // 
            this.rbCleanerWindowsCustom.Location = new System.Drawing.Point(5, 30);
            this.rbCleanerWindowsCustom.Name = "rbCleanerWindowsCustom";
            this.rbCleanerWindowsCustom.Properties.AutoWidth = true;
            this.rbCleanerWindowsCustom.Properties.Caption = "Custom rules";
            this.rbCleanerWindowsCustom.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.rbCleanerWindowsCustom.Properties.RadioGroupIndex = 1;
            this.rbCleanerWindowsCustom.Size = new System.Drawing.Size(85, 19);
            this.rbCleanerWindowsCustom.TabIndex = 0;
            this.rbCleanerWindowsCustom.TabStop = false;
            this.rbCleanerWindowsCustom.CheckedChanged += new System.EventHandler(this.rbCleanerWindowsCustom_CheckedChanged);
            // 
            // tabApplications
            // 
            this.tabApplications.AlignedToRight = false;
            this.tabApplications.Controls.Add(this.tvCleanerAppRules);
            this.tabApplications.Controls.Add(this.pnlCleanerAppRulesMode);
            this.tabApplications.ExtraHeight = 0;
            this.tabApplications.ExtraWidth = 0;
            this.tabApplications.IsAlignedToRight = false;
            this.tabApplications.Name = "tabApplications";
            this.tabApplications.Size = new System.Drawing.Size(227, 298);
            this.tabApplications.Text = "Applications";
            // 
            // tvCleanerAppRules
            // 
            this.tvCleanerAppRules.Appearance.BackColor = System.Drawing.Color.White;
            this.tvCleanerAppRules.Appearance.Options.UseBackColor = true;
            this.tvCleanerAppRules.DisableAnalysis = false;
            this.tvCleanerAppRules.DisableClean = false;
            this.tvCleanerAppRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvCleanerAppRules.Location = new System.Drawing.Point(0, 59);
            this.tvCleanerAppRules.Name = "tvCleanerAppRules";
            this.tvCleanerAppRules.Padding = new System.Windows.Forms.Padding(5, 3, 0, 0);
            this.tvCleanerAppRules.Size = new System.Drawing.Size(227, 239);
            this.tvCleanerAppRules.TabIndex = 4;
            // 
            // pnlCleanerAppRulesMode
            // 
            this.pnlCleanerAppRulesMode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCleanerAppRulesMode.Controls.Add(this.rbCleanerAppDefault);
            this.pnlCleanerAppRulesMode.Controls.Add(this.rbCleanerAppCustom);
            this.pnlCleanerAppRulesMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCleanerAppRulesMode.Location = new System.Drawing.Point(0, 0);
            this.pnlCleanerAppRulesMode.Name = "pnlCleanerAppRulesMode";
            this.pnlCleanerAppRulesMode.Size = new System.Drawing.Size(227, 59);
            this.pnlCleanerAppRulesMode.TabIndex = 3;
            this.pnlCleanerAppRulesMode.Visible = false;
            // 
            // rbCleanerAppDefault
            // 
            this.rbCleanerAppDefault.Location = new System.Drawing.Point(5, 5);
            this.rbCleanerAppDefault.Name = "rbCleanerAppDefault";
            this.rbCleanerAppDefault.Properties.AutoWidth = true;
            this.rbCleanerAppDefault.Properties.Caption = "Default rules";
            this.rbCleanerAppDefault.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.rbCleanerAppDefault.Properties.RadioGroupIndex = 2;
            this.rbCleanerAppDefault.Size = new System.Drawing.Size(84, 19);
            this.rbCleanerAppDefault.TabIndex = 1;
            this.rbCleanerAppDefault.TabStop = false;
            this.rbCleanerAppDefault.CheckedChanged += new System.EventHandler(this.rbCleanerAppCustom_CheckedChanged);
            // 
            // rbCleanerAppCustom
            // 
            this.rbCleanerAppCustom.Location = new System.Drawing.Point(5, 30);
            this.rbCleanerAppCustom.Name = "rbCleanerAppCustom";
            this.rbCleanerAppCustom.Properties.AutoWidth = true;
            this.rbCleanerAppCustom.Properties.Caption = "Custom rules";
            this.rbCleanerAppCustom.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.rbCleanerAppCustom.Properties.RadioGroupIndex = 2;
            this.rbCleanerAppCustom.Size = new System.Drawing.Size(85, 19);
            this.rbCleanerAppCustom.TabIndex = 0;
            this.rbCleanerAppCustom.TabStop = false;
            this.rbCleanerAppCustom.CheckedChanged += new System.EventHandler(this.rbCleanerAppCustom_CheckedChanged);
            // 
            // tabUsers
            // 
            this.tabUsers.AlignedToRight = false;
            this.tabUsers.Controls.Add(this.lvCleanerUsers);
            this.tabUsers.Controls.Add(this.pnlCleanerUsersMode);
            this.tabUsers.ExtraHeight = 0;
            this.tabUsers.ExtraWidth = 0;
            this.tabUsers.IsAlignedToRight = false;
            this.tabUsers.Name = "tabUsers";
            this.tabUsers.Size = new System.Drawing.Size(227, 298);
            this.tabUsers.Text = "Users";
            // 
            // lvCleanerUsers
            // 
            this.lvCleanerUsers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lvCleanerUsers.CheckOnClick = true;
            this.lvCleanerUsers.DisplayMember = "Name";
            this.lvCleanerUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCleanerUsers.Location = new System.Drawing.Point(0, 59);
            this.lvCleanerUsers.Name = "lvCleanerUsers";
            this.lvCleanerUsers.Size = new System.Drawing.Size(227, 239);
            this.lvCleanerUsers.TabIndex = 4;
            // 
            // pnlCleanerUsersMode
            // 
            this.pnlCleanerUsersMode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCleanerUsersMode.Controls.Add(this.rbCleanerUsersSpecific);
            this.pnlCleanerUsersMode.Controls.Add(this.rbCleanerUsersAll);
            this.pnlCleanerUsersMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCleanerUsersMode.Location = new System.Drawing.Point(0, 0);
            this.pnlCleanerUsersMode.Name = "pnlCleanerUsersMode";
            this.pnlCleanerUsersMode.Size = new System.Drawing.Size(227, 59);
            this.pnlCleanerUsersMode.TabIndex = 3;
            // 
            // rbCleanerUsersSpecific
            // 
            this.rbCleanerUsersSpecific.Location = new System.Drawing.Point(5, 30);
            this.rbCleanerUsersSpecific.Name = "rbCleanerUsersSpecific";
            this.rbCleanerUsersSpecific.Properties.AutoWidth = true;
            this.rbCleanerUsersSpecific.Properties.Caption = "Specific users";
            this.rbCleanerUsersSpecific.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.rbCleanerUsersSpecific.Properties.RadioGroupIndex = 3;
            this.rbCleanerUsersSpecific.Size = new System.Drawing.Size(88, 19);
            this.rbCleanerUsersSpecific.TabIndex = 1;
            this.rbCleanerUsersSpecific.TabStop = false;
            // 
            // rbCleanerUsersAll
            // 
            this.rbCleanerUsersAll.Location = new System.Drawing.Point(5, 5);
            this.rbCleanerUsersAll.Name = "rbCleanerUsersAll";
            this.rbCleanerUsersAll.Properties.AutoWidth = true;
            this.rbCleanerUsersAll.Properties.Caption = "All users";
            this.rbCleanerUsersAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.rbCleanerUsersAll.Properties.RadioGroupIndex = 3;
            this.rbCleanerUsersAll.Size = new System.Drawing.Size(63, 19);
            this.rbCleanerUsersAll.TabIndex = 0;
            this.rbCleanerUsersAll.TabStop = false;
            // 
            // groupCleanerResultsView
            // 
            this.groupCleanerResultsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCleanerResultsView.Location = new System.Drawing.Point(0, 4);
            this.groupCleanerResultsView.Name = "groupCleanerResultsView";
            this.groupCleanerResultsView.Size = new System.Drawing.Size(350, 322);
            this.groupCleanerResultsView.TabIndex = 5;
            this.groupCleanerResultsView.Visible = false;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.btnCleanerCancel);
            this.panelControl4.Controls.Add(this.btnCleanerClean);
            this.panelControl4.Controls.Add(this.btnCleanerAnalyze);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 326);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(350, 44);
            this.panelControl4.TabIndex = 3;
            // 
            // btnCleanerCancel
            // 
            this.btnCleanerCancel.Appearance.Options.UseTextOptions = true;
            this.btnCleanerCancel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCleanerCancel.Location = new System.Drawing.Point(192, 5);
            this.btnCleanerCancel.Name = "btnCleanerCancel";
            this.btnCleanerCancel.Size = new System.Drawing.Size(90, 34);
            this.btnCleanerCancel.TabIndex = 2;
            this.btnCleanerCancel.Text = "Cancel";
            this.btnCleanerCancel.Click += new System.EventHandler(this.btnCleanerCancel_Click);
            // 
            // btnCleanerClean
            // 
            this.btnCleanerClean.Appearance.Options.UseTextOptions = true;
            this.btnCleanerClean.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCleanerClean.Location = new System.Drawing.Point(96, 5);
            this.btnCleanerClean.Name = "btnCleanerClean";
            this.btnCleanerClean.Size = new System.Drawing.Size(90, 34);
            this.btnCleanerClean.TabIndex = 1;
            this.btnCleanerClean.Text = "Clean";
            this.btnCleanerClean.Click += new System.EventHandler(this.btnCleanerClean_Click);
            // 
            // btnCleanerAnalyze
            // 
            this.btnCleanerAnalyze.Appearance.Options.UseTextOptions = true;
            this.btnCleanerAnalyze.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCleanerAnalyze.Location = new System.Drawing.Point(0, 5);
            this.btnCleanerAnalyze.Name = "btnCleanerAnalyze";
            this.btnCleanerAnalyze.Size = new System.Drawing.Size(90, 34);
            this.btnCleanerAnalyze.TabIndex = 0;
            this.btnCleanerAnalyze.Text = "Analyze";
            this.btnCleanerAnalyze.Click += new System.EventHandler(this.btnCleanerAnalyze_Click);
            // 
            // tabRegistry
            // 
            this.tabRegistry.AlignedToRight = false;
            this.tabRegistry.Controls.Add(this.scRegistry);
            this.tabRegistry.ExtraHeight = 0;
            this.tabRegistry.ExtraWidth = 0;
            this.tabRegistry.IsAlignedToRight = false;
            this.tabRegistry.Name = "tabRegistry";
            this.tabRegistry.Size = new System.Drawing.Size(588, 370);
            this.tabRegistry.Text = "Registry";
            // 
            // scRegistry
            // 
            this.scRegistry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scRegistry.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scRegistry.Location = new System.Drawing.Point(0, 0);
            this.scRegistry.Name = "scRegistry";
            // 
            // scRegistry.Panel1
            // 
            this.scRegistry.Panel1.Controls.Add(this.pnlRegRules);
            this.scRegistry.Panel1.Controls.Add(this.pnlRegSaveRules);
            this.scRegistry.Panel1.Padding = new System.Windows.Forms.Padding(4, 4, 0, 2);
            this.scRegistry.Panel1.Text = "Panel1";
            // 
            // scRegistry.Panel2
            // 
            this.scRegistry.Panel2.Controls.Add(this.gcRegResults);
            this.scRegistry.Panel2.Controls.Add(this.panelControl3);
            this.scRegistry.Panel2.Padding = new System.Windows.Forms.Padding(0, 4, 4, 2);
            this.scRegistry.Panel2.Text = "Panel2";
            this.scRegistry.Size = new System.Drawing.Size(588, 370);
            this.scRegistry.SplitterDistance = 233;
            this.scRegistry.TabIndex = 0;
            this.scRegistry.TabStop = false;
            this.scRegistry.Text = "splitContainerControl1";
            // 
            // pnlRegRules
            // 
            this.pnlRegRules.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlRegRules.Appearance.Options.UseBackColor = true;
            this.pnlRegRules.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRegRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRegRules.Location = new System.Drawing.Point(4, 4);
            this.pnlRegRules.Name = "pnlRegRules";
            this.pnlRegRules.Size = new System.Drawing.Size(229, 322);
            this.pnlRegRules.TabIndex = 2;
            // 
            // pnlRegSaveRules
            // 
            this.pnlRegSaveRules.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlRegSaveRules.Controls.Add(this.btnRegSaveRules);
            this.pnlRegSaveRules.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRegSaveRules.Location = new System.Drawing.Point(4, 326);
            this.pnlRegSaveRules.Name = "pnlRegSaveRules";
            this.pnlRegSaveRules.Size = new System.Drawing.Size(229, 42);
            this.pnlRegSaveRules.TabIndex = 1;
            // 
            // btnRegSaveRules
            // 
            this.btnRegSaveRules.Appearance.Options.UseTextOptions = true;
            this.btnRegSaveRules.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnRegSaveRules.Location = new System.Drawing.Point(-1, 5);
            this.btnRegSaveRules.Name = "btnRegSaveRules";
            this.btnRegSaveRules.Size = new System.Drawing.Size(121, 34);
            this.btnRegSaveRules.TabIndex = 0;
            this.btnRegSaveRules.Text = "Save Registry Rules";
            this.btnRegSaveRules.Click += new System.EventHandler(this.btnRegSaveRules_Click);
            // 
            // gcRegResults
            // 
            this.gcRegResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRegResults.Location = new System.Drawing.Point(0, 4);
            this.gcRegResults.MainView = this.gvRegResults;
            this.gcRegResults.Name = "gcRegResults";
            this.gcRegResults.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repIconEdit});
            this.gcRegResults.Size = new System.Drawing.Size(347, 322);
            this.gcRegResults.TabIndex = 2;
            this.gcRegResults.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRegResults});
            this.gcRegResults.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gcRegResults_MouseDoubleClick);
            // 
            // gvRegResults
            // 
            this.gvRegResults.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIcon,
            this.colHost,
            this.colItemsToBeFixed,
            this.colStatus});
            this.gvRegResults.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvRegResults.GridControl = this.gcRegResults;
            this.gvRegResults.GroupCheck = false;
            this.gvRegResults.Name = "gvRegResults";
            this.gvRegResults.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvRegResults.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvRegResults.OptionsBehavior.AutoUpdateTotalSummary = false;
            this.gvRegResults.OptionsBehavior.Editable = false;
            this.gvRegResults.OptionsBehavior.FocusLeaveOnTab = true;
            this.gvRegResults.OptionsCustomization.AllowColumnMoving = false;
            this.gvRegResults.OptionsCustomization.AllowFilter = false;
            this.gvRegResults.OptionsCustomization.AllowGroup = false;
            this.gvRegResults.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvRegResults.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvRegResults.OptionsFilter.AllowFilterEditor = false;
            this.gvRegResults.OptionsFilter.AllowMRUFilterList = false;
            this.gvRegResults.OptionsFind.AllowFindPanel = false;
            this.gvRegResults.OptionsLayout.Columns.AddNewColumns = false;
            this.gvRegResults.OptionsLayout.Columns.RemoveOldColumns = false;
            this.gvRegResults.OptionsLayout.Columns.StoreLayout = false;
            this.gvRegResults.OptionsLayout.StoreDataSettings = false;
            this.gvRegResults.OptionsLayout.StoreVisualOptions = false;
            this.gvRegResults.OptionsMenu.EnableColumnMenu = false;
            this.gvRegResults.OptionsMenu.EnableFooterMenu = false;
            this.gvRegResults.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvRegResults.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvRegResults.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvRegResults.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvRegResults.OptionsNavigation.UseTabKey = false;
            this.gvRegResults.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvRegResults.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvRegResults.OptionsSelection.MultiSelect = true;
            this.gvRegResults.OptionsSelection.UseIndicatorForSelection = false;
            this.gvRegResults.OptionsView.ColumnAutoWidth = false;
            this.gvRegResults.OptionsView.ShowDetailButtons = false;
            this.gvRegResults.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvRegResults.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvRegResults.OptionsView.ShowGroupPanel = false;
            this.gvRegResults.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvRegResults.OptionsView.ShowIndicator = false;
            this.gvRegResults.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvRegResults.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvRegResults.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvRegResults_PopupMenuShowing);
            this.gvRegResults.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gvRegResults_CustomColumnSort);
            this.gvRegResults.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvRegResults_CustomUnboundColumnData);
            this.gvRegResults.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvRegResults_CustomColumnDisplayText);
            this.gvRegResults.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvRegResults_KeyDown);
            this.gvRegResults.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gvRegResults_KeyUp);
            // 
            // colIcon
            // 
            this.colIcon.ColumnEdit = this.repIconEdit;
            this.colIcon.FieldName = "colIcon";
            this.colIcon.Name = "colIcon";
            this.colIcon.OptionsColumn.AllowMove = false;
            this.colIcon.OptionsColumn.AllowShowHide = false;
            this.colIcon.OptionsColumn.AllowSize = false;
            this.colIcon.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colIcon.OptionsColumn.FixedWidth = true;
            this.colIcon.OptionsColumn.ShowCaption = false;
            this.colIcon.OptionsColumn.ShowInCustomizationForm = false;
            this.colIcon.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colIcon.Visible = true;
            this.colIcon.VisibleIndex = 0;
            this.colIcon.Width = 20;
            // 
            // repIconEdit
            // 
            this.repIconEdit.AutoHeight = false;
            this.repIconEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repIconEdit.Name = "repIconEdit";
            // 
            // colHost
            // 
            this.colHost.Caption = "Host";
            this.colHost.FieldName = "Host";
            this.colHost.Name = "colHost";
            this.colHost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colHost.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colHost.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colHost.Visible = true;
            this.colHost.VisibleIndex = 1;
            this.colHost.Width = 200;
            // 
            // colItemsToBeFixed
            // 
            this.colItemsToBeFixed.AppearanceCell.Options.UseTextOptions = true;
            this.colItemsToBeFixed.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colItemsToBeFixed.AppearanceHeader.Options.UseTextOptions = true;
            this.colItemsToBeFixed.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colItemsToBeFixed.Caption = "Items to be fixed";
            this.colItemsToBeFixed.FieldName = "ItemsToBeFixed";
            this.colItemsToBeFixed.Name = "colItemsToBeFixed";
            this.colItemsToBeFixed.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colItemsToBeFixed.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colItemsToBeFixed.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colItemsToBeFixed.Visible = true;
            this.colItemsToBeFixed.VisibleIndex = 2;
            this.colItemsToBeFixed.Width = 110;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colStatus.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colStatus.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 3;
            this.colStatus.Width = 200;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.btnRegCancel);
            this.panelControl3.Controls.Add(this.btnRegFix);
            this.panelControl3.Controls.Add(this.btnRegScan);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 326);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(347, 42);
            this.panelControl3.TabIndex = 1;
            // 
            // btnRegCancel
            // 
            this.btnRegCancel.Appearance.Options.UseTextOptions = true;
            this.btnRegCancel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnRegCancel.Location = new System.Drawing.Point(265, 5);
            this.btnRegCancel.Name = "btnRegCancel";
            this.btnRegCancel.Size = new System.Drawing.Size(75, 34);
            this.btnRegCancel.TabIndex = 2;
            this.btnRegCancel.Text = "Cancel";
            this.btnRegCancel.Click += new System.EventHandler(this.btnRegCancel_Click);
            // 
            // btnRegFix
            // 
            this.btnRegFix.Appearance.Options.UseTextOptions = true;
            this.btnRegFix.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnRegFix.Enabled = false;
            this.btnRegFix.Location = new System.Drawing.Point(132, 5);
            this.btnRegFix.Name = "btnRegFix";
            this.btnRegFix.Size = new System.Drawing.Size(127, 34);
            this.btnRegFix.TabIndex = 1;
            this.btnRegFix.Text = "Fix selected rules";
            this.btnRegFix.Click += new System.EventHandler(this.btnRegFix_Click);
            // 
            // btnRegScan
            // 
            this.btnRegScan.Appearance.Options.UseTextOptions = true;
            this.btnRegScan.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnRegScan.Location = new System.Drawing.Point(-1, 5);
            this.btnRegScan.Name = "btnRegScan";
            this.btnRegScan.Size = new System.Drawing.Size(127, 34);
            this.btnRegScan.TabIndex = 0;
            this.btnRegScan.Text = "Scan for issues";
            this.btnRegScan.Click += new System.EventHandler(this.btnRegScan_Click);
            // 
            // tabTools
            // 
            this.tabTools.AlignedToRight = false;
            this.tabTools.Controls.Add(this.tcTools);
            this.tabTools.ExtraHeight = 0;
            this.tabTools.ExtraWidth = 0;
            this.tabTools.IsAlignedToRight = false;
            this.tabTools.Name = "tabTools";
            this.tabTools.Padding = new System.Windows.Forms.Padding(4, 3, 2, 3);
            this.tabTools.Size = new System.Drawing.Size(588, 370);
            this.tabTools.Text = "Tools";
            // 
            // tcTools
            // 
            this.tcTools.Appearance.BackColor = System.Drawing.Color.White;
            this.tcTools.Appearance.Options.UseBackColor = true;
            this.tcTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcTools.Location = new System.Drawing.Point(4, 3);
            this.tcTools.Name = "tcTools";
            this.tcTools.SelectedTabPage = this.tabToolsStartup;
            this.tcTools.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.tcTools.Size = new System.Drawing.Size(582, 364);
            this.tcTools.TabIndex = 0;
            this.tcTools.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabToolsStartup,
            this.tabToolsUninstall});
            // 
            // tabToolsStartup
            // 
            this.tabToolsStartup.AlignedToRight = false;
            this.tabToolsStartup.Controls.Add(this.ccStartupViewCtrl);
            this.tabToolsStartup.ExtraHeight = 0;
            this.tabToolsStartup.ExtraWidth = 0;
            this.tabToolsStartup.IsAlignedToRight = false;
            this.tabToolsStartup.Name = "tabToolsStartup";
            this.tabToolsStartup.Padding = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.tabToolsStartup.Size = new System.Drawing.Size(576, 336);
            this.tabToolsStartup.Text = "Startup";
            // 
            // ccStartupViewCtrl
            // 
            this.ccStartupViewCtrl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ccStartupViewCtrl.Appearance.Options.UseBackColor = true;
            this.ccStartupViewCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccStartupViewCtrl.Location = new System.Drawing.Point(4, 4);
            this.ccStartupViewCtrl.Name = "ccStartupViewCtrl";
            this.ccStartupViewCtrl.Size = new System.Drawing.Size(568, 332);
            this.ccStartupViewCtrl.TabIndex = 0;
            // 
            // tabToolsUninstall
            // 
            this.tabToolsUninstall.AlignedToRight = false;
            this.tabToolsUninstall.Controls.Add(this.ccUninstallViewControl1);
            this.tabToolsUninstall.ExtraHeight = 0;
            this.tabToolsUninstall.ExtraWidth = 0;
            this.tabToolsUninstall.IsAlignedToRight = false;
            this.tabToolsUninstall.Name = "tabToolsUninstall";
            this.tabToolsUninstall.Padding = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.tabToolsUninstall.Size = new System.Drawing.Size(576, 336);
            this.tabToolsUninstall.Text = "Uninstall";
            // 
            // ccUninstallViewControl1
            // 
            this.ccUninstallViewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccUninstallViewControl1.Location = new System.Drawing.Point(4, 4);
            this.ccUninstallViewControl1.Name = "ccUninstallViewControl1";
            this.ccUninstallViewControl1.Size = new System.Drawing.Size(568, 332);
            this.ccUninstallViewControl1.TabIndex = 0;
            // 
            // pmCleanerTab
            // 
            this.pmCleanerTab.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miCheckAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.miUncheckAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.miRestoreDefault, true)});
            this.pmCleanerTab.Manager = this.barManager;
            this.pmCleanerTab.Name = "pmCleanerTab";
            // 
            // miCheckAll
            // 
            this.miCheckAll.Caption = "Check all";
            this.miCheckAll.Id = 8;
            this.miCheckAll.Name = "miCheckAll";
            this.miCheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miCheckAll_ItemClick);
            // 
            // miUncheckAll
            // 
            this.miUncheckAll.Caption = "Uncheck all";
            this.miUncheckAll.Id = 9;
            this.miUncheckAll.Name = "miUncheckAll";
            this.miUncheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miUncheckAll_ItemClick);
            // 
            // miRestoreDefault
            // 
            this.miRestoreDefault.Caption = "Restore default state";
            this.miRestoreDefault.Id = 10;
            this.miRestoreDefault.Name = "miRestoreDefault";
            this.miRestoreDefault.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miRestoreDefault_ItemClick);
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
            this.miCheckAll,
            this.miUncheckAll,
            this.miRestoreDefault,
            this.miSortBy,
            this.miHost,
            this.miItemsToBeFixed,
            this.miStatus,
            this.miSaveToTextFile});
            this.barManager.MaxItemId = 17;
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PaintStyleName = "WindowsXP";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(4, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(594, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(4, 398);
            this.barDockControlBottom.Size = new System.Drawing.Size(594, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(4, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 398);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(598, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 398);
            // 
            // miSortBy
            // 
            this.miSortBy.Caption = "Sort by";
            this.miSortBy.Id = 12;
            this.miSortBy.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miHost),
            new DevExpress.XtraBars.LinkPersistInfo(this.miItemsToBeFixed),
            new DevExpress.XtraBars.LinkPersistInfo(this.miStatus)});
            this.miSortBy.Name = "miSortBy";
            // 
            // miHost
            // 
            this.miHost.Caption = "Host";
            this.miHost.Id = 13;
            this.miHost.Name = "miHost";
            this.miHost.Tag = "1";
            this.miHost.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miSortBySth_ItemClick);
            // 
            // miItemsToBeFixed
            // 
            this.miItemsToBeFixed.Caption = "Items to be fixed";
            this.miItemsToBeFixed.Id = 14;
            this.miItemsToBeFixed.Name = "miItemsToBeFixed";
            this.miItemsToBeFixed.Tag = "2";
            this.miItemsToBeFixed.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miSortBySth_ItemClick);
            // 
            // miStatus
            // 
            this.miStatus.Caption = "Status";
            this.miStatus.Id = 15;
            this.miStatus.Name = "miStatus";
            this.miStatus.Tag = "3";
            this.miStatus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miSortBySth_ItemClick);
            // 
            // miSaveToTextFile
            // 
            this.miSaveToTextFile.Caption = "Save to text file...";
            this.miSaveToTextFile.Id = 16;
            this.miSaveToTextFile.Name = "miSaveToTextFile";
            this.miSaveToTextFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miSaveToTextFile_ItemClick);
            // 
            // menuHostsList
            // 
            this.menuHostsList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miSortBy),
            new DevExpress.XtraBars.LinkPersistInfo(this.miSaveToTextFile, true)});
            this.menuHostsList.Manager = this.barManager;
            this.menuHostsList.Name = "menuHostsList";
            // 
            // ilMain
            // 
            this.ilMain.InsertImage(global::Norravo.DRANENEX.Windows.Properties.Resources.computer_black, "computer_black", typeof(global::Norravo.DRANENEX.Windows.Properties.Resources), 0);
            this.ilMain.Images.SetKeyName(0, "computer_black");
            this.ilMain.InsertImage(global::Norravo.DRANENEX.Windows.Properties.Resources.computer_gray, "computer_gray", typeof(global::Norravo.DRANENEX.Windows.Properties.Resources), 1);
            this.ilMain.Images.SetKeyName(1, "computer_gray");
            this.ilMain.InsertImage(global::Norravo.DRANENEX.Windows.Properties.Resources.computer_blue, "computer_blue", typeof(global::Norravo.DRANENEX.Windows.Properties.Resources), 2);
            this.ilMain.Images.SetKeyName(2, "computer_blue");
            this.ilMain.InsertImage(global::Norravo.DRANENEX.Windows.Properties.Resources.computer_red, "computer_red", typeof(global::Norravo.DRANENEX.Windows.Properties.Resources), 3);
            this.ilMain.Images.SetKeyName(3, "computer_red");
            this.ilMain.InsertImage(global::Norravo.DRANENEX.Windows.Properties.Resources.computer_green, "computer_green", typeof(global::Norravo.DRANENEX.Windows.Properties.Resources), 4);
            this.ilMain.Images.SetKeyName(4, "computer_green");
            this.ilMain.InsertImage(global::Norravo.DRANENEX.Windows.Properties.Resources.computer_nonWindows, "computer_nonWindows", typeof(global::Norravo.DRANENEX.Windows.Properties.Resources), 5);
            this.ilMain.Images.SetKeyName(5, "computer_nonWindows");
            // 
            // frmSaveToFile
            // 
            this.frmSaveToFile.Filter = "Text Files (*.txt)|*.txt";
            // 
            // CCPluginGroupControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CCPluginGroupControl";
            this.Padding = new System.Windows.Forms.Padding(4, 0, 3, 0);
            this.Size = new System.Drawing.Size(601, 398);
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.tabCleaner.ResumeLayout(false);
            this.szalreTra.Panel1.ResumeLayout(false);
            this.szalreTra.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.szalreTra)).EndInit();
            this.szalreTra.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCleanerSaveRules)).EndInit();
            this.pnlCleanerSaveRules.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tzalreTra)).EndInit();
            this.tzalreTra.ResumeLayout(false);
            this.tabWindows.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCleanerWinRulesMode)).EndInit();
            this.pnlCleanerWinRulesMode.ResumeLayout(false);
            this.pnlCleanerWinRulesMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbCleanerWindowsDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCleanerWindowsCustom.Properties)).EndInit();
            this.tabApplications.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCleanerAppRulesMode)).EndInit();
            this.pnlCleanerAppRulesMode.ResumeLayout(false);
            this.pnlCleanerAppRulesMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbCleanerAppDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCleanerAppCustom.Properties)).EndInit();
            this.tabUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvCleanerUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCleanerUsersMode)).EndInit();
            this.pnlCleanerUsersMode.ResumeLayout(false);
            this.pnlCleanerUsersMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbCleanerUsersSpecific.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCleanerUsersAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.tabRegistry.ResumeLayout(false);
            this.scRegistry.Panel1.ResumeLayout(false);
            this.scRegistry.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scRegistry)).EndInit();
            this.scRegistry.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlRegSaveRules)).EndInit();
            this.pnlRegSaveRules.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRegResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRegResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repIconEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.tabTools.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcTools)).EndInit();
            this.tcTools.ResumeLayout(false);
            this.tabToolsStartup.ResumeLayout(false);
            this.tabToolsUninstall.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pmCleanerTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuHostsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilMain)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
