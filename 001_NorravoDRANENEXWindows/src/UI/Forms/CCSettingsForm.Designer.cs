using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Norravo.DRANENEX.Windows.UI.Controls;
using DevExpress.Data.Filtering;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    public partial class CCSettingsForm : XtraForm
    {
        /// <summary>
        /// Designer-generated layout; pnlMonthly, pnlDaily and pnlWeekly share one Fill-docked
        /// slot, so their visibility must be toggled by code.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcMain = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.cbWipeClusterTips = new DevExpress.XtraEditors.CheckEdit();
            this.cbWipeAlternateDataStreams = new DevExpress.XtraEditors.CheckEdit();
            this.cbOnlyDeleteTemp24 = new DevExpress.XtraEditors.CheckEdit();
            this.cbWipeMftFreeSpace = new DevExpress.XtraEditors.CheckEdit();
            this.cblDrives = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.ddPasses = new Norravo.DRANENEX.Windows.UI.Controls.PFImageDropDownControl();
            this.rbSecure = new DevExpress.XtraEditors.CheckEdit();
            this.rbNormal = new DevExpress.XtraEditors.CheckEdit();
            this.lblWipeSpace = new DevExpress.XtraEditors.LabelControl();
            this.lblSecureDeletion = new DevExpress.XtraEditors.LabelControl();
            this.tabCookies = new DevExpress.XtraTab.XtraTabPage();
            this.btnCookiesRemove = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnCookiesAdd = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.lbCookieDomains = new DevExpress.XtraEditors.ListBoxControl();
            this.lblCookies = new DevExpress.XtraEditors.LabelControl();
            this.tabInclude = new DevExpress.XtraTab.XtraTabPage();
            this.btnIncludeRemove = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnIncludeEdit = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnIncludeAddFile = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnIncludeAddFolder = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.lbInclude = new DevExpress.XtraEditors.ListBoxControl();
            this.lblFiles = new DevExpress.XtraEditors.LabelControl();
            this.tabExclude = new DevExpress.XtraTab.XtraTabPage();
            this.btnExcludeRemove = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnExcludeEdit = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnExcludeAddRegistry = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnExcludeAddFile = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnExcludeAddFolder = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.lbExclude = new DevExpress.XtraEditors.ListBoxControl();
            this.lblCustomFiles = new DevExpress.XtraEditors.LabelControl();
            this.tabSchedule = new DevExpress.XtraTab.XtraTabPage();
            this.gbSettings = new DevExpress.XtraEditors.GroupControl();
            this.dtpStartDate = new Norravo.DRANENEX.Windows.UI.Controls.PFDateEditControl();
            this.gpInternal = new DevExpress.XtraEditors.GroupControl();
            this.pnlMonthly = new DevExpress.XtraEditors.PanelControl();
            this.rbMonthlyDays = new DevExpress.XtraEditors.CheckEdit();
            this.rbMonthlyWeekDays = new DevExpress.XtraEditors.CheckEdit();
            this.cddMonthlyMonths = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.cddMonthlyWeekDays = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.cddMonthlyDays = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.ddMonthlyMonthDays = new Norravo.DRANENEX.Windows.UI.Controls.PFImageDropDownControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.pnlDaily = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.nudDailyEveryDays = new Norravo.DRANENEX.Windows.UI.Controls.PFUpDownControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlWeekly = new DevExpress.XtraEditors.PanelControl();
            this.cbWeeklySaturday = new DevExpress.XtraEditors.CheckEdit();
            this.cbWeeklyFriday = new DevExpress.XtraEditors.CheckEdit();
            this.cbWeeklyThursday = new DevExpress.XtraEditors.CheckEdit();
            this.cbWeeklyWednesday = new DevExpress.XtraEditors.CheckEdit();
            this.cbWeeklyTuesday = new DevExpress.XtraEditors.CheckEdit();
            this.cbWeeklyMonday = new DevExpress.XtraEditors.CheckEdit();
            this.cbWeeklySunday = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.nudWeeklyEveryWeeks = new Norravo.DRANENEX.Windows.UI.Controls.PFUpDownControl();
            this.lblStartingFrom = new DevExpress.XtraEditors.LabelControl();
            this.dtpStartTime = new Norravo.DRANENEX.Windows.UI.Controls.PFTimeEditControl();
            this.rbMonthly = new DevExpress.XtraEditors.CheckEdit();
            this.rbWeekly = new DevExpress.XtraEditors.CheckEdit();
            this.rbDaily = new DevExpress.XtraEditors.CheckEdit();
            this.rbOnce = new DevExpress.XtraEditors.CheckEdit();
            this.rbAtStartup = new DevExpress.XtraEditors.CheckEdit();
            this.cbScheduleEnable = new DevExpress.XtraEditors.CheckEdit();
            this.btnOk = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.btnCancel = new Norravo.DRANENEX.Windows.UI.Controls.PFSimpleButton();
            this.pbLoader = new Norravo.DRANENEX.Shared.UI.Controls.SwirlControl();
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).BeginInit();
            this.tcMain.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbWipeClusterTips.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWipeAlternateDataStreams.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOnlyDeleteTemp24.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWipeMftFreeSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cblDrives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPasses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSecure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNormal.Properties)).BeginInit();
            this.tabCookies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbCookieDomains)).BeginInit();
            this.tabInclude.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbInclude)).BeginInit();
            this.tabExclude.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbExclude)).BeginInit();
            this.tabSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbSettings)).BeginInit();
            this.gbSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpInternal)).BeginInit();
            this.gpInternal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMonthly)).BeginInit();
            this.pnlMonthly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbMonthlyDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMonthlyWeekDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cddMonthlyMonths.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cddMonthlyWeekDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cddMonthlyDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddMonthlyMonthDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDaily)).BeginInit();
            this.pnlDaily.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDailyEveryDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWeekly)).BeginInit();
            this.pnlWeekly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeeklySaturday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeeklyFriday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeeklyThursday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeeklyWednesday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeeklyTuesday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeeklyMonday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeeklySunday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWeeklyEveryWeeks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMonthly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbWeekly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDaily.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOnce.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAtStartup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScheduleEnable.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.tcMain.Location = new System.Drawing.Point(6, 6);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedTabPage = this.tabGeneral;
            this.tcMain.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.tcMain.Size = new System.Drawing.Size(459, 356);
            this.tcMain.TabIndex = 0;
            this.tcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneral,
            this.tabCookies,
            this.tabInclude,
            this.tabExclude,
            this.tabSchedule});
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.cbWipeClusterTips);
            this.tabGeneral.Controls.Add(this.cbWipeAlternateDataStreams);
            this.tabGeneral.Controls.Add(this.cbOnlyDeleteTemp24);
            this.tabGeneral.Controls.Add(this.cbWipeMftFreeSpace);
            this.tabGeneral.Controls.Add(this.cblDrives);
            this.tabGeneral.Controls.Add(this.ddPasses);
            this.tabGeneral.Controls.Add(this.rbSecure);
            this.tabGeneral.Controls.Add(this.rbNormal);
            this.tabGeneral.Controls.Add(this.lblWipeSpace);
            this.tabGeneral.Controls.Add(this.lblSecureDeletion);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(453, 328);
            this.tabGeneral.Text = "General";
            // 
            // cbWipeClusterTips
            // 
            this.cbWipeClusterTips.Location = new System.Drawing.Point(193, 109);
            this.cbWipeClusterTips.Name = "cbWipeClusterTips";
            this.cbWipeClusterTips.Properties.AutoWidth = true;
            this.cbWipeClusterTips.Properties.Caption = "Wipe Cluster Tips";
            this.cbWipeClusterTips.Size = new System.Drawing.Size(106, 19);
            this.cbWipeClusterTips.TabIndex = 7;
            // 
            // cbWipeAlternateDataStreams
            // 
            this.cbWipeAlternateDataStreams.Location = new System.Drawing.Point(193, 84);
            this.cbWipeAlternateDataStreams.Name = "cbWipeAlternateDataStreams";
            this.cbWipeAlternateDataStreams.Properties.AutoWidth = true;
            this.cbWipeAlternateDataStreams.Properties.Caption = "Wipe Alternate Data Streams";
            this.cbWipeAlternateDataStreams.Size = new System.Drawing.Size(163, 19);
            this.cbWipeAlternateDataStreams.TabIndex = 6;
            // 
            // cbOnlyDeleteTemp24
            // 
            this.cbOnlyDeleteTemp24.Location = new System.Drawing.Point(6, 229);
            this.cbOnlyDeleteTemp24.Name = "cbOnlyDeleteTemp24";
            this.cbOnlyDeleteTemp24.Properties.Appearance.Options.UseTextOptions = true;
            this.cbOnlyDeleteTemp24.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.cbOnlyDeleteTemp24.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cbOnlyDeleteTemp24.Properties.Caption = "Only delete files in Windows Temp folders older than 24 hours";
            this.cbOnlyDeleteTemp24.Size = new System.Drawing.Size(389, 19);
            this.cbOnlyDeleteTemp24.TabIndex = 5;
            // 
            // cbWipeMftFreeSpace
            // 
            this.cbWipeMftFreeSpace.Location = new System.Drawing.Point(176, 204);
            this.cbWipeMftFreeSpace.Name = "cbWipeMftFreeSpace";
            this.cbWipeMftFreeSpace.Properties.AutoWidth = true;
            this.cbWipeMftFreeSpace.Properties.Caption = "Wipe MFT Free Space";
            this.cbWipeMftFreeSpace.Size = new System.Drawing.Size(127, 19);
            this.cbWipeMftFreeSpace.TabIndex = 4;
            // 
            // cblDrives
            // 
            this.cblDrives.Location = new System.Drawing.Point(178, 134);
            this.cblDrives.Name = "cblDrives";
            this.cblDrives.Size = new System.Drawing.Size(165, 64);
            this.cblDrives.TabIndex = 3;
            // 
            // ddPasses
            // 
            this.ddPasses.Enabled = false;
            this.ddPasses.Location = new System.Drawing.Point(195, 58);
            this.ddPasses.Name = "ddPasses";
            this.ddPasses.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddPasses.Size = new System.Drawing.Size(173, 20);
            this.ddPasses.TabIndex = 2;
            // 
            // rbSecure
            // 
            this.rbSecure.Location = new System.Drawing.Point(176, 33);
            this.rbSecure.Name = "rbSecure";
            this.rbSecure.Properties.AutoWidth = true;
            this.rbSecure.Properties.Caption = "Secure file deletion (Slower)";
            this.rbSecure.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSecure.Properties.RadioGroupIndex = 1;
            this.rbSecure.Size = new System.Drawing.Size(157, 19);
            this.rbSecure.TabIndex = 1;
            this.rbSecure.TabStop = false;
            // 
            // rbNormal
            // 
            this.rbNormal.EditValue = true;
            this.rbNormal.Location = new System.Drawing.Point(176, 12);
            this.rbNormal.Name = "rbNormal";
            this.rbNormal.Properties.AutoWidth = true;
            this.rbNormal.Properties.Caption = "Normal file deletion (Faster)";
            this.rbNormal.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbNormal.Properties.RadioGroupIndex = 1;
            this.rbNormal.Size = new System.Drawing.Size(156, 19);
            this.rbNormal.TabIndex = 0;
            this.rbNormal.CheckedChanged += new System.EventHandler(this.rbNormal_CheckedChanged);
            // 
            // lblWipeSpace
            // 
            this.lblWipeSpace.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblWipeSpace.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblWipeSpace.Location = new System.Drawing.Point(8, 134);
            this.lblWipeSpace.Name = "lblWipeSpace";
            this.lblWipeSpace.Size = new System.Drawing.Size(135, 13);
            this.lblWipeSpace.TabIndex = 1;
            this.lblWipeSpace.Text = "Wipe Free Space Drives";
            // 
            // lblSecureDeletion
            // 
            this.lblSecureDeletion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblSecureDeletion.Location = new System.Drawing.Point(8, 15);
            this.lblSecureDeletion.Name = "lblSecureDeletion";
            this.lblSecureDeletion.Size = new System.Drawing.Size(75, 13);
            this.lblSecureDeletion.TabIndex = 0;
            this.lblSecureDeletion.Text = "Secure Deletion";
            // 
            // tabCookies
            // 
            this.tabCookies.Controls.Add(this.btnCookiesRemove);
            this.tabCookies.Controls.Add(this.btnCookiesAdd);
            this.tabCookies.Controls.Add(this.lbCookieDomains);
            this.tabCookies.Controls.Add(this.lblCookies);
            this.tabCookies.Name = "tabCookies";
            this.tabCookies.Size = new System.Drawing.Size(453, 328);
            this.tabCookies.Text = "Cookies";
            // 
            // btnCookiesRemove
            // 
            this.btnCookiesRemove.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCookiesRemove.Appearance.Options.UseBackColor = true;
            this.btnCookiesRemove.Enabled = false;
            this.btnCookiesRemove.Location = new System.Drawing.Point(291, 63);
            this.btnCookiesRemove.Name = "btnCookiesRemove";
            this.btnCookiesRemove.Size = new System.Drawing.Size(156, 23);
            this.btnCookiesRemove.TabIndex = 3;
            this.btnCookiesRemove.Text = "Remove";
            this.btnCookiesRemove.Click += new System.EventHandler(this.btnCookiesRemove_Click);
            // 
            // btnCookiesAdd
            // 
            this.btnCookiesAdd.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCookiesAdd.Appearance.Options.UseBackColor = true;
            this.btnCookiesAdd.Location = new System.Drawing.Point(291, 34);
            this.btnCookiesAdd.Name = "btnCookiesAdd";
            this.btnCookiesAdd.Size = new System.Drawing.Size(156, 23);
            this.btnCookiesAdd.TabIndex = 2;
            this.btnCookiesAdd.Text = "Add Domain";
            this.btnCookiesAdd.Click += new System.EventHandler(this.btnCookiesAdd_Click);
            // 
            // lbCookieDomains
            // 
            this.lbCookieDomains.HorizontalScrollbar = true;
            this.lbCookieDomains.Location = new System.Drawing.Point(8, 34);
            this.lbCookieDomains.Name = "lbCookieDomains";
            this.lbCookieDomains.Size = new System.Drawing.Size(275, 173);
            this.lbCookieDomains.TabIndex = 1;
            this.lbCookieDomains.SelectedIndexChanged += new System.EventHandler(this.lbCookieDomains_SelectedIndexChanged);
            // 
            // lblCookies
            // 
            this.lblCookies.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblCookies.Location = new System.Drawing.Point(8, 15);
            this.lblCookies.Name = "lblCookies";
            this.lblCookies.Size = new System.Drawing.Size(77, 13);
            this.lblCookies.TabIndex = 0;
            this.lblCookies.Text = "Cookies to Keep";
            // 
            // tabInclude
            // 
            this.tabInclude.Controls.Add(this.btnIncludeRemove);
            this.tabInclude.Controls.Add(this.btnIncludeEdit);
            this.tabInclude.Controls.Add(this.btnIncludeAddFile);
            this.tabInclude.Controls.Add(this.btnIncludeAddFolder);
            this.tabInclude.Controls.Add(this.lbInclude);
            this.tabInclude.Controls.Add(this.lblFiles);
            this.tabInclude.Name = "tabInclude";
            this.tabInclude.Size = new System.Drawing.Size(453, 328);
            this.tabInclude.Text = "Include";
            // 
            // btnIncludeRemove
            // 
            this.btnIncludeRemove.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnIncludeRemove.Appearance.Options.UseBackColor = true;
            this.btnIncludeRemove.Enabled = false;
            this.btnIncludeRemove.Location = new System.Drawing.Point(291, 121);
            this.btnIncludeRemove.Name = "btnIncludeRemove";
            this.btnIncludeRemove.Size = new System.Drawing.Size(156, 23);
            this.btnIncludeRemove.TabIndex = 5;
            this.btnIncludeRemove.Text = "Remove";
            this.btnIncludeRemove.Click += new System.EventHandler(this.btnIncludeRemove_Click);
            // 
            // btnIncludeEdit
            // 
            this.btnIncludeEdit.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnIncludeEdit.Appearance.Options.UseBackColor = true;
            this.btnIncludeEdit.Enabled = false;
            this.btnIncludeEdit.Location = new System.Drawing.Point(291, 92);
            this.btnIncludeEdit.Name = "btnIncludeEdit";
            this.btnIncludeEdit.Size = new System.Drawing.Size(156, 23);
            this.btnIncludeEdit.TabIndex = 4;
            this.btnIncludeEdit.Text = "Edit";
            this.btnIncludeEdit.Click += new System.EventHandler(this.btnIncludeEdit_Click);
            // 
            // btnIncludeAddFile
            // 
            this.btnIncludeAddFile.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnIncludeAddFile.Appearance.Options.UseBackColor = true;
            this.btnIncludeAddFile.Location = new System.Drawing.Point(291, 63);
            this.btnIncludeAddFile.Name = "btnIncludeAddFile";
            this.btnIncludeAddFile.Size = new System.Drawing.Size(156, 23);
            this.btnIncludeAddFile.TabIndex = 3;
            this.btnIncludeAddFile.Text = "Add File";
            this.btnIncludeAddFile.Click += new System.EventHandler(this.btnIncludeAddFile_Click);
            // 
            // btnIncludeAddFolder
            // 
            this.btnIncludeAddFolder.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnIncludeAddFolder.Appearance.Options.UseBackColor = true;
            this.btnIncludeAddFolder.Location = new System.Drawing.Point(291, 34);
            this.btnIncludeAddFolder.Name = "btnIncludeAddFolder";
            this.btnIncludeAddFolder.Size = new System.Drawing.Size(156, 23);
            this.btnIncludeAddFolder.TabIndex = 2;
            this.btnIncludeAddFolder.Text = "Add Folder";
            this.btnIncludeAddFolder.Click += new System.EventHandler(this.btnIncludeAddFolder_Click);
            // 
            // lbInclude
            // 
            this.lbInclude.HorizontalScrollbar = true;
            this.lbInclude.Location = new System.Drawing.Point(8, 34);
            this.lbInclude.Name = "lbInclude";
            this.lbInclude.Size = new System.Drawing.Size(275, 173);
            this.lbInclude.TabIndex = 1;
            this.lbInclude.SelectedIndexChanged += new System.EventHandler(this.lbInclude_SelectedIndexChanged);
            this.lbInclude.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbInclude_MouseDoubleClick);
            // 
            // lblFiles
            // 
            this.lblFiles.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblFiles.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblFiles.Location = new System.Drawing.Point(8, 15);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Size = new System.Drawing.Size(161, 13);
            this.lblFiles.TabIndex = 0;
            this.lblFiles.Text = "Custom files and folders to delete";
            // 
            // tabExclude
            // 
            this.tabExclude.Controls.Add(this.btnExcludeRemove);
            this.tabExclude.Controls.Add(this.btnExcludeEdit);
            this.tabExclude.Controls.Add(this.btnExcludeAddRegistry);
            this.tabExclude.Controls.Add(this.btnExcludeAddFile);
            this.tabExclude.Controls.Add(this.btnExcludeAddFolder);
            this.tabExclude.Controls.Add(this.lbExclude);
            this.tabExclude.Controls.Add(this.lblCustomFiles);
            this.tabExclude.Name = "tabExclude";
            this.tabExclude.Size = new System.Drawing.Size(453, 328);
            this.tabExclude.Text = "Exclude";
            // 
            // btnExcludeRemove
            // 
            this.btnExcludeRemove.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnExcludeRemove.Appearance.Options.UseBackColor = true;
            this.btnExcludeRemove.Enabled = false;
            this.btnExcludeRemove.Location = new System.Drawing.Point(291, 150);
            this.btnExcludeRemove.Name = "btnExcludeRemove";
            this.btnExcludeRemove.Size = new System.Drawing.Size(156, 23);
            this.btnExcludeRemove.TabIndex = 5;
            this.btnExcludeRemove.Text = "Remove";
            this.btnExcludeRemove.Click += new System.EventHandler(this.btnExcludeRemove_Click);
            // 
            // btnExcludeEdit
            // 
            this.btnExcludeEdit.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnExcludeEdit.Appearance.Options.UseBackColor = true;
            this.btnExcludeEdit.Enabled = false;
            this.btnExcludeEdit.Location = new System.Drawing.Point(291, 121);
            this.btnExcludeEdit.Name = "btnExcludeEdit";
            this.btnExcludeEdit.Size = new System.Drawing.Size(156, 23);
            this.btnExcludeEdit.TabIndex = 4;
            this.btnExcludeEdit.Text = "Edit";
            this.btnExcludeEdit.Click += new System.EventHandler(this.btnExcludeEdit_Click);
            // 
            // btnExcludeAddRegistry
            // 
            this.btnExcludeAddRegistry.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnExcludeAddRegistry.Appearance.Options.UseBackColor = true;
            this.btnExcludeAddRegistry.Location = new System.Drawing.Point(291, 92);
            this.btnExcludeAddRegistry.Name = "btnExcludeAddRegistry";
            this.btnExcludeAddRegistry.Size = new System.Drawing.Size(156, 23);
            this.btnExcludeAddRegistry.TabIndex = 3;
            this.btnExcludeAddRegistry.Text = "Add Registry";
            this.btnExcludeAddRegistry.Click += new System.EventHandler(this.btnExcludeAddRegistry_Click);
            // 
            // btnExcludeAddFile
            // 
            this.btnExcludeAddFile.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnExcludeAddFile.Appearance.Options.UseBackColor = true;
            this.btnExcludeAddFile.Location = new System.Drawing.Point(291, 63);
            this.btnExcludeAddFile.Name = "btnExcludeAddFile";
            this.btnExcludeAddFile.Size = new System.Drawing.Size(156, 23);
            this.btnExcludeAddFile.TabIndex = 2;
            this.btnExcludeAddFile.Text = "Add File";
            this.btnExcludeAddFile.Click += new System.EventHandler(this.btnExcludeAddFile_Click);
            // 
            // btnExcludeAddFolder
            // 
            this.btnExcludeAddFolder.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnExcludeAddFolder.Appearance.Options.UseBackColor = true;
            this.btnExcludeAddFolder.Location = new System.Drawing.Point(291, 34);
            this.btnExcludeAddFolder.Name = "btnExcludeAddFolder";
            this.btnExcludeAddFolder.Size = new System.Drawing.Size(156, 23);
            this.btnExcludeAddFolder.TabIndex = 1;
            this.btnExcludeAddFolder.Text = "Add Folder";
            this.btnExcludeAddFolder.Click += new System.EventHandler(this.btnExcludeAddFolder_Click);
            // 
            // lbExclude
            // 
            this.lbExclude.HorizontalScrollbar = true;
            this.lbExclude.Location = new System.Drawing.Point(8, 34);
            this.lbExclude.Name = "lbExclude";
            this.lbExclude.Size = new System.Drawing.Size(275, 173);
            this.lbExclude.TabIndex = 0;
            this.lbExclude.SelectedIndexChanged += new System.EventHandler(this.lbExclude_SelectedIndexChanged);
            this.lbExclude.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbExclude_MouseDoubleClick);
            // 
            // lblCustomFiles
            // 
            this.lblCustomFiles.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblCustomFiles.Location = new System.Drawing.Point(8, 15);
            this.lblCustomFiles.Name = "lblCustomFiles";
            this.lblCustomFiles.Size = new System.Drawing.Size(159, 13);
            this.lblCustomFiles.TabIndex = 0;
            this.lblCustomFiles.Text = "Custom files, folders and registry";
            // 
            // tabSchedule
            // 
            this.tabSchedule.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabSchedule.Appearance.PageClient.Options.UseBackColor = true;
            this.tabSchedule.Controls.Add(this.gbSettings);
            this.tabSchedule.Controls.Add(this.cbScheduleEnable);
            this.tabSchedule.Name = "tabSchedule";
            this.tabSchedule.Size = new System.Drawing.Size(453, 328);
            this.tabSchedule.Text = "Schedule";
            // 
            // gbSettings
            // 
            this.gbSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSettings.Appearance.BackColor = System.Drawing.Color.Transparent;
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
            this.gbSettings.Location = new System.Drawing.Point(9, 40);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(432, 278);
            this.gbSettings.TabIndex = 2;
            this.gbSettings.Text = "Settings";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.EditValue = new System.DateTime(2011, 7, 22, 0, 0, 0, 0);
            this.dtpStartDate.Location = new System.Drawing.Point(132, 55);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtpStartDate.Properties.Appearance.Options.UseTextOptions = true;
            this.dtpStartDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dtpStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpStartDate.Properties.DisplayFormat.FormatString = "dd MMMM yyyy";
            this.dtpStartDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpStartDate.Properties.EditFormat.FormatString = "dd MMMM yyyy";
            this.dtpStartDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpStartDate.Properties.Mask.EditMask = "dd MMMM yyyy";
            this.dtpStartDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtpStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpStartDate.Size = new System.Drawing.Size(143, 20);
            this.dtpStartDate.TabIndex = 6;
            // 
            // gpInternal
            // 
            this.gpInternal.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.gpInternal.Appearance.Options.UseBackColor = true;
            this.gpInternal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gpInternal.Controls.Add(this.pnlMonthly);
            this.gpInternal.Controls.Add(this.pnlDaily);
            this.gpInternal.Controls.Add(this.pnlWeekly);
            this.gpInternal.Location = new System.Drawing.Point(130, 81);
            this.gpInternal.Name = "gpInternal";
            this.gpInternal.ShowCaption = false;
            this.gpInternal.Size = new System.Drawing.Size(284, 175);
            this.gpInternal.TabIndex = 8;
            // 
            // pnlMonthly
            // 
            this.pnlMonthly.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlMonthly.Appearance.Options.UseBackColor = true;
            this.pnlMonthly.Controls.Add(this.rbMonthlyDays);
            this.pnlMonthly.Controls.Add(this.rbMonthlyWeekDays);
            this.pnlMonthly.Controls.Add(this.cddMonthlyMonths);
            this.pnlMonthly.Controls.Add(this.cddMonthlyWeekDays);
            this.pnlMonthly.Controls.Add(this.cddMonthlyDays);
            this.pnlMonthly.Controls.Add(this.labelControl6);
            this.pnlMonthly.Controls.Add(this.labelControl5);
            this.pnlMonthly.Controls.Add(this.ddMonthlyMonthDays);
            this.pnlMonthly.Controls.Add(this.labelControl7);
            this.pnlMonthly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMonthly.Location = new System.Drawing.Point(0, 0);
            this.pnlMonthly.Name = "pnlMonthly";
            this.pnlMonthly.Size = new System.Drawing.Size(284, 175);
            this.pnlMonthly.TabIndex = 10;
            // 
            // rbMonthlyDays
            // 
            this.rbMonthlyDays.Location = new System.Drawing.Point(8, 28);
            this.rbMonthlyDays.Name = "rbMonthlyDays";
            this.rbMonthlyDays.Properties.AutoWidth = true;
            this.rbMonthlyDays.Properties.Caption = "Day(s):";
            this.rbMonthlyDays.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbMonthlyDays.Properties.RadioGroupIndex = 3;
            this.rbMonthlyDays.Size = new System.Drawing.Size(59, 19);
            this.rbMonthlyDays.TabIndex = 8;
            this.rbMonthlyDays.TabStop = false;
            this.rbMonthlyDays.CheckedChanged += new System.EventHandler(this.rbMonthlyDays_CheckedChanged);
            // 
            // rbMonthlyWeekDays
            // 
            this.rbMonthlyWeekDays.Location = new System.Drawing.Point(8, 52);
            this.rbMonthlyWeekDays.Name = "rbMonthlyWeekDays";
            this.rbMonthlyWeekDays.Properties.AutoWidth = true;
            this.rbMonthlyWeekDays.Properties.Caption = "Day(s) of week:";
            this.rbMonthlyWeekDays.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbMonthlyWeekDays.Properties.RadioGroupIndex = 3;
            this.rbMonthlyWeekDays.Size = new System.Drawing.Size(100, 19);
            this.rbMonthlyWeekDays.TabIndex = 9;
            this.rbMonthlyWeekDays.TabStop = false;
            // 
            // cddMonthlyMonths
            // 
            this.cddMonthlyMonths.Location = new System.Drawing.Point(10, 128);
            this.cddMonthlyMonths.Name = "cddMonthlyMonths";
            this.cddMonthlyMonths.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cddMonthlyMonths.Size = new System.Drawing.Size(261, 20);
            this.cddMonthlyMonths.TabIndex = 13;
            // 
            // cddMonthlyWeekDays
            // 
            this.cddMonthlyWeekDays.Location = new System.Drawing.Point(143, 81);
            this.cddMonthlyWeekDays.Name = "cddMonthlyWeekDays";
            this.cddMonthlyWeekDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cddMonthlyWeekDays.Size = new System.Drawing.Size(128, 20);
            this.cddMonthlyWeekDays.TabIndex = 12;
            // 
            // cddMonthlyDays
            // 
            this.cddMonthlyDays.Location = new System.Drawing.Point(125, 28);
            this.cddMonthlyDays.Name = "cddMonthlyDays";
            this.cddMonthlyDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cddMonthlyDays.Size = new System.Drawing.Size(146, 20);
            this.cddMonthlyDays.TabIndex = 10;
            // 
            // labelControl6
            // 
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl6.Location = new System.Drawing.Point(12, 84);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(18, 13);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = "The";
            // 
            // labelControl5
            // 
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl5.Location = new System.Drawing.Point(10, 9);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(140, 13);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "Run task monthly on specific:";
            // 
            // ddMonthlyMonthDays
            // 
            this.ddMonthlyMonthDays.Location = new System.Drawing.Point(48, 81);
            this.ddMonthlyMonthDays.Name = "ddMonthlyMonthDays";
            this.ddMonthlyMonthDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddMonthlyMonthDays.Size = new System.Drawing.Size(89, 20);
            this.ddMonthlyMonthDays.TabIndex = 11;
            // 
            // labelControl7
            // 
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl7.Location = new System.Drawing.Point(12, 109);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(16, 13);
            this.labelControl7.TabIndex = 6;
            this.labelControl7.Text = "Of:";
            // 
            // pnlDaily
            // 
            this.pnlDaily.Controls.Add(this.labelControl2);
            this.pnlDaily.Controls.Add(this.nudDailyEveryDays);
            this.pnlDaily.Controls.Add(this.labelControl1);
            this.pnlDaily.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDaily.Location = new System.Drawing.Point(0, 0);
            this.pnlDaily.Name = "pnlDaily";
            this.pnlDaily.Size = new System.Drawing.Size(284, 175);
            this.pnlDaily.TabIndex = 8;
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl2.Location = new System.Drawing.Point(82, 31);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(31, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "day(s)";
            // 
            // nudDailyEveryDays
            // 
            this.nudDailyEveryDays.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDailyEveryDays.Location = new System.Drawing.Point(20, 28);
            this.nudDailyEveryDays.Name = "nudDailyEveryDays";
            this.nudDailyEveryDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nudDailyEveryDays.Properties.DisplayFormat.FormatString = "###";
            this.nudDailyEveryDays.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nudDailyEveryDays.Properties.EditFormat.FormatString = "###";
            this.nudDailyEveryDays.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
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
            this.nudDailyEveryDays.Size = new System.Drawing.Size(56, 20);
            this.nudDailyEveryDays.TabIndex = 14;
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl1.Location = new System.Drawing.Point(10, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Run every:";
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
            this.pnlWeekly.Controls.Add(this.labelControl4);
            this.pnlWeekly.Controls.Add(this.labelControl3);
            this.pnlWeekly.Controls.Add(this.nudWeeklyEveryWeeks);
            this.pnlWeekly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWeekly.Location = new System.Drawing.Point(0, 0);
            this.pnlWeekly.Name = "pnlWeekly";
            this.pnlWeekly.Size = new System.Drawing.Size(284, 175);
            this.pnlWeekly.TabIndex = 9;
            // 
            // cbWeeklySaturday
            // 
            this.cbWeeklySaturday.Location = new System.Drawing.Point(8, 134);
            this.cbWeeklySaturday.Name = "cbWeeklySaturday";
            this.cbWeeklySaturday.Properties.AutoWidth = true;
            this.cbWeeklySaturday.Properties.Caption = "Saturday";
            this.cbWeeklySaturday.Size = new System.Drawing.Size(67, 19);
            this.cbWeeklySaturday.TabIndex = 22;
            // 
            // cbWeeklyFriday
            // 
            this.cbWeeklyFriday.Location = new System.Drawing.Point(8, 117);
            this.cbWeeklyFriday.Name = "cbWeeklyFriday";
            this.cbWeeklyFriday.Properties.AutoWidth = true;
            this.cbWeeklyFriday.Properties.Caption = "Friday";
            this.cbWeeklyFriday.Size = new System.Drawing.Size(53, 19);
            this.cbWeeklyFriday.TabIndex = 21;
            // 
            // cbWeeklyThursday
            // 
            this.cbWeeklyThursday.Location = new System.Drawing.Point(8, 100);
            this.cbWeeklyThursday.Name = "cbWeeklyThursday";
            this.cbWeeklyThursday.Properties.AutoWidth = true;
            this.cbWeeklyThursday.Properties.Caption = "Thursday";
            this.cbWeeklyThursday.Size = new System.Drawing.Size(68, 19);
            this.cbWeeklyThursday.TabIndex = 20;
            // 
            // cbWeeklyWednesday
            // 
            this.cbWeeklyWednesday.Location = new System.Drawing.Point(8, 83);
            this.cbWeeklyWednesday.Name = "cbWeeklyWednesday";
            this.cbWeeklyWednesday.Properties.AutoWidth = true;
            this.cbWeeklyWednesday.Properties.Caption = "Wednesday";
            this.cbWeeklyWednesday.Size = new System.Drawing.Size(80, 19);
            this.cbWeeklyWednesday.TabIndex = 19;
            // 
            // cbWeeklyTuesday
            // 
            this.cbWeeklyTuesday.Location = new System.Drawing.Point(8, 66);
            this.cbWeeklyTuesday.Name = "cbWeeklyTuesday";
            this.cbWeeklyTuesday.Properties.AutoWidth = true;
            this.cbWeeklyTuesday.Properties.Caption = "Tuesday";
            this.cbWeeklyTuesday.Size = new System.Drawing.Size(64, 19);
            this.cbWeeklyTuesday.TabIndex = 18;
            // 
            // cbWeeklyMonday
            // 
            this.cbWeeklyMonday.Location = new System.Drawing.Point(8, 49);
            this.cbWeeklyMonday.Name = "cbWeeklyMonday";
            this.cbWeeklyMonday.Properties.AutoWidth = true;
            this.cbWeeklyMonday.Properties.Caption = "Monday";
            this.cbWeeklyMonday.Size = new System.Drawing.Size(61, 19);
            this.cbWeeklyMonday.TabIndex = 17;
            // 
            // cbWeeklySunday
            // 
            this.cbWeeklySunday.Location = new System.Drawing.Point(8, 32);
            this.cbWeeklySunday.Name = "cbWeeklySunday";
            this.cbWeeklySunday.Properties.AutoWidth = true;
            this.cbWeeklySunday.Properties.Caption = "Sunday";
            this.cbWeeklySunday.Size = new System.Drawing.Size(59, 19);
            this.cbWeeklySunday.TabIndex = 16;
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl4.Location = new System.Drawing.Point(121, 9);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(57, 13);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "week(s) on:";
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl3.Location = new System.Drawing.Point(10, 9);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(28, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Every";
            // 
            // nudWeeklyEveryWeeks
            // 
            this.nudWeeklyEveryWeeks.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudWeeklyEveryWeeks.Location = new System.Drawing.Point(58, 6);
            this.nudWeeklyEveryWeeks.Name = "nudWeeklyEveryWeeks";
            this.nudWeeklyEveryWeeks.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nudWeeklyEveryWeeks.Properties.DisplayFormat.FormatString = "##";
            this.nudWeeklyEveryWeeks.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nudWeeklyEveryWeeks.Properties.EditFormat.FormatString = "##";
            this.nudWeeklyEveryWeeks.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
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
            this.nudWeeklyEveryWeeks.Size = new System.Drawing.Size(60, 20);
            this.nudWeeklyEveryWeeks.TabIndex = 15;
            // 
            // lblStartingFrom
            // 
            this.lblStartingFrom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblStartingFrom.Location = new System.Drawing.Point(132, 36);
            this.lblStartingFrom.Name = "lblStartingFrom";
            this.lblStartingFrom.Size = new System.Drawing.Size(67, 13);
            this.lblStartingFrom.TabIndex = 3;
            this.lblStartingFrom.Text = "Starting from:";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.EditValue = new System.DateTime(2011, 7, 6, 0, 0, 0, 0);
            this.dtpStartTime.Location = new System.Drawing.Point(281, 55);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtpStartTime.Properties.Appearance.Options.UseTextOptions = true;
            this.dtpStartTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dtpStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpStartTime.Properties.DisplayFormat.FormatString = "HH:mm";
            this.dtpStartTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpStartTime.Properties.EditFormat.FormatString = "HH:mm";
            this.dtpStartTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpStartTime.Properties.Mask.EditMask = "HH:mm";
            this.dtpStartTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtpStartTime.Size = new System.Drawing.Size(71, 20);
            this.dtpStartTime.TabIndex = 7;
            // 
            // rbMonthly
            // 
            this.rbMonthly.Location = new System.Drawing.Point(14, 127);
            this.rbMonthly.Name = "rbMonthly";
            this.rbMonthly.Properties.Caption = "Monthly";
            this.rbMonthly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbMonthly.Properties.RadioGroupIndex = 2;
            this.rbMonthly.Size = new System.Drawing.Size(110, 19);
            this.rbMonthly.TabIndex = 4;
            this.rbMonthly.TabStop = false;
            this.rbMonthly.CheckedChanged += new System.EventHandler(this.rbOnce_CheckedChanged);
            // 
            // rbWeekly
            // 
            this.rbWeekly.Location = new System.Drawing.Point(14, 102);
            this.rbWeekly.Name = "rbWeekly";
            this.rbWeekly.Properties.Caption = "Weekly";
            this.rbWeekly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbWeekly.Properties.RadioGroupIndex = 2;
            this.rbWeekly.Size = new System.Drawing.Size(110, 19);
            this.rbWeekly.TabIndex = 3;
            this.rbWeekly.TabStop = false;
            this.rbWeekly.CheckedChanged += new System.EventHandler(this.rbOnce_CheckedChanged);
            // 
            // rbDaily
            // 
            this.rbDaily.Location = new System.Drawing.Point(14, 77);
            this.rbDaily.Name = "rbDaily";
            this.rbDaily.Properties.Caption = "Daily";
            this.rbDaily.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbDaily.Properties.RadioGroupIndex = 2;
            this.rbDaily.Size = new System.Drawing.Size(110, 19);
            this.rbDaily.TabIndex = 2;
            this.rbDaily.TabStop = false;
            this.rbDaily.CheckedChanged += new System.EventHandler(this.rbOnce_CheckedChanged);
            // 
            // rbOnce
            // 
            this.rbOnce.Location = new System.Drawing.Point(14, 52);
            this.rbOnce.Name = "rbOnce";
            this.rbOnce.Properties.Caption = "Once";
            this.rbOnce.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbOnce.Properties.RadioGroupIndex = 2;
            this.rbOnce.Size = new System.Drawing.Size(110, 19);
            this.rbOnce.TabIndex = 1;
            this.rbOnce.TabStop = false;
            this.rbOnce.CheckedChanged += new System.EventHandler(this.rbOnce_CheckedChanged);
            // 
            // rbAtStartup
            // 
            this.rbAtStartup.Location = new System.Drawing.Point(14, 152);
            this.rbAtStartup.Name = "rbAtStartup";
            this.rbAtStartup.Properties.Caption = "At startup";
            this.rbAtStartup.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbAtStartup.Properties.RadioGroupIndex = 2;
            this.rbAtStartup.Size = new System.Drawing.Size(110, 19);
            this.rbAtStartup.TabIndex = 5;
            this.rbAtStartup.TabStop = false;
            this.rbAtStartup.CheckedChanged += new System.EventHandler(this.rbOnce_CheckedChanged);
            // 
            // cbScheduleEnable
            // 
            this.cbScheduleEnable.Location = new System.Drawing.Point(8, 15);
            this.cbScheduleEnable.Name = "cbScheduleEnable";
            this.cbScheduleEnable.Properties.AutoWidth = true;
            this.cbScheduleEnable.Properties.Caption = "Enable scheduled cleaning";
            this.cbScheduleEnable.Size = new System.Drawing.Size(148, 19);
            this.cbScheduleEnable.TabIndex = 1;
            this.cbScheduleEnable.CheckedChanged += new System.EventHandler(this.cbScheduleEnable_CheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.Appearance.Options.UseBackColor = true;
            this.btnOk.Location = new System.Drawing.Point(306, 368);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(387, 368);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pbLoader
            // 
            this.pbLoader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbLoader.BackColor = System.Drawing.Color.Transparent;
            this.pbLoader.Location = new System.Drawing.Point(284, 371);
            this.pbLoader.Name = "pbLoader";
            this.pbLoader.Size = new System.Drawing.Size(16, 16);
            this.pbLoader.TabIndex = 11;
            this.pbLoader.Visible = false;
            // 
            // CCSettingsForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(469, 398);
            this.Controls.Add(this.pbLoader);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tcMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CCSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CCSettingsForm";
            this.Shown += new System.EventHandler(this.CCSettingsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbWipeClusterTips.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWipeAlternateDataStreams.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOnlyDeleteTemp24.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWipeMftFreeSpace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cblDrives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPasses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSecure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNormal.Properties)).EndInit();
            this.tabCookies.ResumeLayout(false);
            this.tabCookies.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbCookieDomains)).EndInit();
            this.tabInclude.ResumeLayout(false);
            this.tabInclude.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbInclude)).EndInit();
            this.tabExclude.ResumeLayout(false);
            this.tabExclude.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbExclude)).EndInit();
            this.tabSchedule.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbSettings)).EndInit();
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpInternal)).EndInit();
            this.gpInternal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMonthly)).EndInit();
            this.pnlMonthly.ResumeLayout(false);
            this.pnlMonthly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbMonthlyDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMonthlyWeekDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cddMonthlyMonths.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cddMonthlyWeekDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cddMonthlyDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddMonthlyMonthDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDaily)).EndInit();
            this.pnlDaily.ResumeLayout(false);
            this.pnlDaily.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDailyEveryDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWeekly)).EndInit();
            this.pnlWeekly.ResumeLayout(false);
            this.pnlWeekly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeeklySaturday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeeklyFriday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeeklyThursday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeeklyWednesday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeeklyTuesday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeeklyMonday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWeeklySunday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWeeklyEveryWeeks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMonthly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbWeekly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDaily.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOnce.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAtStartup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScheduleEnable.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
