using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Norravo.DRANENEX.Windows.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    public partial class ReportsViewControl : XtraUserControl
    {
        /// <summary>
        /// Designer-generated layout; every ISupportInitialize BeginInit and SuspendLayout call is
        /// paired with an EndInit or ResumeLayout near the end, so keep them paired.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Norravo.DRANENEX.Windows.UI.Controls.ReportsViewControl));
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.pfBarAndDockingController1 = new PFBarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.miProperties = new DevExpress.XtraBars.BarButtonItem();
            this.miDelete = new DevExpress.XtraBars.BarButtonItem();
            this.miCheckAll = new DevExpress.XtraBars.BarButtonItem();
            this.miUncheckAll = new DevExpress.XtraBars.BarButtonItem();
            this.miSortBy = new DevExpress.XtraBars.BarSubItem();
            this.miName = new DevExpress.XtraBars.BarCheckItem();
            this.miStarttime = new DevExpress.XtraBars.BarCheckItem();
            this.miEndtime = new DevExpress.XtraBars.BarCheckItem();
            this.miSampling = new DevExpress.XtraBars.BarCheckItem();
            this.miActive = new DevExpress.XtraBars.BarCheckItem();
            this.miDeleteActiveMeasure = new DevExpress.XtraBars.BarButtonItem();
            this.miPropertiesActiveMeasure = new DevExpress.XtraBars.BarButtonItem();
            this.miView = new DevExpress.XtraBars.BarButtonItem();
            this.menuPredefinedReportsList = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tcMain = new PFXtraTabControl();
            this.tabReports = new PFXtraTabPage();
            this.splitContainerMain = new SplitContainerControl();
            this.splitContainerLeft = new SplitContainerControl();
            this.gcPredefinedReports = new CustomGridControl();
            this.gvPredefinedReports = new CustomGridView();
            this.colIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repIconEdit = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.icChartTypes = new DevExpress.Utils.ImageCollection(this.components);
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.customGridView1 = new CustomGridView();
            this.tcPredefinedReportDetails = new PFXtraTabControl();
            this.tabGeneral = new PFXtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.lblFiltersNames = new DevExpress.XtraEditors.LabelControl();
            this.lblDescriptionTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblGroupByName = new DevExpress.XtraEditors.LabelControl();
            this.lblFilters = new DevExpress.XtraEditors.LabelControl();
            this.lblMeasureTypeName = new DevExpress.XtraEditors.LabelControl();
            this.lblPredefinedReportName = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblMeasure = new DevExpress.XtraEditors.LabelControl();
            this.lblGroupBy = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.nbcControl = new PFNavBarControl();
            this.nbgActions = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiNewReport = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiRefresh = new DevExpress.XtraNavBar.NavBarItem();
            this.tabMonitors = new PFXtraTabPage();
            this.splitMain = new SplitContainerControl();
            this.splitContainerControl1 = new SplitContainerControl();
            this.gcActiveMeasures = new CustomGridControl();
            this.gvActiveMeasures = new CustomGridView();
            this.colActiveMeasureName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSamplesInterval = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.customGridView2 = new CustomGridView();
            this.tcActiveMeasureDetails = new PFXtraTabControl();
            this.tabGeneralMeasurement = new PFXtraTabPage();
            this.pbLoaderDevicesCount = new global::Norravo.DRANENEX.Shared.UI.Controls.SwirlControl();
            this.lblEndTime = new DevExpress.XtraEditors.LabelControl();
            this.lblStrEndTime = new DevExpress.XtraEditors.LabelControl();
            this.lblStrStartTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lblActiveMeasureName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblSamplePeriod = new DevExpress.XtraEditors.LabelControl();
            this.lblMeasuredDevicesCount = new DevExpress.XtraEditors.LabelControl();
            this.lblMeasureTypeNameActiveMeasure = new DevExpress.XtraEditors.LabelControl();
            this.lblStrSamplePeriod = new DevExpress.XtraEditors.LabelControl();
            this.lblMeasuredDevices = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tabDevices = new PFXtraTabPage();
            this.pfNavBarControl1 = new PFNavBarControl();
            this.nbgActionsMeasurement = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiNewMeasurement = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiRefreshMeasurement = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgSelectedElementMeasurement = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiDeleteMeasurement = new DevExpress.XtraNavBar.NavBarItem();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnAbort = new PFSimpleButton();
            this.pbLoader = new global::Norravo.DRANENEX.Shared.UI.Controls.SwirlControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblReports = new DevExpress.XtraEditors.LabelControl();
            this.menuActiveMeasuresList = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfBarAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuPredefinedReportsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).BeginInit();
            this.tcMain.SuspendLayout();
            this.tabReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft)).BeginInit();
            this.splitContainerLeft.Panel1.SuspendLayout();
            this.splitContainerLeft.Panel2.SuspendLayout();
            this.splitContainerLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPredefinedReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPredefinedReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repIconEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icChartTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcPredefinedReportDetails)).BeginInit();
            this.tcPredefinedReportDetails.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbcControl)).BeginInit();
            this.tabMonitors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcActiveMeasures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvActiveMeasures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcActiveMeasureDetails)).BeginInit();
            this.tcActiveMeasureDetails.SuspendLayout();
            this.tabGeneralMeasurement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pfNavBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuActiveMeasuresList)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.BackColor = System.Drawing.Color.White;
            this.navBarGroup1.Appearance.Options.UseBackColor = true;
            this.navBarGroup1.AppearanceBackground.BackColor = System.Drawing.Color.White;
            this.navBarGroup1.AppearanceBackground.Options.UseBackColor = true;
            this.navBarGroup1.Caption = "navBarGroup1";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 120;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.AllowDrop = true;
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(237, 113);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.Controller = this.pfBarAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.miProperties,
            this.miDelete,
            this.miCheckAll,
            this.miUncheckAll,
            this.miSortBy,
            this.miName,
            this.miStarttime,
            this.miEndtime,
            this.miSampling,
            this.miActive,
            this.miDeleteActiveMeasure,
            this.miPropertiesActiveMeasure,
            this.miView});
            this.barManager1.MaxItemId = 19;
            // 
            // pfBarAndDockingController1
            // 
            this.pfBarAndDockingController1.PaintStyleName = "WindowsXP";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(4, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(1027, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(4, 581);
            this.barDockControlBottom.Size = new System.Drawing.Size(1027, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(4, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 577);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1031, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 577);
            // 
            // miProperties
            // 
            this.miProperties.Caption = "Properties";
            this.miProperties.Id = 6;
            this.miProperties.Name = "miProperties";
            this.miProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miProperties_ItemClick);
            // 
            // miDelete
            // 
            this.miDelete.Caption = "Delete";
            this.miDelete.Id = 7;
            this.miDelete.Name = "miDelete";
            this.miDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDelete_ItemClick);
            // 
            // miCheckAll
            // 
            this.miCheckAll.Caption = "Check all";
            this.miCheckAll.Id = 8;
            this.miCheckAll.Name = "miCheckAll";
            this.miCheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miCheckAllActiveMeasures_ItemClick);
            // 
            // miUncheckAll
            // 
            this.miUncheckAll.Caption = "Uncheck all";
            this.miUncheckAll.Id = 9;
            this.miUncheckAll.Name = "miUncheckAll";
            this.miUncheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miUncheckAllActiveMeasure_ItemClick);
            // 
            // miSortBy
            // 
            this.miSortBy.Caption = "Sort by";
            this.miSortBy.Id = 10;
            this.miSortBy.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miName),
            new DevExpress.XtraBars.LinkPersistInfo(this.miStarttime),
            new DevExpress.XtraBars.LinkPersistInfo(this.miEndtime),
            new DevExpress.XtraBars.LinkPersistInfo(this.miSampling),
            new DevExpress.XtraBars.LinkPersistInfo(this.miActive)});
            this.miSortBy.Name = "miSortBy";
            // 
            // miName
            // 
            this.miName.Caption = "Name";
            this.miName.Id = 11;
            this.miName.Name = "miName";
            this.miName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miSortBySthActiveMeasure_ItemClick);
            // 
            // miStarttime
            // 
            this.miStarttime.Caption = "Start time";
            this.miStarttime.Id = 12;
            this.miStarttime.Name = "miStarttime";
            this.miStarttime.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miSortBySthActiveMeasure_ItemClick);
            // 
            // miEndtime
            // 
            this.miEndtime.Caption = "End time";
            this.miEndtime.Id = 13;
            this.miEndtime.Name = "miEndtime";
            this.miEndtime.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miSortBySthActiveMeasure_ItemClick);
            // 
            // miSampling
            // 
            this.miSampling.Caption = "Sampling";
            this.miSampling.Id = 14;
            this.miSampling.Name = "miSampling";
            this.miSampling.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miSortBySthActiveMeasure_ItemClick);
            // 
            // miActive
            // 
            this.miActive.Caption = "Active";
            this.miActive.Id = 15;
            this.miActive.Name = "miActive";
            this.miActive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miSortBySthActiveMeasure_ItemClick);
            // 
            // miDeleteActiveMeasure
            // 
            this.miDeleteActiveMeasure.Caption = "Delete";
            this.miDeleteActiveMeasure.Id = 16;
            this.miDeleteActiveMeasure.Name = "miDeleteActiveMeasure";
            this.miDeleteActiveMeasure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDeleteActiveMeasure_ItemClick);
            // 
            // miPropertiesActiveMeasure
            // 
            this.miPropertiesActiveMeasure.Caption = "Properties";
            this.miPropertiesActiveMeasure.Id = 17;
            this.miPropertiesActiveMeasure.Name = "miPropertiesActiveMeasure";
            this.miPropertiesActiveMeasure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miPropertiesActiveMeasure_ItemClick);
            // 
            // miView
            // 
            this.miView.Caption = "View";
            this.miView.Id = 18;
            this.miView.Name = "miView";
            this.miView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miView_ItemClick);
            // 
            // menuPredefinedReportsList
            // 
            this.menuPredefinedReportsList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miView),
            new DevExpress.XtraBars.LinkPersistInfo(this.miProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.miDelete)});
            this.menuPredefinedReportsList.Manager = this.barManager1;
            this.menuPredefinedReportsList.Name = "menuPredefinedReportsList";
            // 
            // tcMain
            // 
            this.tcMain.Appearance.BackColor = System.Drawing.Color.White;
            this.tcMain.Appearance.Options.UseBackColor = true;
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(4, 27);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedTabPage = this.tabReports;
            this.tcMain.Size = new System.Drawing.Size(1027, 554);
            this.tcMain.TabIndex = 0;
            this.tcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabReports,
            this.tabMonitors});
            // 
            // tabReports
            // 
            this.tabReports.AlignedToRight = false;
            this.tabReports.Controls.Add(this.splitContainerMain);
            this.tabReports.ExtraHeight = 0;
            this.tabReports.ExtraWidth = 0;
            this.tabReports.IsAlignedToRight = false;
            this.tabReports.Name = "tabReports";
            this.tabReports.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.tabReports.Size = new System.Drawing.Size(1021, 526);
            this.tabReports.Text = "Reports";
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerMain.Location = new System.Drawing.Point(4, 4);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerLeft);
            this.splitContainerMain.Panel1.Text = "Left";
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.nbcControl);
            this.splitContainerMain.Panel2.Text = "Panel2";
            this.splitContainerMain.Panel2MinSize = 20;
            this.splitContainerMain.Size = new System.Drawing.Size(1017, 522);
            this.splitContainerMain.SplitterDistance = 804;
            this.splitContainerMain.TabIndex = 0;
            this.splitContainerMain.TabStop = false;
            this.splitContainerMain.Text = "splitContainerMain";
            // 
            // splitContainerLeft
            // 
            this.splitContainerLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerLeft.Location = new System.Drawing.Point(0, 0);
            this.splitContainerLeft.Name = "splitContainerLeft";
            this.splitContainerLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerLeft.Panel1
            // 
            this.splitContainerLeft.Panel1.Controls.Add(this.gcPredefinedReports);
            this.splitContainerLeft.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.splitContainerLeft.Panel1.Text = "Panel1";
            // 
            // splitContainerLeft.Panel2
            // 
            this.splitContainerLeft.Panel2.Controls.Add(this.tcPredefinedReportDetails);
            this.splitContainerLeft.Panel2.Text = "Panel2";
            this.splitContainerLeft.Size = new System.Drawing.Size(804, 522);
            this.splitContainerLeft.SplitterDistance = 336;
            this.splitContainerLeft.TabIndex = 0;
            this.splitContainerLeft.TabStop = false;
            this.splitContainerLeft.Text = "splitContainerControl2";
            // 
            // gcPredefinedReports
            // 
            this.gcPredefinedReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPredefinedReports.Location = new System.Drawing.Point(0, 0);
            this.gcPredefinedReports.MainView = this.gvPredefinedReports;
            this.gcPredefinedReports.Name = "gcPredefinedReports";
            this.gcPredefinedReports.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repIconEdit});
            this.gcPredefinedReports.Size = new System.Drawing.Size(800, 336);
            this.gcPredefinedReports.TabIndex = 0;
            this.gcPredefinedReports.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPredefinedReports,
            this.customGridView1});
            // 
            // gvPredefinedReports
            // 
            this.gvPredefinedReports.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIcon,
            this.colName,
            this.colDescription,
            this.colGroup});
            this.gvPredefinedReports.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvPredefinedReports.GridControl = this.gcPredefinedReports;
            this.gvPredefinedReports.GroupCheck = false;
            this.gvPredefinedReports.Name = "gvPredefinedReports";
            this.gvPredefinedReports.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvPredefinedReports.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvPredefinedReports.OptionsBehavior.AutoUpdateTotalSummary = false;
            this.gvPredefinedReports.OptionsBehavior.Editable = false;
            this.gvPredefinedReports.OptionsBehavior.FocusLeaveOnTab = true;
            this.gvPredefinedReports.OptionsCustomization.AllowColumnMoving = false;
            this.gvPredefinedReports.OptionsCustomization.AllowFilter = false;
            this.gvPredefinedReports.OptionsCustomization.AllowGroup = false;
            this.gvPredefinedReports.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvPredefinedReports.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvPredefinedReports.OptionsFilter.AllowFilterEditor = false;
            this.gvPredefinedReports.OptionsFilter.AllowMRUFilterList = false;
            this.gvPredefinedReports.OptionsFind.AllowFindPanel = false;
            this.gvPredefinedReports.OptionsLayout.Columns.AddNewColumns = false;
            this.gvPredefinedReports.OptionsLayout.Columns.RemoveOldColumns = false;
            this.gvPredefinedReports.OptionsLayout.Columns.StoreLayout = false;
            this.gvPredefinedReports.OptionsLayout.StoreDataSettings = false;
            this.gvPredefinedReports.OptionsLayout.StoreVisualOptions = false;
            this.gvPredefinedReports.OptionsMenu.EnableColumnMenu = false;
            this.gvPredefinedReports.OptionsMenu.EnableFooterMenu = false;
            this.gvPredefinedReports.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvPredefinedReports.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvPredefinedReports.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvPredefinedReports.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvPredefinedReports.OptionsNavigation.UseTabKey = false;
            this.gvPredefinedReports.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvPredefinedReports.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvPredefinedReports.OptionsSelection.MultiSelect = true;
            this.gvPredefinedReports.OptionsSelection.UseIndicatorForSelection = false;
            this.gvPredefinedReports.OptionsView.ColumnAutoWidth = false;
            this.gvPredefinedReports.OptionsView.ShowDetailButtons = false;
            this.gvPredefinedReports.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvPredefinedReports.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvPredefinedReports.OptionsView.ShowGroupPanel = false;
            this.gvPredefinedReports.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvPredefinedReports.OptionsView.ShowIndicator = false;
            this.gvPredefinedReports.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvPredefinedReports.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvPredefinedReports.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvPredefinedReports_PopupMenuShowing);
            this.gvPredefinedReports.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvPredefinedReports_SelectionChanged);
            this.gvPredefinedReports.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPredefinedReports_FocusedRowChanged);
            this.gvPredefinedReports.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvPredefinedReports_CustomUnboundColumnData);
            this.gvPredefinedReports.DoubleClick += new System.EventHandler(this.gvPredefinedReports_DoubleClick);
            // 
            // colIcon
            // 
            this.colIcon.ColumnEdit = this.repIconEdit;
            this.colIcon.FieldName = "colIcon";
            this.colIcon.Name = "colIcon";
            this.colIcon.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colIcon.OptionsColumn.ShowCaption = false;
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
            this.repIconEdit.SmallImages = this.icChartTypes;
            // 
            // icChartTypes
            // 
            this.icChartTypes.InsertImage(global::Norravo.DRANENEX.Windows.Properties.Resources.chart_bar, "chart_bar", typeof(global::Norravo.DRANENEX.Windows.Properties.Resources), 0);
            this.icChartTypes.Images.SetKeyName(0, "chart_bar");
            this.icChartTypes.InsertImage(global::Norravo.DRANENEX.Windows.Properties.Resources.chart_table, "chart_table", typeof(global::Norravo.DRANENEX.Windows.Properties.Resources), 1);
            this.icChartTypes.Images.SetKeyName(1, "chart_table");
            this.icChartTypes.InsertImage(global::Norravo.DRANENEX.Windows.Properties.Resources.chart_cross_table, "chart_cross_table", typeof(global::Norravo.DRANENEX.Windows.Properties.Resources), 2);
            this.icChartTypes.Images.SetKeyName(2, "chart_cross_table");
            this.icChartTypes.InsertImage(global::Norravo.DRANENEX.Windows.Properties.Resources.pie_chart, "pie_chart", typeof(global::Norravo.DRANENEX.Windows.Properties.Resources), 3);
            this.icChartTypes.Images.SetKeyName(3, "pie_chart");
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 200;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            this.colDescription.Width = 300;
            // 
            // colGroup
            // 
            this.colGroup.Caption = "colGroup";
            this.colGroup.FieldName = "Group";
            this.colGroup.Name = "colGroup";
            this.colGroup.Visible = true;
            this.colGroup.VisibleIndex = 3;
            this.colGroup.Width = 150;
            // 
            // customGridView1
            // 
            this.customGridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.customGridView1.GridControl = this.gcPredefinedReports;
            this.customGridView1.GroupCheck = false;
            this.customGridView1.Name = "customGridView1";
            this.customGridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.customGridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.customGridView1.OptionsBehavior.AutoUpdateTotalSummary = false;
            this.customGridView1.OptionsBehavior.Editable = false;
            this.customGridView1.OptionsBehavior.FocusLeaveOnTab = true;
            this.customGridView1.OptionsCustomization.AllowColumnMoving = false;
            this.customGridView1.OptionsCustomization.AllowFilter = false;
            this.customGridView1.OptionsCustomization.AllowGroup = false;
            this.customGridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.customGridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.customGridView1.OptionsFilter.AllowFilterEditor = false;
            this.customGridView1.OptionsFilter.AllowMRUFilterList = false;
            this.customGridView1.OptionsFind.AllowFindPanel = false;
            this.customGridView1.OptionsLayout.Columns.AddNewColumns = false;
            this.customGridView1.OptionsLayout.Columns.RemoveOldColumns = false;
            this.customGridView1.OptionsLayout.Columns.StoreLayout = false;
            this.customGridView1.OptionsLayout.StoreDataSettings = false;
            this.customGridView1.OptionsLayout.StoreVisualOptions = false;
            this.customGridView1.OptionsMenu.EnableColumnMenu = false;
            this.customGridView1.OptionsMenu.EnableFooterMenu = false;
            this.customGridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.customGridView1.OptionsMenu.ShowAutoFilterRowItem = false;
            this.customGridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.customGridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.customGridView1.OptionsNavigation.UseTabKey = false;
            this.customGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.customGridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.customGridView1.OptionsSelection.MultiSelect = true;
            this.customGridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.customGridView1.OptionsView.ColumnAutoWidth = false;
            this.customGridView1.OptionsView.ShowDetailButtons = false;
            this.customGridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.customGridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.customGridView1.OptionsView.ShowGroupPanel = false;
            this.customGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.customGridView1.OptionsView.ShowIndicator = false;
            this.customGridView1.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.customGridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // tcPredefinedReportDetails
            // 
            this.tcPredefinedReportDetails.Appearance.BackColor = System.Drawing.Color.White;
            this.tcPredefinedReportDetails.Appearance.Options.UseBackColor = true;
            this.tcPredefinedReportDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPredefinedReportDetails.Location = new System.Drawing.Point(0, 0);
            this.tcPredefinedReportDetails.Name = "tcPredefinedReportDetails";
            this.tcPredefinedReportDetails.SelectedTabPage = this.tabGeneral;
            this.tcPredefinedReportDetails.Size = new System.Drawing.Size(804, 182);
            this.tcPredefinedReportDetails.TabIndex = 0;
            this.tcPredefinedReportDetails.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneral});
            this.tcPredefinedReportDetails.TabStop = false;
            // 
            // tabGeneral
            // 
            this.tabGeneral.AlignedToRight = false;
            this.tabGeneral.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabGeneral.Appearance.PageClient.Options.UseBackColor = true;
            this.tabGeneral.Controls.Add(this.layoutControl1);
            this.tabGeneral.ExtraHeight = 0;
            this.tabGeneral.ExtraWidth = 0;
            this.tabGeneral.IsAlignedToRight = false;
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(798, 154);
            this.tabGeneral.Text = "General";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.BackColor = System.Drawing.Color.White;
            this.layoutControl1.Controls.Add(this.lblName);
            this.layoutControl1.Controls.Add(this.lblFiltersNames);
            this.layoutControl1.Controls.Add(this.lblDescriptionTitle);
            this.layoutControl1.Controls.Add(this.lblGroupByName);
            this.layoutControl1.Controls.Add(this.lblFilters);
            this.layoutControl1.Controls.Add(this.lblMeasureTypeName);
            this.layoutControl1.Controls.Add(this.lblPredefinedReportName);
            this.layoutControl1.Controls.Add(this.lblDescription);
            this.layoutControl1.Controls.Add(this.lblMeasure);
            this.layoutControl1.Controls.Add(this.lblGroupBy);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(483, 249, 250, 350);
            this.layoutControl1.OptionsView.AutoSizeModeInLayoutControl = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutControl1.OptionsView.IsReadOnly = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(798, 154);
            this.layoutControl1.TabIndex = 18;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lblName
            // 
            this.lblName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblName.Location = new System.Drawing.Point(10, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(118, 17);
            this.lblName.StyleController = this.layoutControl1;
            this.lblName.TabIndex = 10;
            this.lblName.Text = "Name:";
            // 
            // lblFiltersNames
            // 
            this.lblFiltersNames.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblFiltersNames.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblFiltersNames.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblFiltersNames.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFiltersNames.Location = new System.Drawing.Point(130, 91);
            this.lblFiltersNames.Name = "lblFiltersNames";
            this.lblFiltersNames.Size = new System.Drawing.Size(658, 13);
            this.lblFiltersNames.StyleController = this.layoutControl1;
            this.lblFiltersNames.TabIndex = 15;
            this.lblFiltersNames.Text = "-";
            // 
            // lblDescriptionTitle
            // 
            this.lblDescriptionTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDescriptionTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblDescriptionTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDescriptionTitle.Location = new System.Drawing.Point(10, 38);
            this.lblDescriptionTitle.Name = "lblDescriptionTitle";
            this.lblDescriptionTitle.Size = new System.Drawing.Size(118, 13);
            this.lblDescriptionTitle.StyleController = this.layoutControl1;
            this.lblDescriptionTitle.TabIndex = 16;
            this.lblDescriptionTitle.Text = "Description:";
            // 
            // lblGroupByName
            // 
            this.lblGroupByName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblGroupByName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblGroupByName.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblGroupByName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblGroupByName.Location = new System.Drawing.Point(130, 74);
            this.lblGroupByName.Name = "lblGroupByName";
            this.lblGroupByName.Size = new System.Drawing.Size(658, 13);
            this.lblGroupByName.StyleController = this.layoutControl1;
            this.lblGroupByName.TabIndex = 13;
            this.lblGroupByName.Text = "-";
            // 
            // lblFilters
            // 
            this.lblFilters.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFilters.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblFilters.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFilters.Location = new System.Drawing.Point(10, 91);
            this.lblFilters.Name = "lblFilters";
            this.lblFilters.Size = new System.Drawing.Size(118, 14);
            this.lblFilters.StyleController = this.layoutControl1;
            this.lblFilters.TabIndex = 14;
            this.lblFilters.Text = "Filters:";
            // 
            // lblMeasureTypeName
            // 
            this.lblMeasureTypeName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblMeasureTypeName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblMeasureTypeName.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblMeasureTypeName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMeasureTypeName.Location = new System.Drawing.Point(130, 56);
            this.lblMeasureTypeName.Name = "lblMeasureTypeName";
            this.lblMeasureTypeName.Size = new System.Drawing.Size(658, 13);
            this.lblMeasureTypeName.StyleController = this.layoutControl1;
            this.lblMeasureTypeName.TabIndex = 9;
            this.lblMeasureTypeName.Text = "-";
            // 
            // lblPredefinedReportName
            // 
            this.lblPredefinedReportName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblPredefinedReportName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblPredefinedReportName.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblPredefinedReportName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPredefinedReportName.Location = new System.Drawing.Point(130, 20);
            this.lblPredefinedReportName.Name = "lblPredefinedReportName";
            this.lblPredefinedReportName.Size = new System.Drawing.Size(658, 13);
            this.lblPredefinedReportName.StyleController = this.layoutControl1;
            this.lblPredefinedReportName.TabIndex = 11;
            this.lblPredefinedReportName.Text = "-";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblDescription.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDescription.Location = new System.Drawing.Point(130, 38);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(658, 13);
            this.lblDescription.StyleController = this.layoutControl1;
            this.lblDescription.TabIndex = 17;
            this.lblDescription.Text = "-";
            // 
            // lblMeasure
            // 
            this.lblMeasure.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMeasure.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblMeasure.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMeasure.Location = new System.Drawing.Point(10, 56);
            this.lblMeasure.Name = "lblMeasure";
            this.lblMeasure.Size = new System.Drawing.Size(118, 15);
            this.lblMeasure.StyleController = this.layoutControl1;
            this.lblMeasure.TabIndex = 8;
            this.lblMeasure.Text = "Measure:";
            // 
            // lblGroupBy
            // 
            this.lblGroupBy.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGroupBy.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblGroupBy.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGroupBy.Location = new System.Drawing.Point(10, 74);
            this.lblGroupBy.Name = "lblGroupBy";
            this.lblGroupBy.Size = new System.Drawing.Size(118, 14);
            this.lblGroupBy.StyleController = this.layoutControl1;
            this.lblGroupBy.TabIndex = 12;
            this.lblGroupBy.Text = "Group by:";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 20, 10);
            this.layoutControlGroup1.Size = new System.Drawing.Size(798, 154);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblName;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(120, 100);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(14, 17);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(120, 17);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lblDescriptionTitle;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.FillControlToClientArea = false;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(120, 100);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(14, 17);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 1, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(120, 17);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lblMeasure;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(120, 100);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(14, 17);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 2, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(120, 17);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lblGroupBy;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 51);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(120, 100);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(14, 17);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 3, 0);
            this.layoutControlItem4.Size = new System.Drawing.Size(120, 17);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.lblFilters;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 68);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(120, 100);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(14, 17);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 3, 0);
            this.layoutControlItem5.Size = new System.Drawing.Size(120, 17);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.lblPredefinedReportName;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.FillControlToClientArea = false;
            this.layoutControlItem6.Location = new System.Drawing.Point(120, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem6.Size = new System.Drawing.Size(658, 17);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem6.TrimClientAreaToControl = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.lblDescription;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.FillControlToClientArea = false;
            this.layoutControlItem7.Location = new System.Drawing.Point(120, 17);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 1, 0);
            this.layoutControlItem7.Size = new System.Drawing.Size(658, 17);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lblMeasureTypeName;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(120, 34);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 0);
            this.layoutControlItem8.Size = new System.Drawing.Size(658, 17);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.lblGroupByName;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(120, 51);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
            this.layoutControlItem9.Size = new System.Drawing.Size(658, 17);
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.lblFiltersNames;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(120, 68);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
            this.layoutControlItem10.Size = new System.Drawing.Size(658, 17);
            this.layoutControlItem10.Text = "layoutControlItem10";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 85);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 3000);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 1);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(778, 39);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // nbcControl
            // 
            this.nbcControl.ActiveGroup = this.nbgActions;
            this.nbcControl.AllowSelectedLink = true;
            this.nbcControl.Appearance.ItemActive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.nbcControl.Appearance.ItemActive.Options.UseFont = true;
            this.nbcControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nbcControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgActions});
            this.nbcControl.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.nbiNewReport,
            this.nbiRefresh});
            this.nbcControl.Location = new System.Drawing.Point(0, 0);
            this.nbcControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.nbcControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.nbcControl.Name = "nbcControl";
            this.nbcControl.OptionsNavPane.ExpandedWidth = 209;
            this.nbcControl.Size = new System.Drawing.Size(209, 522);
            this.nbcControl.StoreDefaultPaintStyleName = true;
            this.nbcControl.TabIndex = 0;
            this.nbcControl.TabStop = true;
            this.nbcControl.Text = "navBarControl1";
            // 
            // nbgActions
            // 
            this.nbgActions.Appearance.Options.UseTextOptions = true;
            this.nbgActions.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nbgActions.Caption = "Actions";
            this.nbgActions.Expanded = true;
            this.nbgActions.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
            this.nbgActions.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiNewReport),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiRefresh)});
            this.nbgActions.Name = "nbgActions";
            // 
            // nbiNewReport
            // 
            this.nbiNewReport.Appearance.Options.UseTextOptions = true;
            this.nbiNewReport.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nbiNewReport.CanDrag = false;
            this.nbiNewReport.Caption = "Create new report...";
            this.nbiNewReport.Name = "nbiNewReport";
            this.nbiNewReport.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiNewReport_LinkClicked);
            // 
            // nbiRefresh
            // 
            this.nbiRefresh.Appearance.Options.UseTextOptions = true;
            this.nbiRefresh.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nbiRefresh.CanDrag = false;
            this.nbiRefresh.Caption = "Refresh";
            this.nbiRefresh.Name = "nbiRefresh";
            this.nbiRefresh.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiRefresh_LinkClicked);
            // 
            // tabMonitors
            // 
            this.tabMonitors.AlignedToRight = false;
            this.tabMonitors.Controls.Add(this.splitMain);
            this.tabMonitors.ExtraHeight = 0;
            this.tabMonitors.ExtraWidth = 0;
            this.tabMonitors.IsAlignedToRight = false;
            this.tabMonitors.Name = "tabMonitors";
            this.tabMonitors.Size = new System.Drawing.Size(1021, 526);
            this.tabMonitors.Text = "Monitors";
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitMain.Location = new System.Drawing.Point(0, 0);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.splitContainerControl1);
            this.splitMain.Panel1.Text = "Panel1";
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.pfNavBarControl1);
            this.splitMain.Panel2.Text = "Panel2";
            this.splitMain.Size = new System.Drawing.Size(1021, 526);
            this.splitMain.SplitterDistance = 834;
            this.splitMain.TabIndex = 7;
            this.splitMain.TabStop = false;
            this.splitMain.Text = "splitContainerControl2";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.gcActiveMeasures);
            this.splitContainerControl1.Panel1.Padding = new System.Windows.Forms.Padding(1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.tcActiveMeasureDetails);
            this.splitContainerControl1.Panel2.Padding = new System.Windows.Forms.Padding(1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(834, 526);
            this.splitContainerControl1.SplitterDistance = 175;
            this.splitContainerControl1.TabIndex = 5;
            this.splitContainerControl1.TabStop = false;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // gcActiveMeasures
            // 
            this.gcActiveMeasures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcActiveMeasures.Location = new System.Drawing.Point(1, 1);
            this.gcActiveMeasures.MainView = this.gvActiveMeasures;
            this.gcActiveMeasures.Name = "gcActiveMeasures";
            this.gcActiveMeasures.Size = new System.Drawing.Size(832, 173);
            this.gcActiveMeasures.TabIndex = 4;
            this.gcActiveMeasures.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvActiveMeasures,
            this.customGridView2});
            // 
            // gvActiveMeasures
            // 
            this.gvActiveMeasures.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colActiveMeasureName,
            this.colStartDate,
            this.colEndDate,
            this.colSamplesInterval,
            this.colActive});
            this.gvActiveMeasures.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvActiveMeasures.GridControl = this.gcActiveMeasures;
            this.gvActiveMeasures.GroupCheck = false;
            this.gvActiveMeasures.Name = "gvActiveMeasures";
            this.gvActiveMeasures.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvActiveMeasures.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvActiveMeasures.OptionsBehavior.AutoUpdateTotalSummary = false;
            this.gvActiveMeasures.OptionsBehavior.Editable = false;
            this.gvActiveMeasures.OptionsBehavior.FocusLeaveOnTab = true;
            this.gvActiveMeasures.OptionsCustomization.AllowColumnMoving = false;
            this.gvActiveMeasures.OptionsCustomization.AllowFilter = false;
            this.gvActiveMeasures.OptionsCustomization.AllowGroup = false;
            this.gvActiveMeasures.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvActiveMeasures.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvActiveMeasures.OptionsFilter.AllowFilterEditor = false;
            this.gvActiveMeasures.OptionsFilter.AllowMRUFilterList = false;
            this.gvActiveMeasures.OptionsFind.AllowFindPanel = false;
            this.gvActiveMeasures.OptionsLayout.Columns.AddNewColumns = false;
            this.gvActiveMeasures.OptionsLayout.Columns.RemoveOldColumns = false;
            this.gvActiveMeasures.OptionsLayout.Columns.StoreLayout = false;
            this.gvActiveMeasures.OptionsLayout.StoreDataSettings = false;
            this.gvActiveMeasures.OptionsLayout.StoreVisualOptions = false;
            this.gvActiveMeasures.OptionsMenu.EnableColumnMenu = false;
            this.gvActiveMeasures.OptionsMenu.EnableFooterMenu = false;
            this.gvActiveMeasures.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvActiveMeasures.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvActiveMeasures.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvActiveMeasures.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvActiveMeasures.OptionsNavigation.UseTabKey = false;
            this.gvActiveMeasures.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvActiveMeasures.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvActiveMeasures.OptionsSelection.MultiSelect = true;
            this.gvActiveMeasures.OptionsSelection.UseIndicatorForSelection = false;
            this.gvActiveMeasures.OptionsView.ColumnAutoWidth = false;
            this.gvActiveMeasures.OptionsView.ShowDetailButtons = false;
            this.gvActiveMeasures.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvActiveMeasures.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvActiveMeasures.OptionsView.ShowGroupPanel = false;
            this.gvActiveMeasures.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvActiveMeasures.OptionsView.ShowIndicator = false;
            this.gvActiveMeasures.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvActiveMeasures.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvActiveMeasures.ColumnCheckStateChanged += new EventHandler<CustomGridView.ColumnCheckStateChangedEventArgs>(this.gvActiveMeasures_ColumnCheckStateChanged);
            this.gvActiveMeasures.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvActiveMeasures_PopupMenuShowing);
            this.gvActiveMeasures.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvActiveMeasures_SelectionChanged);
            this.gvActiveMeasures.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gvActiveMeasures_CustomColumnSort);
            this.gvActiveMeasures.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvActiveMeasures_CustomColumnDisplayText);
            // 
            // colActiveMeasureName
            // 
            this.colActiveMeasureName.Caption = "Name";
            this.colActiveMeasureName.FieldName = "Name";
            this.colActiveMeasureName.Name = "colActiveMeasureName";
            this.colActiveMeasureName.Visible = true;
            this.colActiveMeasureName.VisibleIndex = 0;
            this.colActiveMeasureName.Width = 200;
            // 
            // colStartDate
            // 
            this.colStartDate.Caption = "Start time";
            this.colStartDate.FieldName = "StartDate";
            this.colStartDate.Name = "colStartDate";
            this.colStartDate.Visible = true;
            this.colStartDate.VisibleIndex = 1;
            this.colStartDate.Width = 150;
            // 
            // colEndDate
            // 
            this.colEndDate.Caption = "End time";
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 2;
            this.colEndDate.Width = 150;
            // 
            // colSamplesInterval
            // 
            this.colSamplesInterval.Caption = "Sampling interval";
            this.colSamplesInterval.FieldName = "Interval";
            this.colSamplesInterval.Name = "colSamplesInterval";
            this.colSamplesInterval.Visible = true;
            this.colSamplesInterval.VisibleIndex = 3;
            this.colSamplesInterval.Width = 150;
            // 
            // colActive
            // 
            this.colActive.Caption = "Active";
            this.colActive.FieldName = "IsActive";
            this.colActive.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colActive.Name = "colActive";
            this.colActive.Visible = true;
            this.colActive.VisibleIndex = 4;
            // 
            // customGridView2
            // 
            this.customGridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.customGridView2.GridControl = this.gcActiveMeasures;
            this.customGridView2.GroupCheck = false;
            this.customGridView2.Name = "customGridView2";
            this.customGridView2.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.customGridView2.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.customGridView2.OptionsBehavior.AutoUpdateTotalSummary = false;
            this.customGridView2.OptionsBehavior.Editable = false;
            this.customGridView2.OptionsBehavior.FocusLeaveOnTab = true;
            this.customGridView2.OptionsCustomization.AllowColumnMoving = false;
            this.customGridView2.OptionsCustomization.AllowFilter = false;
            this.customGridView2.OptionsCustomization.AllowGroup = false;
            this.customGridView2.OptionsCustomization.AllowQuickHideColumns = false;
            this.customGridView2.OptionsFilter.AllowColumnMRUFilterList = false;
            this.customGridView2.OptionsFilter.AllowFilterEditor = false;
            this.customGridView2.OptionsFilter.AllowMRUFilterList = false;
            this.customGridView2.OptionsFind.AllowFindPanel = false;
            this.customGridView2.OptionsLayout.Columns.AddNewColumns = false;
            this.customGridView2.OptionsLayout.Columns.RemoveOldColumns = false;
            this.customGridView2.OptionsLayout.Columns.StoreLayout = false;
            this.customGridView2.OptionsLayout.StoreDataSettings = false;
            this.customGridView2.OptionsLayout.StoreVisualOptions = false;
            this.customGridView2.OptionsMenu.EnableColumnMenu = false;
            this.customGridView2.OptionsMenu.EnableFooterMenu = false;
            this.customGridView2.OptionsMenu.EnableGroupPanelMenu = false;
            this.customGridView2.OptionsMenu.ShowAutoFilterRowItem = false;
            this.customGridView2.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.customGridView2.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.customGridView2.OptionsNavigation.UseTabKey = false;
            this.customGridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.customGridView2.OptionsSelection.EnableAppearanceHideSelection = false;
            this.customGridView2.OptionsSelection.MultiSelect = true;
            this.customGridView2.OptionsSelection.UseIndicatorForSelection = false;
            this.customGridView2.OptionsView.ColumnAutoWidth = false;
            this.customGridView2.OptionsView.ShowDetailButtons = false;
            this.customGridView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.customGridView2.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.customGridView2.OptionsView.ShowGroupPanel = false;
            this.customGridView2.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.customGridView2.OptionsView.ShowIndicator = false;
            this.customGridView2.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.customGridView2.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // tcActiveMeasureDetails
            // 
            this.tcActiveMeasureDetails.Appearance.BackColor = System.Drawing.Color.White;
            this.tcActiveMeasureDetails.Appearance.Options.UseBackColor = true;
            this.tcActiveMeasureDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcActiveMeasureDetails.Location = new System.Drawing.Point(1, 1);
            this.tcActiveMeasureDetails.Name = "tcActiveMeasureDetails";
            this.tcActiveMeasureDetails.SelectedTabPage = this.tabGeneralMeasurement;
            this.tcActiveMeasureDetails.Size = new System.Drawing.Size(832, 345);
            this.tcActiveMeasureDetails.TabIndex = 0;
            this.tcActiveMeasureDetails.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneralMeasurement,
            this.tabDevices});
            // 
            // tabGeneralMeasurement
            // 
            this.tabGeneralMeasurement.AlignedToRight = false;
            this.tabGeneralMeasurement.Controls.Add(this.pbLoaderDevicesCount);
            this.tabGeneralMeasurement.Controls.Add(this.lblEndTime);
            this.tabGeneralMeasurement.Controls.Add(this.lblStrEndTime);
            this.tabGeneralMeasurement.Controls.Add(this.lblStrStartTime);
            this.tabGeneralMeasurement.Controls.Add(this.labelControl7);
            this.tabGeneralMeasurement.Controls.Add(this.lblActiveMeasureName);
            this.tabGeneralMeasurement.Controls.Add(this.labelControl1);
            this.tabGeneralMeasurement.Controls.Add(this.lblSamplePeriod);
            this.tabGeneralMeasurement.Controls.Add(this.lblMeasuredDevicesCount);
            this.tabGeneralMeasurement.Controls.Add(this.lblMeasureTypeNameActiveMeasure);
            this.tabGeneralMeasurement.Controls.Add(this.lblStrSamplePeriod);
            this.tabGeneralMeasurement.Controls.Add(this.lblMeasuredDevices);
            this.tabGeneralMeasurement.Controls.Add(this.labelControl3);
            this.tabGeneralMeasurement.ExtraHeight = 0;
            this.tabGeneralMeasurement.ExtraWidth = 0;
            this.tabGeneralMeasurement.IsAlignedToRight = false;
            this.tabGeneralMeasurement.Name = "tabGeneralMeasurement";
            this.tabGeneralMeasurement.Size = new System.Drawing.Size(826, 317);
            this.tabGeneralMeasurement.Text = "General";
            // 
            // pbLoaderDevicesCount
            // 
            this.pbLoaderDevicesCount.BackColor = System.Drawing.Color.Transparent;
            this.pbLoaderDevicesCount.Location = new System.Drawing.Point(143, 57);
            this.pbLoaderDevicesCount.Name = "pbLoaderDevicesCount";
            this.pbLoaderDevicesCount.Size = new System.Drawing.Size(16, 16);
            this.pbLoaderDevicesCount.TabIndex = 15;
            this.pbLoaderDevicesCount.Visible = false;
            // 
            // lblEndTime
            // 
            this.lblEndTime.Location = new System.Drawing.Point(133, 95);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(4, 13);
            this.lblEndTime.TabIndex = 11;
            this.lblEndTime.Text = "-";
            // 
            // lblStrEndTime
            // 
            this.lblStrEndTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblStrEndTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStrEndTime.Location = new System.Drawing.Point(3, 95);
            this.lblStrEndTime.Name = "lblStrEndTime";
            this.lblStrEndTime.Size = new System.Drawing.Size(124, 13);
            this.lblStrEndTime.TabIndex = 10;
            this.lblStrEndTime.Text = "End time:";
            // 
            // lblStrStartTime
            // 
            this.lblStrStartTime.Location = new System.Drawing.Point(133, 76);
            this.lblStrStartTime.Name = "lblStrStartTime";
            this.lblStrStartTime.Size = new System.Drawing.Size(4, 13);
            this.lblStrStartTime.TabIndex = 9;
            this.lblStrStartTime.Text = "-";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.Location = new System.Drawing.Point(3, 76);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(124, 13);
            this.labelControl7.TabIndex = 8;
            this.labelControl7.Text = "Start time:";
            // 
            // lblActiveMeasureName
            // 
            this.lblActiveMeasureName.Location = new System.Drawing.Point(133, 19);
            this.lblActiveMeasureName.Name = "lblActiveMeasureName";
            this.lblActiveMeasureName.Size = new System.Drawing.Size(4, 13);
            this.lblActiveMeasureName.TabIndex = 7;
            this.lblActiveMeasureName.Text = "-";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(3, 19);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(124, 13);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Name:";
            // 
            // lblSamplePeriod
            // 
            this.lblSamplePeriod.Location = new System.Drawing.Point(133, 114);
            this.lblSamplePeriod.Name = "lblSamplePeriod";
            this.lblSamplePeriod.Size = new System.Drawing.Size(4, 13);
            this.lblSamplePeriod.TabIndex = 5;
            this.lblSamplePeriod.Text = "-";
            // 
            // lblMeasuredDevicesCount
            // 
            this.lblMeasuredDevicesCount.Location = new System.Drawing.Point(133, 57);
            this.lblMeasuredDevicesCount.Name = "lblMeasuredDevicesCount";
            this.lblMeasuredDevicesCount.Size = new System.Drawing.Size(4, 13);
            this.lblMeasuredDevicesCount.TabIndex = 4;
            this.lblMeasuredDevicesCount.Text = "-";
            // 
            // lblMeasureTypeNameActiveMeasure
            // 
            this.lblMeasureTypeNameActiveMeasure.Location = new System.Drawing.Point(133, 38);
            this.lblMeasureTypeNameActiveMeasure.Name = "lblMeasureTypeNameActiveMeasure";
            this.lblMeasureTypeNameActiveMeasure.Size = new System.Drawing.Size(4, 13);
            this.lblMeasureTypeNameActiveMeasure.TabIndex = 3;
            this.lblMeasureTypeNameActiveMeasure.Text = "-";
            // 
            // lblStrSamplePeriod
            // 
            this.lblStrSamplePeriod.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblStrSamplePeriod.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStrSamplePeriod.Location = new System.Drawing.Point(3, 114);
            this.lblStrSamplePeriod.Name = "lblStrSamplePeriod";
            this.lblStrSamplePeriod.Size = new System.Drawing.Size(124, 13);
            this.lblStrSamplePeriod.TabIndex = 2;
            this.lblStrSamplePeriod.Text = "Sample period:";
            // 
            // lblMeasuredDevices
            // 
            this.lblMeasuredDevices.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMeasuredDevices.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMeasuredDevices.Location = new System.Drawing.Point(3, 57);
            this.lblMeasuredDevices.Name = "lblMeasuredDevices";
            this.lblMeasuredDevices.Size = new System.Drawing.Size(124, 13);
            this.lblMeasuredDevices.TabIndex = 1;
            this.lblMeasuredDevices.Text = "Measured devices:";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(3, 38);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(124, 13);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Measure:";
            // 
            // tabDevices
            // 
            this.tabDevices.AlignedToRight = false;
            this.tabDevices.ExtraHeight = 0;
            this.tabDevices.ExtraWidth = 0;
            this.tabDevices.IsAlignedToRight = false;
            this.tabDevices.Name = "tabDevices";
            this.tabDevices.Size = new System.Drawing.Size(826, 317);
            this.tabDevices.Text = "Devices";
            // 
            // pfNavBarControl1
            // 
            this.pfNavBarControl1.ActiveGroup = this.nbgActionsMeasurement;
            this.pfNavBarControl1.AllowSelectedLink = true;
            this.pfNavBarControl1.Appearance.ItemActive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.pfNavBarControl1.Appearance.ItemActive.Options.UseFont = true;
            this.pfNavBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pfNavBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgActionsMeasurement,
            this.nbgSelectedElementMeasurement});
            this.pfNavBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.nbiNewMeasurement,
            this.nbiDeleteMeasurement,
            this.nbiRefreshMeasurement});
            this.pfNavBarControl1.Location = new System.Drawing.Point(0, 0);
            this.pfNavBarControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.pfNavBarControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pfNavBarControl1.Name = "pfNavBarControl1";
            this.pfNavBarControl1.OptionsNavPane.ExpandedWidth = 186;
            this.pfNavBarControl1.Size = new System.Drawing.Size(183, 526);
            this.pfNavBarControl1.StoreDefaultPaintStyleName = true;
            this.pfNavBarControl1.TabIndex = 1;
            this.pfNavBarControl1.Text = "navBarControl1";
            // 
            // nbgActionsMeasurement
            // 
            this.nbgActionsMeasurement.Appearance.Options.UseTextOptions = true;
            this.nbgActionsMeasurement.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nbgActionsMeasurement.Caption = "Actions";
            this.nbgActionsMeasurement.Expanded = true;
            this.nbgActionsMeasurement.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
            this.nbgActionsMeasurement.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiNewMeasurement),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiRefreshMeasurement)});
            this.nbgActionsMeasurement.Name = "nbgActionsMeasurement";
            // 
            // nbiNewMeasurement
            // 
            this.nbiNewMeasurement.Appearance.Options.UseTextOptions = true;
            this.nbiNewMeasurement.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nbiNewMeasurement.CanDrag = false;
            this.nbiNewMeasurement.Caption = "Create new measurement...";
            this.nbiNewMeasurement.Name = "nbiNewMeasurement";
            this.nbiNewMeasurement.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiNewMeasurement_LinkClicked);
            // 
            // nbiRefreshMeasurement
            // 
            this.nbiRefreshMeasurement.Appearance.Options.UseTextOptions = true;
            this.nbiRefreshMeasurement.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nbiRefreshMeasurement.CanDrag = false;
            this.nbiRefreshMeasurement.Caption = "Refresh";
            this.nbiRefreshMeasurement.Name = "nbiRefreshMeasurement";
            this.nbiRefreshMeasurement.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiRefreshActiveMeasures_LinkClicked);
            // 
            // nbgSelectedElementMeasurement
            // 
            this.nbgSelectedElementMeasurement.Appearance.Options.UseTextOptions = true;
            this.nbgSelectedElementMeasurement.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nbgSelectedElementMeasurement.Caption = "Selected Element";
            this.nbgSelectedElementMeasurement.Expanded = true;
            this.nbgSelectedElementMeasurement.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
            this.nbgSelectedElementMeasurement.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDeleteMeasurement)});
            this.nbgSelectedElementMeasurement.Name = "nbgSelectedElementMeasurement";
            // 
            // nbiDeleteMeasurement
            // 
            this.nbiDeleteMeasurement.Appearance.Options.UseTextOptions = true;
            this.nbiDeleteMeasurement.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nbiDeleteMeasurement.CanDrag = false;
            this.nbiDeleteMeasurement.Caption = "Delete";
            this.nbiDeleteMeasurement.Name = "nbiDeleteMeasurement";
            this.nbiDeleteMeasurement.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiDeleteActiveMeasure_LinkClicked);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.panelControl3);
            this.panelControl2.Controls.Add(this.panelControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(4, 4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1027, 23);
            this.panelControl2.TabIndex = 1;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.btnAbort);
            this.panelControl3.Controls.Add(this.pbLoader);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(68, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(959, 23);
            this.panelControl3.TabIndex = 0;
            // 
            // btnAbort
            // 
            this.btnAbort.Location = new System.Drawing.Point(28, 0);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(100, 23);
            this.btnAbort.TabIndex = 0;
            this.btnAbort.Text = "Abort";
            this.btnAbort.Visible = false;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // pbLoader
            // 
            this.pbLoader.BackColor = System.Drawing.Color.Transparent;
            this.pbLoader.Location = new System.Drawing.Point(6, 3);
            this.pbLoader.Name = "pbLoader";
            this.pbLoader.Size = new System.Drawing.Size(16, 16);
            this.pbLoader.TabIndex = 12;
            this.pbLoader.Visible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.AutoSize = true;
            this.panelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lblReports);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(68, 23);
            this.panelControl1.TabIndex = 13;
            // 
            // lblReports
            // 
            this.lblReports.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblReports.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReports.Location = new System.Drawing.Point(0, 0);
            this.lblReports.Name = "lblReports";
            this.lblReports.Size = new System.Drawing.Size(68, 16);
            this.lblReports.TabIndex = 0;
            this.lblReports.Text = "Reporting";
            // 
            // menuActiveMeasuresList
            // 
            this.menuActiveMeasuresList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miCheckAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.miUncheckAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.miSortBy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.miDeleteActiveMeasure, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.miPropertiesActiveMeasure)});
            this.menuActiveMeasuresList.Manager = this.barManager1;
            this.menuActiveMeasuresList.Name = "menuActiveMeasuresList";
            // 
            // ReportsViewControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ReportsViewControl";
            this.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.Size = new System.Drawing.Size(1031, 581);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfBarAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuPredefinedReportsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.tabReports.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerLeft.Panel1.ResumeLayout(false);
            this.splitContainerLeft.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft)).EndInit();
            this.splitContainerLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPredefinedReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPredefinedReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repIconEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icChartTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcPredefinedReportDetails)).EndInit();
            this.tcPredefinedReportDetails.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbcControl)).EndInit();
            this.tabMonitors.ResumeLayout(false);
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
            this.splitMain.ResumeLayout(false);
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcActiveMeasures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvActiveMeasures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcActiveMeasureDetails)).EndInit();
            this.tcActiveMeasureDetails.ResumeLayout(false);
            this.tabGeneralMeasurement.ResumeLayout(false);
            this.tabGeneralMeasurement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pfNavBarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuActiveMeasuresList)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
