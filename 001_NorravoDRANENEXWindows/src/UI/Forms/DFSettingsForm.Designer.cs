using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    public partial class DFSettingsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds the tabs; every tab except Schedule starts hidden, and the schedule settings
        /// group starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcMain = new global::DevExpress.XtraTab.XtraTabControl();
            this.tabDefrag = new global::DevExpress.XtraTab.XtraTabPage();
            this.gcDefragMoveAdvanced = new global::DevExpress.XtraEditors.GroupControl();
            this.cbNotMoveLargeFiles = new global::DevExpress.XtraEditors.CheckEdit();
            this.gcDefragMoveSettings = new global::DevExpress.XtraEditors.GroupControl();
            this.gcMoveFiles = new global::Norravo.DRANENEX.Windows.UI.Controls.CustomGridControl();
            this.gvMoveFiles = new global::Norravo.DRANENEX.Windows.UI.Controls.CustomGridView();
            this.colMoveFilesCategory = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colMoveFilesFileTypes = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.txtMoveMinimumFileSize = new global::Norravo.DRANENEX.Windows.UI.Controls.PFTextBoxControl();
            this.labelControl2 = new global::DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new global::DevExpress.XtraEditors.LabelControl();
            this.btnDeleteMoveFileType = new global::Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnEditMoveFileType = new global::Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnAddMoveFileType = new global::Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.cbMoveOnlySelected = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbMoveLargeFilesToEnd = new global::DevExpress.XtraEditors.CheckEdit();
            this.tabQuickDefrag = new global::DevExpress.XtraTab.XtraTabPage();
            this.gcQuickCustom = new global::DevExpress.XtraEditors.GroupControl();
            this.txtQuickSmaller = new global::Norravo.DRANENEX.Windows.UI.Controls.PFUpDownControl();
            this.txtQuickLarger = new global::Norravo.DRANENEX.Windows.UI.Controls.PFUpDownControl();
            this.txtQuickMoreFragments = new global::Norravo.DRANENEX.Windows.UI.Controls.PFUpDownControl();
            this.txtQuickFragmentsSmaller = new global::Norravo.DRANENEX.Windows.UI.Controls.PFUpDownControl();
            this.labelControl6 = new global::DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new global::DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new global::DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new global::DevExpress.XtraEditors.LabelControl();
            this.cbQuickSmaller = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbQuickLarger = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbQuickMoreFragments = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbQuickFragmentsSmaller = new global::DevExpress.XtraEditors.CheckEdit();
            this.rbQuickCustomRules = new global::DevExpress.XtraEditors.CheckEdit();
            this.rbQuickDefaultRules = new global::DevExpress.XtraEditors.CheckEdit();
            this.tabExclude = new global::DevExpress.XtraTab.XtraTabPage();
            this.btnDeleteExclude = new global::Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnEditExclude = new global::Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnAddExclude = new global::Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.labelControl7 = new global::DevExpress.XtraEditors.LabelControl();
            this.lbExcluded = new global::DevExpress.XtraEditors.ListBoxControl();
            this.tabAdvanced = new global::DevExpress.XtraTab.XtraTabPage();
            this.groupControl4 = new global::DevExpress.XtraEditors.GroupControl();
            this.cbExcludeHibernationFile = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbExcludeRestorePointFiles = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbCustomFragmentationSettings = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbCacheMultipleAnalysisData = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbShowFolderIndexEntries = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbSaveSettingsToIni = new global::DevExpress.XtraEditors.CheckEdit();
            this.tabSchedule = new global::DevExpress.XtraTab.XtraTabPage();
            this.gbSettings = new global::DevExpress.XtraEditors.GroupControl();
            this.dtpStartDate = new global::Norravo.DRANENEX.Windows.UI.Controls.PFDateEditControl();
            this.gpInternal = new global::DevExpress.XtraEditors.GroupControl();
            this.pnlDaily = new global::DevExpress.XtraEditors.PanelControl();
            this.lblDailyDays = new global::DevExpress.XtraEditors.LabelControl();
            this.nudDailyEveryDays = new global::Norravo.DRANENEX.Windows.UI.Controls.PFUpDownControl();
            this.lblDailyPrompt = new global::DevExpress.XtraEditors.LabelControl();
            this.pnlWeekly = new global::DevExpress.XtraEditors.PanelControl();
            this.cbWeeklySaturday = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbWeeklyFriday = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbWeeklyThursday = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbWeeklyWednesday = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbWeeklyTuesday = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbWeeklyMonday = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbWeeklySunday = new global::DevExpress.XtraEditors.CheckEdit();
            this.lblWeeklyWeeks = new global::DevExpress.XtraEditors.LabelControl();
            this.lblWeeklyPrompt = new global::DevExpress.XtraEditors.LabelControl();
            this.nudWeeklyEveryWeeks = new global::Norravo.DRANENEX.Windows.UI.Controls.PFUpDownControl();
            this.pnlMonthly = new global::DevExpress.XtraEditors.PanelControl();
            this.rbMonthlyDays = new global::DevExpress.XtraEditors.CheckEdit();
            this.rbMonthlyWeekDays = new global::DevExpress.XtraEditors.CheckEdit();
            this.cddMonthlyMonths = new global::DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.cddMonthlyWeekDays = new global::DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.cddMonthlyDays = new global::DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblMonthlyThe = new global::DevExpress.XtraEditors.LabelControl();
            this.lblMonthlyPrompt = new global::DevExpress.XtraEditors.LabelControl();
            this.ddMonthlyMonthDays = new global::Norravo.DRANENEX.Windows.UI.Controls.PFImageDropDownControl();
            this.lblMonthlyOf = new global::DevExpress.XtraEditors.LabelControl();
            this.lblStartingFrom = new global::DevExpress.XtraEditors.LabelControl();
            this.dtpStartTime = new global::Norravo.DRANENEX.Windows.UI.Controls.PFTimeEditControl();
            this.rbMonthly = new global::DevExpress.XtraEditors.CheckEdit();
            this.rbWeekly = new global::DevExpress.XtraEditors.CheckEdit();
            this.rbDaily = new global::DevExpress.XtraEditors.CheckEdit();
            this.rbOnce = new global::DevExpress.XtraEditors.CheckEdit();
            this.rbAtStartup = new global::DevExpress.XtraEditors.CheckEdit();
            this.lblScheduleDrive = new global::DevExpress.XtraEditors.LabelControl();
            this.ddSchedulerDrives = new global::Norravo.DRANENEX.Windows.UI.Controls.PFImageDropDownControl();
            this.cbScheduleEnable = new global::DevExpress.XtraEditors.CheckEdit();
            this.btnOk = new global::Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnCancel = new global::Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.pbLoader = new global::Norravo.DRANENEX.Shared.UI.Controls.SwirlControl();
            ((global::System.ComponentModel.ISupportInitialize)(this.tcMain)).BeginInit();
            this.tcMain.SuspendLayout();
            this.tabDefrag.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcDefragMoveAdvanced)).BeginInit();
            this.gcDefragMoveAdvanced.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbNotMoveLargeFiles.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcDefragMoveSettings)).BeginInit();
            this.gcDefragMoveSettings.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcMoveFiles)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvMoveFiles)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtMoveMinimumFileSize.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbMoveOnlySelected.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbMoveLargeFilesToEnd.Properties)).BeginInit();
            this.tabQuickDefrag.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcQuickCustom)).BeginInit();
            this.gcQuickCustom.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtQuickSmaller.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtQuickLarger.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtQuickMoreFragments.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtQuickFragmentsSmaller.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbQuickSmaller.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbQuickLarger.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbQuickMoreFragments.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbQuickFragmentsSmaller.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbQuickCustomRules.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbQuickDefaultRules.Properties)).BeginInit();
            this.tabExclude.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.lbExcluded)).BeginInit();
            this.tabAdvanced.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbExcludeHibernationFile.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbExcludeRestorePointFiles.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbCustomFragmentationSettings.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbCacheMultipleAnalysisData.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbShowFolderIndexEntries.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbSaveSettingsToIni.Properties)).BeginInit();
            this.tabSchedule.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gbSettings)).BeginInit();
            this.gbSettings.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gpInternal)).BeginInit();
            this.gpInternal.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pnlDaily)).BeginInit();
            this.pnlDaily.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudDailyEveryDays.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pnlWeekly)).BeginInit();
            this.pnlWeekly.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbWeeklySaturday.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbWeeklyFriday.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbWeeklyThursday.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbWeeklyWednesday.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbWeeklyTuesday.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbWeeklyMonday.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbWeeklySunday.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudWeeklyEveryWeeks.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pnlMonthly)).BeginInit();
            this.pnlMonthly.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbMonthlyDays.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbMonthlyWeekDays.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cddMonthlyMonths.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cddMonthlyWeekDays.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cddMonthlyDays.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ddMonthlyMonthDays.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dtpStartTime.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbMonthly.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbWeekly.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbDaily.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbOnce.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbAtStartup.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ddSchedulerDrives.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbScheduleEnable.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom)
                        | global::System.Windows.Forms.AnchorStyles.Left)
                        | global::System.Windows.Forms.AnchorStyles.Right)));
            this.tcMain.Location = new global::System.Drawing.Point(6, 6);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedTabPage = this.tabDefrag;
            this.tcMain.ShowHeaderFocus = global::DevExpress.Utils.DefaultBoolean.True;
            this.tcMain.Size = new global::System.Drawing.Size(420, 385);
            this.tcMain.TabIndex = 0;
            this.tcMain.TabPages.AddRange(new global::DevExpress.XtraTab.XtraTabPage[] {
            this.tabDefrag,
            this.tabQuickDefrag,
            this.tabExclude,
            this.tabAdvanced,
            this.tabSchedule});
            // 
            // tabDefrag
            // 
            this.tabDefrag.Controls.Add(this.gcDefragMoveAdvanced);
            this.tabDefrag.Controls.Add(this.gcDefragMoveSettings);
            this.tabDefrag.Controls.Add(this.cbMoveLargeFilesToEnd);
            this.tabDefrag.Name = "tabDefrag";
            this.tabDefrag.PageVisible = false;
            this.tabDefrag.Size = new global::System.Drawing.Size(414, 357);
            this.tabDefrag.Text = "Defrag";
            // 
            // gcDefragMoveAdvanced
            // 
            this.gcDefragMoveAdvanced.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
                        | global::System.Windows.Forms.AnchorStyles.Right)));
            this.gcDefragMoveAdvanced.Controls.Add(this.cbNotMoveLargeFiles);
            this.gcDefragMoveAdvanced.Location = new global::System.Drawing.Point(9, 273);
            this.gcDefragMoveAdvanced.Name = "gcDefragMoveAdvanced";
            this.gcDefragMoveAdvanced.Size = new global::System.Drawing.Size(393, 61);
            this.gcDefragMoveAdvanced.TabIndex = 2;
            this.gcDefragMoveAdvanced.Text = "Advanced";
            // 
            // cbNotMoveLargeFiles
            // 
            this.cbNotMoveLargeFiles.Location = new global::System.Drawing.Point(14, 24);
            this.cbNotMoveLargeFiles.Name = "cbNotMoveLargeFiles";
            this.cbNotMoveLargeFiles.Properties.AutoWidth = true;
            this.cbNotMoveLargeFiles.Properties.Caption = "Do not move \'Large Files\' during Defrag Freespace";
            this.cbNotMoveLargeFiles.Size = new global::System.Drawing.Size(264, 19);
            this.cbNotMoveLargeFiles.TabIndex = 0;
            // 
            // gcDefragMoveSettings
            // 
            this.gcDefragMoveSettings.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
                        | global::System.Windows.Forms.AnchorStyles.Right)));
            this.gcDefragMoveSettings.Controls.Add(this.gcMoveFiles);
            this.gcDefragMoveSettings.Controls.Add(this.txtMoveMinimumFileSize);
            this.gcDefragMoveSettings.Controls.Add(this.labelControl2);
            this.gcDefragMoveSettings.Controls.Add(this.labelControl1);
            this.gcDefragMoveSettings.Controls.Add(this.btnDeleteMoveFileType);
            this.gcDefragMoveSettings.Controls.Add(this.btnEditMoveFileType);
            this.gcDefragMoveSettings.Controls.Add(this.btnAddMoveFileType);
            this.gcDefragMoveSettings.Controls.Add(this.cbMoveOnlySelected);
            this.gcDefragMoveSettings.Location = new global::System.Drawing.Point(9, 28);
            this.gcDefragMoveSettings.Name = "gcDefragMoveSettings";
            this.gcDefragMoveSettings.Size = new global::System.Drawing.Size(393, 239);
            this.gcDefragMoveSettings.TabIndex = 1;
            this.gcDefragMoveSettings.Text = "Movement settings";
            // 
            // gcMoveFiles
            // 
            this.gcMoveFiles.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
                        | global::System.Windows.Forms.AnchorStyles.Right)));
            this.gcMoveFiles.Location = new global::System.Drawing.Point(16, 77);
            this.gcMoveFiles.MainView = this.gvMoveFiles;
            this.gcMoveFiles.Name = "gcMoveFiles";
            this.gcMoveFiles.Size = new global::System.Drawing.Size(361, 123);
            this.gcMoveFiles.TabIndex = 7;
            this.gcMoveFiles.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMoveFiles});
            this.gcMoveFiles.Load += new global::System.EventHandler(this.gcMoveFiles_Load);
            this.gcMoveFiles.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(this.gcMoveFiles_MouseDoubleClick);
            // 
            // gvMoveFiles
            // 
            this.gvMoveFiles.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMoveFilesCategory,
            this.colMoveFilesFileTypes});
            this.gvMoveFiles.FocusRectStyle = global::DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvMoveFiles.GridControl = this.gcMoveFiles;
            this.gvMoveFiles.GroupCheck = false;
            this.gvMoveFiles.Name = "gvMoveFiles";
            this.gvMoveFiles.OptionsBehavior.AllowAddRows = global::DevExpress.Utils.DefaultBoolean.False;
            this.gvMoveFiles.OptionsBehavior.AllowDeleteRows = global::DevExpress.Utils.DefaultBoolean.False;
            this.gvMoveFiles.OptionsBehavior.AutoUpdateTotalSummary = false;
            this.gvMoveFiles.OptionsBehavior.Editable = false;
            this.gvMoveFiles.OptionsBehavior.FocusLeaveOnTab = true;
            this.gvMoveFiles.OptionsCustomization.AllowColumnMoving = false;
            this.gvMoveFiles.OptionsCustomization.AllowFilter = false;
            this.gvMoveFiles.OptionsCustomization.AllowGroup = false;
            this.gvMoveFiles.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvMoveFiles.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvMoveFiles.OptionsFilter.AllowFilterEditor = false;
            this.gvMoveFiles.OptionsFilter.AllowMRUFilterList = false;
            this.gvMoveFiles.OptionsFind.AllowFindPanel = false;
            this.gvMoveFiles.OptionsLayout.Columns.AddNewColumns = false;
            this.gvMoveFiles.OptionsLayout.Columns.RemoveOldColumns = false;
            this.gvMoveFiles.OptionsLayout.Columns.StoreLayout = false;
            this.gvMoveFiles.OptionsLayout.StoreDataSettings = false;
            this.gvMoveFiles.OptionsLayout.StoreVisualOptions = false;
            this.gvMoveFiles.OptionsMenu.EnableColumnMenu = false;
            this.gvMoveFiles.OptionsMenu.EnableFooterMenu = false;
            this.gvMoveFiles.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvMoveFiles.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvMoveFiles.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvMoveFiles.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvMoveFiles.OptionsNavigation.UseTabKey = false;
            this.gvMoveFiles.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvMoveFiles.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvMoveFiles.OptionsSelection.MultiSelect = true;
            this.gvMoveFiles.OptionsSelection.UseIndicatorForSelection = false;
            this.gvMoveFiles.OptionsView.ColumnAutoWidth = false;
            this.gvMoveFiles.OptionsView.ShowDetailButtons = false;
            this.gvMoveFiles.OptionsView.ShowFilterPanelMode = global::DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvMoveFiles.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvMoveFiles.OptionsView.ShowGroupPanel = false;
            this.gvMoveFiles.OptionsView.ShowHorizontalLines = global::DevExpress.Utils.DefaultBoolean.False;
            this.gvMoveFiles.OptionsView.ShowIndicator = false;
            this.gvMoveFiles.OptionsView.ShowPreviewRowLines = global::DevExpress.Utils.DefaultBoolean.False;
            this.gvMoveFiles.OptionsView.ShowVerticalLines = global::DevExpress.Utils.DefaultBoolean.False;
            this.gvMoveFiles.FocusedRowChanged += new global::DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvMoveFiles_FocusedRowChanged);
            // 
            // colMoveFilesCategory
            // 
            this.colMoveFilesCategory.Caption = "Category";
            this.colMoveFilesCategory.FieldName = "Category";
            this.colMoveFilesCategory.Name = "colMoveFilesCategory";
            this.colMoveFilesCategory.Visible = true;
            this.colMoveFilesCategory.VisibleIndex = 0;
            // 
            // colMoveFilesFileTypes
            // 
            this.colMoveFilesFileTypes.Caption = "File types";
            this.colMoveFilesFileTypes.FieldName = "FileTypes";
            this.colMoveFilesFileTypes.Name = "colMoveFilesFileTypes";
            this.colMoveFilesFileTypes.Visible = true;
            this.colMoveFilesFileTypes.VisibleIndex = 1;
            // 
            // txtMoveMinimumFileSize
            // 
            this.txtMoveMinimumFileSize.Location = new global::System.Drawing.Point(120, 24);
            this.txtMoveMinimumFileSize.Name = "txtMoveMinimumFileSize";
            this.txtMoveMinimumFileSize.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMoveMinimumFileSize.Properties.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Far;
            this.txtMoveMinimumFileSize.Properties.DisplayFormat.FormatString = "N00";
            this.txtMoveMinimumFileSize.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.txtMoveMinimumFileSize.Properties.EditFormat.FormatString = "N00";
            this.txtMoveMinimumFileSize.Properties.EditFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.txtMoveMinimumFileSize.Properties.LookAndFeel.Style = global::DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.txtMoveMinimumFileSize.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtMoveMinimumFileSize.Properties.Mask.EditMask = "N00";
            this.txtMoveMinimumFileSize.Properties.MaxLength = 7;
            this.txtMoveMinimumFileSize.Size = new global::System.Drawing.Size(69, 22);
            this.txtMoveMinimumFileSize.TabIndex = 6;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new global::System.Drawing.Point(195, 28);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new global::System.Drawing.Size(14, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "MB";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new global::System.Drawing.Point(16, 28);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new global::System.Drawing.Size(82, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Minimum file size:";
            // 
            // btnDeleteMoveFileType
            // 
            this.btnDeleteMoveFileType.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.btnDeleteMoveFileType.Appearance.Options.UseBackColor = true;
            this.btnDeleteMoveFileType.Location = new global::System.Drawing.Point(178, 206);
            this.btnDeleteMoveFileType.Name = "btnDeleteMoveFileType";
            this.btnDeleteMoveFileType.Size = new global::System.Drawing.Size(75, 23);
            this.btnDeleteMoveFileType.TabIndex = 3;
            this.btnDeleteMoveFileType.Text = "Delete";
            this.btnDeleteMoveFileType.Click += new global::System.EventHandler(this.btnDeleteMoveFileType_Click);
            // 
            // btnEditMoveFileType
            // 
            this.btnEditMoveFileType.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.btnEditMoveFileType.Appearance.Options.UseBackColor = true;
            this.btnEditMoveFileType.Location = new global::System.Drawing.Point(97, 206);
            this.btnEditMoveFileType.Name = "btnEditMoveFileType";
            this.btnEditMoveFileType.Size = new global::System.Drawing.Size(75, 23);
            this.btnEditMoveFileType.TabIndex = 2;
            this.btnEditMoveFileType.Text = "Edit";
            this.btnEditMoveFileType.Click += new global::System.EventHandler(this.btnEditMoveFileType_Click);
            // 
            // btnAddMoveFileType
            // 
            this.btnAddMoveFileType.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.btnAddMoveFileType.Appearance.Options.UseBackColor = true;
            this.btnAddMoveFileType.Location = new global::System.Drawing.Point(16, 206);
            this.btnAddMoveFileType.Name = "btnAddMoveFileType";
            this.btnAddMoveFileType.Size = new global::System.Drawing.Size(75, 23);
            this.btnAddMoveFileType.TabIndex = 1;
            this.btnAddMoveFileType.Text = "Add";
            this.btnAddMoveFileType.Click += new global::System.EventHandler(this.btnAddMoveFileType_Click);
            // 
            // cbMoveOnlySelected
            // 
            this.cbMoveOnlySelected.Location = new global::System.Drawing.Point(14, 52);
            this.cbMoveOnlySelected.Name = "cbMoveOnlySelected";
            this.cbMoveOnlySelected.Properties.AutoWidth = true;
            this.cbMoveOnlySelected.Properties.Caption = "Move only selected file types:";
            this.cbMoveOnlySelected.Size = new global::System.Drawing.Size(166, 19);
            this.cbMoveOnlySelected.TabIndex = 0;
            this.cbMoveOnlySelected.CheckedChanged += new global::System.EventHandler(this.cbMoveOnlySelected_CheckedChanged);
            // 
            // cbMoveLargeFilesToEnd
            // 
            this.cbMoveLargeFilesToEnd.Location = new global::System.Drawing.Point(7, 3);
            this.cbMoveLargeFilesToEnd.Name = "cbMoveLargeFilesToEnd";
            this.cbMoveLargeFilesToEnd.Properties.AutoWidth = true;
            this.cbMoveLargeFilesToEnd.Properties.Caption = "Move large files to end of drive during whole drive defrag";
            this.cbMoveLargeFilesToEnd.Size = new global::System.Drawing.Size(298, 19);
            this.cbMoveLargeFilesToEnd.TabIndex = 0;
            this.cbMoveLargeFilesToEnd.CheckedChanged += new global::System.EventHandler(this.cbMoveLargeFilesToEnd_CheckedChanged);
            // 
            // tabQuickDefrag
            // 
            this.tabQuickDefrag.Controls.Add(this.gcQuickCustom);
            this.tabQuickDefrag.Controls.Add(this.rbQuickCustomRules);
            this.tabQuickDefrag.Controls.Add(this.rbQuickDefaultRules);
            this.tabQuickDefrag.Name = "tabQuickDefrag";
            this.tabQuickDefrag.PageVisible = false;
            this.tabQuickDefrag.Size = new global::System.Drawing.Size(414, 357);
            this.tabQuickDefrag.Text = "Quick Defrag";
            // 
            // gcQuickCustom
            // 
            this.gcQuickCustom.Controls.Add(this.txtQuickSmaller);
            this.gcQuickCustom.Controls.Add(this.txtQuickLarger);
            this.gcQuickCustom.Controls.Add(this.txtQuickMoreFragments);
            this.gcQuickCustom.Controls.Add(this.txtQuickFragmentsSmaller);
            this.gcQuickCustom.Controls.Add(this.labelControl6);
            this.gcQuickCustom.Controls.Add(this.labelControl5);
            this.gcQuickCustom.Controls.Add(this.labelControl4);
            this.gcQuickCustom.Controls.Add(this.labelControl3);
            this.gcQuickCustom.Controls.Add(this.cbQuickSmaller);
            this.gcQuickCustom.Controls.Add(this.cbQuickLarger);
            this.gcQuickCustom.Controls.Add(this.cbQuickMoreFragments);
            this.gcQuickCustom.Controls.Add(this.cbQuickFragmentsSmaller);
            this.gcQuickCustom.Location = new global::System.Drawing.Point(9, 53);
            this.gcQuickCustom.Name = "gcQuickCustom";
            this.gcQuickCustom.Size = new global::System.Drawing.Size(392, 135);
            this.gcQuickCustom.TabIndex = 2;
            this.gcQuickCustom.Text = "Only defrag files that:";
            // 
            // txtQuickSmaller
            // 
            this.txtQuickSmaller.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQuickSmaller.Location = new global::System.Drawing.Point(224, 102);
            this.txtQuickSmaller.Name = "txtQuickSmaller";
            this.txtQuickSmaller.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQuickSmaller.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.txtQuickSmaller.Properties.EditFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.txtQuickSmaller.Properties.Mask.EditMask = "N00";
            this.txtQuickSmaller.Properties.MaxValue = new decimal(new int[] {
            102400,
            0,
            0,
            0});
            this.txtQuickSmaller.Size = new global::System.Drawing.Size(78, 20);
            this.txtQuickSmaller.TabIndex = 11;
            // 
            // txtQuickLarger
            // 
            this.txtQuickLarger.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQuickLarger.Location = new global::System.Drawing.Point(224, 76);
            this.txtQuickLarger.Name = "txtQuickLarger";
            this.txtQuickLarger.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQuickLarger.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.txtQuickLarger.Properties.EditFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.txtQuickLarger.Properties.Mask.EditMask = "N00";
            this.txtQuickLarger.Properties.MaxValue = new decimal(new int[] {
            102400,
            0,
            0,
            0});
            this.txtQuickLarger.Size = new global::System.Drawing.Size(78, 20);
            this.txtQuickLarger.TabIndex = 10;
            // 
            // txtQuickMoreFragments
            // 
            this.txtQuickMoreFragments.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQuickMoreFragments.Location = new global::System.Drawing.Point(224, 50);
            this.txtQuickMoreFragments.Name = "txtQuickMoreFragments";
            this.txtQuickMoreFragments.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQuickMoreFragments.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.txtQuickMoreFragments.Properties.EditFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.txtQuickMoreFragments.Properties.Mask.EditMask = "N00";
            this.txtQuickMoreFragments.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.txtQuickMoreFragments.Size = new global::System.Drawing.Size(78, 20);
            this.txtQuickMoreFragments.TabIndex = 9;
            // 
            // txtQuickFragmentsSmaller
            // 
            this.txtQuickFragmentsSmaller.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQuickFragmentsSmaller.Location = new global::System.Drawing.Point(223, 24);
            this.txtQuickFragmentsSmaller.Name = "txtQuickFragmentsSmaller";
            this.txtQuickFragmentsSmaller.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQuickFragmentsSmaller.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.txtQuickFragmentsSmaller.Properties.EditFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.txtQuickFragmentsSmaller.Properties.Mask.EditMask = "N00";
            this.txtQuickFragmentsSmaller.Properties.MaxValue = new decimal(new int[] {
            102400,
            0,
            0,
            0});
            this.txtQuickFragmentsSmaller.Size = new global::System.Drawing.Size(79, 20);
            this.txtQuickFragmentsSmaller.TabIndex = 8;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new global::System.Drawing.Point(308, 105);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new global::System.Drawing.Size(14, 13);
            this.labelControl6.TabIndex = 7;
            this.labelControl6.Text = "MB";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new global::System.Drawing.Point(308, 79);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new global::System.Drawing.Size(14, 13);
            this.labelControl5.TabIndex = 6;
            this.labelControl5.Text = "MB";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new global::System.Drawing.Point(308, 53);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new global::System.Drawing.Size(49, 13);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "fragments";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new global::System.Drawing.Point(308, 27);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new global::System.Drawing.Size(14, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "MB";
            // 
            // cbQuickSmaller
            // 
            this.cbQuickSmaller.Location = new global::System.Drawing.Point(14, 102);
            this.cbQuickSmaller.Name = "cbQuickSmaller";
            this.cbQuickSmaller.Properties.AutoWidth = true;
            this.cbQuickSmaller.Properties.Caption = "Are smaller than:";
            this.cbQuickSmaller.Size = new global::System.Drawing.Size(105, 19);
            this.cbQuickSmaller.TabIndex = 3;
            this.cbQuickSmaller.CheckedChanged += new global::System.EventHandler(this.cbQuickSmaller_CheckedChanged);
            // 
            // cbQuickLarger
            // 
            this.cbQuickLarger.Location = new global::System.Drawing.Point(14, 76);
            this.cbQuickLarger.Name = "cbQuickLarger";
            this.cbQuickLarger.Properties.AutoWidth = true;
            this.cbQuickLarger.Properties.Caption = "Are larger than:";
            this.cbQuickLarger.Size = new global::System.Drawing.Size(100, 19);
            this.cbQuickLarger.TabIndex = 2;
            this.cbQuickLarger.CheckedChanged += new global::System.EventHandler(this.cbQuickLarger_CheckedChanged);
            // 
            // cbQuickMoreFragments
            // 
            this.cbQuickMoreFragments.Location = new global::System.Drawing.Point(14, 50);
            this.cbQuickMoreFragments.Name = "cbQuickMoreFragments";
            this.cbQuickMoreFragments.Properties.AutoWidth = true;
            this.cbQuickMoreFragments.Properties.Caption = "Have more than:";
            this.cbQuickMoreFragments.Size = new global::System.Drawing.Size(104, 19);
            this.cbQuickMoreFragments.TabIndex = 1;
            this.cbQuickMoreFragments.CheckedChanged += new global::System.EventHandler(this.cbQuickMoreFragments_CheckedChanged);
            // 
            // cbQuickFragmentsSmaller
            // 
            this.cbQuickFragmentsSmaller.Location = new global::System.Drawing.Point(14, 24);
            this.cbQuickFragmentsSmaller.Name = "cbQuickFragmentsSmaller";
            this.cbQuickFragmentsSmaller.Properties.AutoWidth = true;
            this.cbQuickFragmentsSmaller.Properties.Caption = "Have fragments smaller than:";
            this.cbQuickFragmentsSmaller.Size = new global::System.Drawing.Size(165, 19);
            this.cbQuickFragmentsSmaller.TabIndex = 0;
            this.cbQuickFragmentsSmaller.CheckedChanged += new global::System.EventHandler(this.cbQuickFragmentsSmaller_CheckedChanged);
            // 
            // rbQuickCustomRules
            // 
            this.rbQuickCustomRules.Location = new global::System.Drawing.Point(7, 28);
            this.rbQuickCustomRules.Name = "rbQuickCustomRules";
            this.rbQuickCustomRules.Properties.AutoWidth = true;
            this.rbQuickCustomRules.Properties.Caption = "Custom rules";
            this.rbQuickCustomRules.Properties.CheckStyle = global::DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbQuickCustomRules.Properties.RadioGroupIndex = 1;
            this.rbQuickCustomRules.Size = new global::System.Drawing.Size(85, 19);
            this.rbQuickCustomRules.TabIndex = 1;
            this.rbQuickCustomRules.TabStop = false;
            // 
            // rbQuickDefaultRules
            // 
            this.rbQuickDefaultRules.Location = new global::System.Drawing.Point(7, 3);
            this.rbQuickDefaultRules.Name = "rbQuickDefaultRules";
            this.rbQuickDefaultRules.Properties.AutoWidth = true;
            this.rbQuickDefaultRules.Properties.Caption = "Default rules";
            this.rbQuickDefaultRules.Properties.CheckStyle = global::DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbQuickDefaultRules.Properties.RadioGroupIndex = 1;
            this.rbQuickDefaultRules.Size = new global::System.Drawing.Size(84, 19);
            this.rbQuickDefaultRules.TabIndex = 0;
            this.rbQuickDefaultRules.TabStop = false;
            this.rbQuickDefaultRules.CheckedChanged += new global::System.EventHandler(this.rbQuickDefaultRules_CheckedChanged);
            // 
            // tabExclude
            // 
            this.tabExclude.Controls.Add(this.btnDeleteExclude);
            this.tabExclude.Controls.Add(this.btnEditExclude);
            this.tabExclude.Controls.Add(this.btnAddExclude);
            this.tabExclude.Controls.Add(this.labelControl7);
            this.tabExclude.Controls.Add(this.lbExcluded);
            this.tabExclude.Name = "tabExclude";
            this.tabExclude.PageVisible = false;
            this.tabExclude.Size = new global::System.Drawing.Size(414, 357);
            this.tabExclude.Text = "Exclude";
            // 
            // btnDeleteExclude
            // 
            this.btnDeleteExclude.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.btnDeleteExclude.Appearance.Options.UseBackColor = true;
            this.btnDeleteExclude.Location = new global::System.Drawing.Point(170, 304);
            this.btnDeleteExclude.Name = "btnDeleteExclude";
            this.btnDeleteExclude.Size = new global::System.Drawing.Size(75, 23);
            this.btnDeleteExclude.TabIndex = 4;
            this.btnDeleteExclude.Text = "Delete";
            this.btnDeleteExclude.Click += new global::System.EventHandler(this.btnDeleteExclude_Click);
            // 
            // btnEditExclude
            // 
            this.btnEditExclude.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.btnEditExclude.Appearance.Options.UseBackColor = true;
            this.btnEditExclude.Location = new global::System.Drawing.Point(89, 304);
            this.btnEditExclude.Name = "btnEditExclude";
            this.btnEditExclude.Size = new global::System.Drawing.Size(75, 23);
            this.btnEditExclude.TabIndex = 3;
            this.btnEditExclude.Text = "Edit";
            this.btnEditExclude.Click += new global::System.EventHandler(this.btnEditExclude_Click);
            // 
            // btnAddExclude
            // 
            this.btnAddExclude.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.btnAddExclude.Appearance.Options.UseBackColor = true;
            this.btnAddExclude.Location = new global::System.Drawing.Point(8, 304);
            this.btnAddExclude.Name = "btnAddExclude";
            this.btnAddExclude.Size = new global::System.Drawing.Size(75, 23);
            this.btnAddExclude.TabIndex = 2;
            this.btnAddExclude.Text = "Add";
            this.btnAddExclude.Click += new global::System.EventHandler(this.btnAddExclude_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new global::System.Drawing.Point(8, 3);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new global::System.Drawing.Size(128, 13);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "Files and folders excluded:";
            // 
            // lbExcluded
            // 
            this.lbExcluded.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
                        | global::System.Windows.Forms.AnchorStyles.Right)));
            this.lbExcluded.Location = new global::System.Drawing.Point(8, 22);
            this.lbExcluded.Name = "lbExcluded";
            this.lbExcluded.Size = new global::System.Drawing.Size(397, 276);
            this.lbExcluded.TabIndex = 0;
            this.lbExcluded.SelectedIndexChanged += new global::System.EventHandler(this.lbExcluded_SelectedIndexChanged);
            this.lbExcluded.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(this.lbExcluded_MouseDoubleClick);
            // 
            // tabAdvanced
            // 
            this.tabAdvanced.Controls.Add(this.groupControl4);
            this.tabAdvanced.Name = "tabAdvanced";
            this.tabAdvanced.PageVisible = false;
            this.tabAdvanced.Size = new global::System.Drawing.Size(414, 357);
            this.tabAdvanced.Text = "Advanced";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.cbExcludeHibernationFile);
            this.groupControl4.Controls.Add(this.cbExcludeRestorePointFiles);
            this.groupControl4.Controls.Add(this.cbCustomFragmentationSettings);
            this.groupControl4.Controls.Add(this.cbCacheMultipleAnalysisData);
            this.groupControl4.Controls.Add(this.cbShowFolderIndexEntries);
            this.groupControl4.Controls.Add(this.cbSaveSettingsToIni);
            this.groupControl4.Location = new global::System.Drawing.Point(9, 3);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new global::System.Drawing.Size(393, 177);
            this.groupControl4.TabIndex = 0;
            this.groupControl4.Text = "Advanced";
            // 
            // cbExcludeHibernationFile
            // 
            this.cbExcludeHibernationFile.Location = new global::System.Drawing.Point(32, 149);
            this.cbExcludeHibernationFile.Name = "cbExcludeHibernationFile";
            this.cbExcludeHibernationFile.Properties.AutoWidth = true;
            this.cbExcludeHibernationFile.Properties.Caption = "Exclude hibernation file";
            this.cbExcludeHibernationFile.Size = new global::System.Drawing.Size(134, 19);
            this.cbExcludeHibernationFile.TabIndex = 5;
            // 
            // cbExcludeRestorePointFiles
            // 
            this.cbExcludeRestorePointFiles.Location = new global::System.Drawing.Point(32, 124);
            this.cbExcludeRestorePointFiles.Name = "cbExcludeRestorePointFiles";
            this.cbExcludeRestorePointFiles.Properties.AutoWidth = true;
            this.cbExcludeRestorePointFiles.Properties.Caption = "Exclude restore point files";
            this.cbExcludeRestorePointFiles.Size = new global::System.Drawing.Size(147, 19);
            this.cbExcludeRestorePointFiles.TabIndex = 4;
            // 
            // cbCustomFragmentationSettings
            // 
            this.cbCustomFragmentationSettings.Location = new global::System.Drawing.Point(14, 99);
            this.cbCustomFragmentationSettings.Name = "cbCustomFragmentationSettings";
            this.cbCustomFragmentationSettings.Properties.AutoWidth = true;
            this.cbCustomFragmentationSettings.Properties.Caption = "Use custom fragmentation settings:";
            this.cbCustomFragmentationSettings.Size = new global::System.Drawing.Size(194, 19);
            this.cbCustomFragmentationSettings.TabIndex = 3;
            this.cbCustomFragmentationSettings.CheckedChanged += new global::System.EventHandler(this.cbCustomFragmentationSettings_CheckedChanged);
            // 
            // cbCacheMultipleAnalysisData
            // 
            this.cbCacheMultipleAnalysisData.Location = new global::System.Drawing.Point(14, 74);
            this.cbCacheMultipleAnalysisData.Name = "cbCacheMultipleAnalysisData";
            this.cbCacheMultipleAnalysisData.Properties.AutoWidth = true;
            this.cbCacheMultipleAnalysisData.Properties.Caption = "Cache analysis data of multiple drives";
            this.cbCacheMultipleAnalysisData.Size = new global::System.Drawing.Size(203, 19);
            this.cbCacheMultipleAnalysisData.TabIndex = 2;
            // 
            // cbShowFolderIndexEntries
            // 
            this.cbShowFolderIndexEntries.Location = new global::System.Drawing.Point(14, 49);
            this.cbShowFolderIndexEntries.Name = "cbShowFolderIndexEntries";
            this.cbShowFolderIndexEntries.Properties.AutoWidth = true;
            this.cbShowFolderIndexEntries.Properties.Caption = "Show folder index entries in file list";
            this.cbShowFolderIndexEntries.Size = new global::System.Drawing.Size(189, 19);
            this.cbShowFolderIndexEntries.TabIndex = 1;
            // 
            // cbSaveSettingsToIni
            // 
            this.cbSaveSettingsToIni.Location = new global::System.Drawing.Point(14, 24);
            this.cbSaveSettingsToIni.Name = "cbSaveSettingsToIni";
            this.cbSaveSettingsToIni.Properties.AutoWidth = true;
            this.cbSaveSettingsToIni.Properties.Caption = "Save all settings to INI file";
            this.cbSaveSettingsToIni.Size = new global::System.Drawing.Size(149, 19);
            this.cbSaveSettingsToIni.TabIndex = 0;
            // 
            // tabSchedule
            // 
            this.tabSchedule.Appearance.PageClient.BackColor = global::System.Drawing.Color.White;
            this.tabSchedule.Appearance.PageClient.Options.UseBackColor = true;
            this.tabSchedule.Controls.Add(this.gbSettings);
            this.tabSchedule.Controls.Add(this.lblScheduleDrive);
            this.tabSchedule.Controls.Add(this.ddSchedulerDrives);
            this.tabSchedule.Controls.Add(this.cbScheduleEnable);
            this.tabSchedule.Name = "tabSchedule";
            this.tabSchedule.Size = new global::System.Drawing.Size(414, 357);
            this.tabSchedule.Text = "Schedule";
            // 
            // gbSettings
            // 
            this.gbSettings.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
                        | global::System.Windows.Forms.AnchorStyles.Right)));
            this.gbSettings.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.gbSettings.Appearance.Options.UseBackColor = true;
            this.gbSettings.Controls.Add(this.dtpStartDate);
            this.gbSettings.Controls.Add(this.gpInternal);
            this.gbSettings.Controls.Add(this.lblStartingFrom);
            this.gbSettings.Controls.Add(this.dtpStartTime);
            this.gbSettings.Controls.Add(this.rbMonthly);
            this.gbSettings.Controls.Add(this.rbWeekly);
            this.gbSettings.Controls.Add(this.rbDaily);
            this.gbSettings.Controls.Add(this.rbOnce);
            this.gbSettings.Controls.Add(this.rbAtStartup);
            this.gbSettings.Enabled = false;
            this.gbSettings.Location = new global::System.Drawing.Point(9, 63);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new global::System.Drawing.Size(392, 278);
            this.gbSettings.TabIndex = 6;
            this.gbSettings.Text = "Settings";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.EditValue = new global::System.DateTime(2011, 7, 22, 0, 0, 0, 0);
            this.dtpStartDate.Location = new global::System.Drawing.Point(132, 55);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Properties.AllowNullInput = global::DevExpress.Utils.DefaultBoolean.False;
            this.dtpStartDate.Properties.Appearance.Options.UseTextOptions = true;
            this.dtpStartDate.Properties.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.dtpStartDate.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpStartDate.Properties.DisplayFormat.FormatString = "dd MMMM yyyy";
            this.dtpStartDate.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.DateTime;
            this.dtpStartDate.Properties.EditFormat.FormatString = "dd MMMM yyyy";
            this.dtpStartDate.Properties.EditFormat.FormatType = global::DevExpress.Utils.FormatType.DateTime;
            this.dtpStartDate.Properties.Mask.EditMask = "dd MMMM yyyy";
            this.dtpStartDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtpStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpStartDate.Size = new global::System.Drawing.Size(143, 20);
            this.dtpStartDate.TabIndex = 6;
            // 
            // gpInternal
            // 
            this.gpInternal.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.gpInternal.Appearance.Options.UseBackColor = true;
            this.gpInternal.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gpInternal.Controls.Add(this.pnlDaily);
            this.gpInternal.Controls.Add(this.pnlWeekly);
            this.gpInternal.Controls.Add(this.pnlMonthly);
            this.gpInternal.Location = new global::System.Drawing.Point(130, 81);
            this.gpInternal.Name = "gpInternal";
            this.gpInternal.ShowCaption = false;
            this.gpInternal.Size = new global::System.Drawing.Size(251, 175);
            this.gpInternal.TabIndex = 8;
            // 
            // pnlDaily
            // 
            this.pnlDaily.Controls.Add(this.lblDailyDays);
            this.pnlDaily.Controls.Add(this.nudDailyEveryDays);
            this.pnlDaily.Controls.Add(this.lblDailyPrompt);
            this.pnlDaily.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnlDaily.Location = new global::System.Drawing.Point(0, 0);
            this.pnlDaily.Name = "pnlDaily";
            this.pnlDaily.Size = new global::System.Drawing.Size(251, 175);
            this.pnlDaily.TabIndex = 8;
            // 
            // lblDailyDays
            // 
            this.lblDailyDays.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblDailyDays.Location = new global::System.Drawing.Point(82, 31);
            this.lblDailyDays.Name = "lblDailyDays";
            this.lblDailyDays.Size = new global::System.Drawing.Size(31, 13);
            this.lblDailyDays.TabIndex = 2;
            this.lblDailyDays.Text = "day(s)";
            // 
            // nudDailyEveryDays
            // 
            this.nudDailyEveryDays.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDailyEveryDays.Location = new global::System.Drawing.Point(20, 28);
            this.nudDailyEveryDays.Name = "nudDailyEveryDays";
            this.nudDailyEveryDays.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.nudDailyEveryDays.Properties.DisplayFormat.FormatString = "###";
            this.nudDailyEveryDays.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.nudDailyEveryDays.Properties.EditFormat.FormatString = "###";
            this.nudDailyEveryDays.Properties.EditFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.nudDailyEveryDays.Properties.Mask.EditMask = "###";
            this.nudDailyEveryDays.Properties.MaxLength = 3;
            this.nudDailyEveryDays.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.nudDailyEveryDays.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDailyEveryDays.Size = new global::System.Drawing.Size(56, 20);
            this.nudDailyEveryDays.TabIndex = 14;
            // 
            // lblDailyPrompt
            // 
            this.lblDailyPrompt.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblDailyPrompt.Location = new global::System.Drawing.Point(10, 9);
            this.lblDailyPrompt.Name = "lblDailyPrompt";
            this.lblDailyPrompt.Size = new global::System.Drawing.Size(54, 13);
            this.lblDailyPrompt.TabIndex = 0;
            this.lblDailyPrompt.Text = "Run every:";
            // 
            // pnlWeekly
            // 
            this.pnlWeekly.Controls.Add(this.cbWeeklySaturday);
            this.pnlWeekly.Controls.Add(this.cbWeeklyFriday);
            this.pnlWeekly.Controls.Add(this.cbWeeklyThursday);
            this.pnlWeekly.Controls.Add(this.cbWeeklyWednesday);
            this.pnlWeekly.Controls.Add(this.cbWeeklyTuesday);
            this.pnlWeekly.Controls.Add(this.cbWeeklyMonday);
            this.pnlWeekly.Controls.Add(this.cbWeeklySunday);
            this.pnlWeekly.Controls.Add(this.lblWeeklyWeeks);
            this.pnlWeekly.Controls.Add(this.lblWeeklyPrompt);
            this.pnlWeekly.Controls.Add(this.nudWeeklyEveryWeeks);
            this.pnlWeekly.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnlWeekly.Location = new global::System.Drawing.Point(0, 0);
            this.pnlWeekly.Name = "pnlWeekly";
            this.pnlWeekly.Size = new global::System.Drawing.Size(251, 175);
            this.pnlWeekly.TabIndex = 9;
            // 
            // cbWeeklySaturday
            // 
            this.cbWeeklySaturday.Location = new global::System.Drawing.Point(8, 134);
            this.cbWeeklySaturday.Name = "cbWeeklySaturday";
            this.cbWeeklySaturday.Properties.AutoWidth = true;
            this.cbWeeklySaturday.Properties.Caption = "Saturday";
            this.cbWeeklySaturday.Size = new global::System.Drawing.Size(67, 19);
            this.cbWeeklySaturday.TabIndex = 22;
            // 
            // cbWeeklyFriday
            // 
            this.cbWeeklyFriday.Location = new global::System.Drawing.Point(8, 117);
            this.cbWeeklyFriday.Name = "cbWeeklyFriday";
            this.cbWeeklyFriday.Properties.AutoWidth = true;
            this.cbWeeklyFriday.Properties.Caption = "Friday";
            this.cbWeeklyFriday.Size = new global::System.Drawing.Size(53, 19);
            this.cbWeeklyFriday.TabIndex = 21;
            // 
            // cbWeeklyThursday
            // 
            this.cbWeeklyThursday.Location = new global::System.Drawing.Point(8, 100);
            this.cbWeeklyThursday.Name = "cbWeeklyThursday";
            this.cbWeeklyThursday.Properties.AutoWidth = true;
            this.cbWeeklyThursday.Properties.Caption = "Thursday";
            this.cbWeeklyThursday.Size = new global::System.Drawing.Size(68, 19);
            this.cbWeeklyThursday.TabIndex = 20;
            // 
            // cbWeeklyWednesday
            // 
            this.cbWeeklyWednesday.Location = new global::System.Drawing.Point(8, 83);
            this.cbWeeklyWednesday.Name = "cbWeeklyWednesday";
            this.cbWeeklyWednesday.Properties.AutoWidth = true;
            this.cbWeeklyWednesday.Properties.Caption = "Wednesday";
            this.cbWeeklyWednesday.Size = new global::System.Drawing.Size(80, 19);
            this.cbWeeklyWednesday.TabIndex = 19;
            // 
            // cbWeeklyTuesday
            // 
            this.cbWeeklyTuesday.Location = new global::System.Drawing.Point(8, 66);
            this.cbWeeklyTuesday.Name = "cbWeeklyTuesday";
            this.cbWeeklyTuesday.Properties.AutoWidth = true;
            this.cbWeeklyTuesday.Properties.Caption = "Tuesday";
            this.cbWeeklyTuesday.Size = new global::System.Drawing.Size(64, 19);
            this.cbWeeklyTuesday.TabIndex = 18;
            // 
            // cbWeeklyMonday
            // 
            this.cbWeeklyMonday.Location = new global::System.Drawing.Point(8, 49);
            this.cbWeeklyMonday.Name = "cbWeeklyMonday";
            this.cbWeeklyMonday.Properties.AutoWidth = true;
            this.cbWeeklyMonday.Properties.Caption = "Monday";
            this.cbWeeklyMonday.Size = new global::System.Drawing.Size(61, 19);
            this.cbWeeklyMonday.TabIndex = 17;
            // 
            // cbWeeklySunday
            // 
            this.cbWeeklySunday.Location = new global::System.Drawing.Point(8, 32);
            this.cbWeeklySunday.Name = "cbWeeklySunday";
            this.cbWeeklySunday.Properties.AutoWidth = true;
            this.cbWeeklySunday.Properties.Caption = "Sunday";
            this.cbWeeklySunday.Size = new global::System.Drawing.Size(59, 19);
            this.cbWeeklySunday.TabIndex = 16;
            // 
            // lblWeeklyWeeks
            // 
            this.lblWeeklyWeeks.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblWeeklyWeeks.Location = new global::System.Drawing.Point(121, 9);
            this.lblWeeklyWeeks.Name = "lblWeeklyWeeks";
            this.lblWeeklyWeeks.Size = new global::System.Drawing.Size(57, 13);
            this.lblWeeklyWeeks.TabIndex = 2;
            this.lblWeeklyWeeks.Text = "week(s) on:";
            // 
            // lblWeeklyPrompt
            // 
            this.lblWeeklyPrompt.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblWeeklyPrompt.Location = new global::System.Drawing.Point(10, 9);
            this.lblWeeklyPrompt.Name = "lblWeeklyPrompt";
            this.lblWeeklyPrompt.Size = new global::System.Drawing.Size(28, 13);
            this.lblWeeklyPrompt.TabIndex = 1;
            this.lblWeeklyPrompt.Text = "Every";
            // 
            // nudWeeklyEveryWeeks
            // 
            this.nudWeeklyEveryWeeks.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudWeeklyEveryWeeks.Location = new global::System.Drawing.Point(58, 6);
            this.nudWeeklyEveryWeeks.Name = "nudWeeklyEveryWeeks";
            this.nudWeeklyEveryWeeks.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.nudWeeklyEveryWeeks.Properties.DisplayFormat.FormatString = "##";
            this.nudWeeklyEveryWeeks.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.nudWeeklyEveryWeeks.Properties.EditFormat.FormatString = "##";
            this.nudWeeklyEveryWeeks.Properties.EditFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.nudWeeklyEveryWeeks.Properties.Mask.EditMask = "##";
            this.nudWeeklyEveryWeeks.Properties.MaxLength = 2;
            this.nudWeeklyEveryWeeks.Properties.MaxValue = new decimal(new int[] {
            52,
            0,
            0,
            0});
            this.nudWeeklyEveryWeeks.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudWeeklyEveryWeeks.Size = new global::System.Drawing.Size(60, 20);
            this.nudWeeklyEveryWeeks.TabIndex = 15;
            // 
            // pnlMonthly
            // 
            this.pnlMonthly.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.pnlMonthly.Appearance.Options.UseBackColor = true;
            this.pnlMonthly.Controls.Add(this.rbMonthlyDays);
            this.pnlMonthly.Controls.Add(this.rbMonthlyWeekDays);
            this.pnlMonthly.Controls.Add(this.cddMonthlyMonths);
            this.pnlMonthly.Controls.Add(this.cddMonthlyWeekDays);
            this.pnlMonthly.Controls.Add(this.cddMonthlyDays);
            this.pnlMonthly.Controls.Add(this.lblMonthlyThe);
            this.pnlMonthly.Controls.Add(this.lblMonthlyPrompt);
            this.pnlMonthly.Controls.Add(this.ddMonthlyMonthDays);
            this.pnlMonthly.Controls.Add(this.lblMonthlyOf);
            this.pnlMonthly.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnlMonthly.Location = new global::System.Drawing.Point(0, 0);
            this.pnlMonthly.Name = "pnlMonthly";
            this.pnlMonthly.Size = new global::System.Drawing.Size(251, 175);
            this.pnlMonthly.TabIndex = 10;
            // 
            // rbMonthlyDays
            // 
            this.rbMonthlyDays.Location = new global::System.Drawing.Point(8, 28);
            this.rbMonthlyDays.Name = "rbMonthlyDays";
            this.rbMonthlyDays.Properties.AutoWidth = true;
            this.rbMonthlyDays.Properties.Caption = "Day(s):";
            this.rbMonthlyDays.Properties.CheckStyle = global::DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbMonthlyDays.Properties.RadioGroupIndex = 3;
            this.rbMonthlyDays.Size = new global::System.Drawing.Size(59, 19);
            this.rbMonthlyDays.TabIndex = 8;
            this.rbMonthlyDays.TabStop = false;
            this.rbMonthlyDays.CheckedChanged += new global::System.EventHandler(this.rbMonthlyDays_CheckedChanged);
            // 
            // rbMonthlyWeekDays
            // 
            this.rbMonthlyWeekDays.Location = new global::System.Drawing.Point(8, 52);
            this.rbMonthlyWeekDays.Name = "rbMonthlyWeekDays";
            this.rbMonthlyWeekDays.Properties.AutoWidth = true;
            this.rbMonthlyWeekDays.Properties.Caption = "Day(s) of week:";
            this.rbMonthlyWeekDays.Properties.CheckStyle = global::DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbMonthlyWeekDays.Properties.RadioGroupIndex = 3;
            this.rbMonthlyWeekDays.Size = new global::System.Drawing.Size(100, 19);
            this.rbMonthlyWeekDays.TabIndex = 9;
            this.rbMonthlyWeekDays.TabStop = false;
            // 
            // cddMonthlyMonths
            // 
            this.cddMonthlyMonths.Location = new global::System.Drawing.Point(10, 128);
            this.cddMonthlyMonths.Name = "cddMonthlyMonths";
            this.cddMonthlyMonths.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cddMonthlyMonths.Size = new global::System.Drawing.Size(228, 20);
            this.cddMonthlyMonths.TabIndex = 13;
            // 
            // cddMonthlyWeekDays
            // 
            this.cddMonthlyWeekDays.Location = new global::System.Drawing.Point(143, 81);
            this.cddMonthlyWeekDays.Name = "cddMonthlyWeekDays";
            this.cddMonthlyWeekDays.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cddMonthlyWeekDays.Size = new global::System.Drawing.Size(95, 20);
            this.cddMonthlyWeekDays.TabIndex = 12;
            // 
            // cddMonthlyDays
            // 
            this.cddMonthlyDays.Location = new global::System.Drawing.Point(125, 28);
            this.cddMonthlyDays.Name = "cddMonthlyDays";
            this.cddMonthlyDays.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cddMonthlyDays.Size = new global::System.Drawing.Size(113, 20);
            this.cddMonthlyDays.TabIndex = 10;
            // 
            // lblMonthlyThe
            // 
            this.lblMonthlyThe.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblMonthlyThe.Location = new global::System.Drawing.Point(12, 84);
            this.lblMonthlyThe.Name = "lblMonthlyThe";
            this.lblMonthlyThe.Size = new global::System.Drawing.Size(18, 13);
            this.lblMonthlyThe.TabIndex = 5;
            this.lblMonthlyThe.Text = "The";
            // 
            // lblMonthlyPrompt
            // 
            this.lblMonthlyPrompt.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblMonthlyPrompt.Location = new global::System.Drawing.Point(10, 9);
            this.lblMonthlyPrompt.Name = "lblMonthlyPrompt";
            this.lblMonthlyPrompt.Size = new global::System.Drawing.Size(140, 13);
            this.lblMonthlyPrompt.TabIndex = 4;
            this.lblMonthlyPrompt.Text = "Run task monthly on specific:";
            // 
            // ddMonthlyMonthDays
            // 
            this.ddMonthlyMonthDays.Location = new global::System.Drawing.Point(48, 81);
            this.ddMonthlyMonthDays.Name = "ddMonthlyMonthDays";
            this.ddMonthlyMonthDays.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddMonthlyMonthDays.Size = new global::System.Drawing.Size(89, 20);
            this.ddMonthlyMonthDays.TabIndex = 11;
            // 
            // lblMonthlyOf
            // 
            this.lblMonthlyOf.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblMonthlyOf.Location = new global::System.Drawing.Point(12, 109);
            this.lblMonthlyOf.Name = "lblMonthlyOf";
            this.lblMonthlyOf.Size = new global::System.Drawing.Size(16, 13);
            this.lblMonthlyOf.TabIndex = 6;
            this.lblMonthlyOf.Text = "Of:";
            // 
            // lblStartingFrom
            // 
            this.lblStartingFrom.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblStartingFrom.Location = new global::System.Drawing.Point(132, 36);
            this.lblStartingFrom.Name = "lblStartingFrom";
            this.lblStartingFrom.Size = new global::System.Drawing.Size(67, 13);
            this.lblStartingFrom.TabIndex = 3;
            this.lblStartingFrom.Text = "Starting from:";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.EditValue = new global::System.DateTime(2011, 7, 6, 0, 0, 0, 0);
            this.dtpStartTime.Location = new global::System.Drawing.Point(281, 55);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Properties.AllowNullInput = global::DevExpress.Utils.DefaultBoolean.False;
            this.dtpStartTime.Properties.Appearance.Options.UseTextOptions = true;
            this.dtpStartTime.Properties.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Far;
            this.dtpStartTime.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpStartTime.Properties.DisplayFormat.FormatString = "HH:mm";
            this.dtpStartTime.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.DateTime;
            this.dtpStartTime.Properties.EditFormat.FormatString = "HH:mm";
            this.dtpStartTime.Properties.EditFormat.FormatType = global::DevExpress.Utils.FormatType.DateTime;
            this.dtpStartTime.Properties.Mask.EditMask = "HH:mm";
            this.dtpStartTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtpStartTime.Size = new global::System.Drawing.Size(71, 20);
            this.dtpStartTime.TabIndex = 7;
            // 
            // rbMonthly
            // 
            this.rbMonthly.Location = new global::System.Drawing.Point(14, 127);
            this.rbMonthly.Name = "rbMonthly";
            this.rbMonthly.Properties.Caption = "Monthly";
            this.rbMonthly.Properties.CheckStyle = global::DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbMonthly.Properties.RadioGroupIndex = 2;
            this.rbMonthly.Size = new global::System.Drawing.Size(110, 19);
            this.rbMonthly.TabIndex = 4;
            this.rbMonthly.TabStop = false;
            this.rbMonthly.CheckedChanged += new global::System.EventHandler(this.rbOnce_CheckedChanged);
            // 
            // rbWeekly
            // 
            this.rbWeekly.Location = new global::System.Drawing.Point(14, 102);
            this.rbWeekly.Name = "rbWeekly";
            this.rbWeekly.Properties.Caption = "Weekly";
            this.rbWeekly.Properties.CheckStyle = global::DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbWeekly.Properties.RadioGroupIndex = 2;
            this.rbWeekly.Size = new global::System.Drawing.Size(110, 19);
            this.rbWeekly.TabIndex = 3;
            this.rbWeekly.TabStop = false;
            this.rbWeekly.CheckedChanged += new global::System.EventHandler(this.rbOnce_CheckedChanged);
            // 
            // rbDaily
            // 
            this.rbDaily.Location = new global::System.Drawing.Point(14, 77);
            this.rbDaily.Name = "rbDaily";
            this.rbDaily.Properties.Caption = "Daily";
            this.rbDaily.Properties.CheckStyle = global::DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbDaily.Properties.RadioGroupIndex = 2;
            this.rbDaily.Size = new global::System.Drawing.Size(110, 19);
            this.rbDaily.TabIndex = 2;
            this.rbDaily.TabStop = false;
            this.rbDaily.CheckedChanged += new global::System.EventHandler(this.rbOnce_CheckedChanged);
            // 
            // rbOnce
            // 
            this.rbOnce.Location = new global::System.Drawing.Point(14, 52);
            this.rbOnce.Name = "rbOnce";
            this.rbOnce.Properties.Caption = "Once";
            this.rbOnce.Properties.CheckStyle = global::DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbOnce.Properties.RadioGroupIndex = 2;
            this.rbOnce.Size = new global::System.Drawing.Size(110, 19);
            this.rbOnce.TabIndex = 1;
            this.rbOnce.TabStop = false;
            this.rbOnce.CheckedChanged += new global::System.EventHandler(this.rbOnce_CheckedChanged);
            // 
            // rbAtStartup
            // 
            this.rbAtStartup.Location = new global::System.Drawing.Point(14, 152);
            this.rbAtStartup.Name = "rbAtStartup";
            this.rbAtStartup.Properties.Caption = "At startup";
            this.rbAtStartup.Properties.CheckStyle = global::DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbAtStartup.Properties.RadioGroupIndex = 2;
            this.rbAtStartup.Size = new global::System.Drawing.Size(110, 19);
            this.rbAtStartup.TabIndex = 5;
            this.rbAtStartup.TabStop = false;
            this.rbAtStartup.CheckedChanged += new global::System.EventHandler(this.rbOnce_CheckedChanged);
            // 
            // lblScheduleDrive
            // 
            this.lblScheduleDrive.Location = new global::System.Drawing.Point(9, 15);
            this.lblScheduleDrive.Name = "lblScheduleDrive";
            this.lblScheduleDrive.Size = new global::System.Drawing.Size(29, 13);
            this.lblScheduleDrive.TabIndex = 5;
            this.lblScheduleDrive.Text = "Drive:";
            // 
            // ddSchedulerDrives
            // 
            this.ddSchedulerDrives.Location = new global::System.Drawing.Point(66, 12);
            this.ddSchedulerDrives.Name = "ddSchedulerDrives";
            this.ddSchedulerDrives.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddSchedulerDrives.Size = new global::System.Drawing.Size(146, 20);
            this.ddSchedulerDrives.TabIndex = 1;
            this.ddSchedulerDrives.SelectedIndexChanged += new global::System.EventHandler(this.ddSchedulerDrives_SelectedIndexChanged);
            this.ddSchedulerDrives.EditValueChanging += new global::DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ddSchedulerDrives_EditValueChanging);
            // 
            // cbScheduleEnable
            // 
            this.cbScheduleEnable.Location = new global::System.Drawing.Point(7, 38);
            this.cbScheduleEnable.Name = "cbScheduleEnable";
            this.cbScheduleEnable.Properties.AutoWidth = true;
            this.cbScheduleEnable.Properties.Caption = "Enable scheduled defrag";
            this.cbScheduleEnable.Size = new global::System.Drawing.Size(141, 19);
            this.cbScheduleEnable.TabIndex = 2;
            this.cbScheduleEnable.CheckedChanged += new global::System.EventHandler(this.cbScheduleEnable_CheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.btnOk.Appearance.Options.UseBackColor = true;
            this.btnOk.Location = new global::System.Drawing.Point(269, 397);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new global::System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new global::System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new global::System.Drawing.Point(350, 397);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new global::System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
            // 
            // pbLoader
            // 
            this.pbLoader.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.pbLoader.BackColor = global::System.Drawing.Color.Transparent;
            this.pbLoader.Location = new global::System.Drawing.Point(247, 400);
            this.pbLoader.Name = "pbLoader";
            this.pbLoader.Size = new global::System.Drawing.Size(16, 16);
            this.pbLoader.TabIndex = 11;
            this.pbLoader.Visible = false;
            // 
            // DFSettingsForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new global::System.Drawing.Size(430, 427);
            this.Controls.Add(this.pbLoader);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tcMain);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DFSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DFSettingsForm";
            this.Shown += new global::System.EventHandler(this.DFSettingsForm_Shown);
            ((global::System.ComponentModel.ISupportInitialize)(this.tcMain)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.tabDefrag.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.gcDefragMoveAdvanced)).EndInit();
            this.gcDefragMoveAdvanced.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.cbNotMoveLargeFiles.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcDefragMoveSettings)).EndInit();
            this.gcDefragMoveSettings.ResumeLayout(false);
            this.gcDefragMoveSettings.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcMoveFiles)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvMoveFiles)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtMoveMinimumFileSize.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbMoveOnlySelected.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbMoveLargeFilesToEnd.Properties)).EndInit();
            this.tabQuickDefrag.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.gcQuickCustom)).EndInit();
            this.gcQuickCustom.ResumeLayout(false);
            this.gcQuickCustom.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtQuickSmaller.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtQuickLarger.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtQuickMoreFragments.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtQuickFragmentsSmaller.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbQuickSmaller.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbQuickLarger.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbQuickMoreFragments.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbQuickFragmentsSmaller.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbQuickCustomRules.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbQuickDefaultRules.Properties)).EndInit();
            this.tabExclude.ResumeLayout(false);
            this.tabExclude.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.lbExcluded)).EndInit();
            this.tabAdvanced.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.cbExcludeHibernationFile.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbExcludeRestorePointFiles.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbCustomFragmentationSettings.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbCacheMultipleAnalysisData.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbShowFolderIndexEntries.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbSaveSettingsToIni.Properties)).EndInit();
            this.tabSchedule.ResumeLayout(false);
            this.tabSchedule.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gbSettings)).EndInit();
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties.VistaTimeProperties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gpInternal)).EndInit();
            this.gpInternal.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.pnlDaily)).EndInit();
            this.pnlDaily.ResumeLayout(false);
            this.pnlDaily.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudDailyEveryDays.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pnlWeekly)).EndInit();
            this.pnlWeekly.ResumeLayout(false);
            this.pnlWeekly.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbWeeklySaturday.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbWeeklyFriday.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbWeeklyThursday.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbWeeklyWednesday.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbWeeklyTuesday.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbWeeklyMonday.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbWeeklySunday.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudWeeklyEveryWeeks.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pnlMonthly)).EndInit();
            this.pnlMonthly.ResumeLayout(false);
            this.pnlMonthly.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbMonthlyDays.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbMonthlyWeekDays.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cddMonthlyMonths.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cddMonthlyWeekDays.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cddMonthlyDays.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ddMonthlyMonthDays.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dtpStartTime.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbMonthly.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbWeekly.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbDaily.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbOnce.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbAtStartup.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ddSchedulerDrives.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbScheduleEnable.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets the texts of the tabs, options and buttons, and fills the week-day and month lists
        /// of the monthly schedule once, in the order their indexes are read and written.
        /// </summary>
        private void SetStrings()
        {
            // Defrag
            tabDefrag.Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_Tab_Defrag];
            gcDefragMoveSettings.Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_Defrag_MovementSettings];
            cbMoveLargeFilesToEnd.Properties.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_Defrag_MoveLargeFilesToEndWholeDriveDefrag];
            labelControl1.Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_Defrag_MinimumFileSize];
            labelControl2.Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_Defrag_MB];
            cbMoveOnlySelected.Properties.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_Defrag_MoveOnlySelectedFileTypes];
            colMoveFilesCategory.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_Defrag_Col_Category];
            colMoveFilesFileTypes.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_Defrag_Col_FileTypes];
            btnAddMoveFileType.Text = CultureManager.Strings[TRS.BTN_Add];
            btnEditMoveFileType.Text = CultureManager.Strings[TRS.BTN_Edit];
            btnDeleteMoveFileType.Text = CultureManager.Strings[TRS.BTN_Delete];
            gcDefragMoveAdvanced.Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_Defrag_Advanced];
            cbNotMoveLargeFiles.Properties.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_Defrag_NotMoveLargeFilesDuringdefragFreespace];

            // Quick Defrag
            tabQuickDefrag.Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_tab_QuickDefrag];
            rbQuickDefaultRules.Properties.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_QuickDefrag_DefaultRules];
            rbQuickCustomRules.Properties.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_QuickDefrag_CustomRules];
            gcQuickCustom.Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_QuickDefrag_OnlyDefragFilesThat];
            cbQuickSmaller.Properties.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_QuickDefrag_SmallerThan];
            cbQuickLarger.Properties.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_QuickDefrag_LargerThan];
            cbQuickMoreFragments.Properties.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_QuickDefrag_MoreThan];
            cbQuickFragmentsSmaller.Properties.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_QuickDefrag_FragmentsSmallerThan];
            labelControl3.Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_Defrag_MB];
            labelControl4.Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_QuickDefrag_Fragments];
            labelControl5.Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_Defrag_MB];
            labelControl6.Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_Defrag_MB];

            // Exclude
            tabExclude.Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_Tab_Exclude];
            labelControl7.Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_Exclude_FilesAndFoldersExcluded];
            btnAddExclude.Text = CultureManager.Strings[TRS.BTN_Add];
            btnEditExclude.Text = CultureManager.Strings[TRS.BTN_Edit];
            btnDeleteExclude.Text = CultureManager.Strings[TRS.BTN_Delete];

            // Advanced
            tabAdvanced.Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_Tab_Advanced];
            groupControl4.Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_Tab_Advanced];
            cbSaveSettingsToIni.Properties.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_Advanced_SaveSettingsToINI];
            cbShowFolderIndexEntries.Properties.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_Advanced_ShowFolderIndexEntriesInFileList];
            cbCacheMultipleAnalysisData.Properties.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_Advanced_CacheAnalysisDataOfMultipleDrives];
            cbCustomFragmentationSettings.Properties.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_Advanced_UseCustomFragmentationSettings];
            cbExcludeRestorePointFiles.Properties.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_Advanced_ExcludeRestorePointFiles];
            cbExcludeHibernationFile.Properties.Caption = CultureManager.Strings[TRS.DF_SETTINGSFRM_Advanced_ExcludeHibernationFile];

            // Schedule (SetDriveListVisibility sets cbScheduleEnable's text again for its mode)
            tabSchedule.Text = CultureManager.Strings[TRS.SCHEDULE_Schedule];
            lblScheduleDrive.Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_Schedule_Drive];
            cbScheduleEnable.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_EnableScheduledDefrag];
            gbSettings.Text = CultureManager.Strings[TRS.SCHEDULE_Settings];
            rbOnce.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Once];
            rbDaily.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Daily];
            rbWeekly.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Weekly];
            rbMonthly.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Monthly];
            rbAtStartup.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_AtStartup];
            lblStartingFrom.Text = CultureManager.Strings[TRS.SCHEDULE_StartingFrom];
            lblDailyPrompt.Text = CultureManager.Strings[TRS.SCHEDULE_RunEvery];
            lblDailyDays.Text = CultureManager.Strings[TRS.SCHEDULE_days];
            lblWeeklyPrompt.Text = CultureManager.Strings[TRS.SCHEDULE_Every];
            lblWeeklyWeeks.Text = CultureManager.Strings[TRS.SCHEDULE_WeeksOn];
            cbWeeklyMonday.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Monday];
            cbWeeklyTuesday.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Tuesday];
            cbWeeklyWednesday.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Wednesday];
            cbWeeklyThursday.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Thursday];
            cbWeeklyFriday.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Friday];
            cbWeeklySaturday.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Saturday];
            cbWeeklySunday.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Sunday];
            lblMonthlyPrompt.Text = CultureManager.Strings[TRS.SCHEDULE_RunTaskMonthlySpecific];
            rbMonthlyDays.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_chkbxDays];
            rbMonthlyWeekDays.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_DaysOfWeek];
            lblMonthlyThe.Text = CultureManager.Strings[TRS.SCHEDULE_The];
            lblMonthlyOf.Text = CultureManager.Strings[TRS.SCHEDULE_Of];

            ControlsHelper.FillMonthlyScheduleLists(cddMonthlyWeekDays, cddMonthlyMonths);

            btnOk.Text = CultureManager.Strings[TRS.BTN_OK];
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];
        }
    }
}
