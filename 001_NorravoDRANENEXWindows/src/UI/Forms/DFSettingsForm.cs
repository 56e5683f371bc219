/*
 * Edits defragmentation settings for one host, one group or the whole network in a tabbed dialog:
 * file movement rules, quick-defrag rules, exclusions, advanced switches and a per-drive schedule.
 * A caller picks the target with one of the Initialize overloads, which also creates the
 * background worker and looks up the plugin; when the form is shown, a background task asks the
 * plugin to refresh the options for that target. Most handlers keep controls enabled or visible in
 * step with check boxes and radio choices, while the add, edit and delete buttons change the
 * move-type list and the exclusion list in place. Schedules are kept per drive in a dictionary,
 * saved before the drive selection changes and loaded after it. OK hands off to
 * PrepareAndSaveSettings, Cancel aborts the running task and closes, and Cleanup detaches and
 * disposes the worker.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Norravo.DRANENEX.Windows.UI.Forms.Defraggler;
using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.Defraggler;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.UI.Controls;
using DevExpress.XtraEditors.Controls;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    public partial class DFSettingsForm : XtraForm
    {
        #region Fields

        /// <summary>
        /// Created only in the private Initialize, so the Shown handler, the Cancel button and
        /// Cleanup all assume one of the public Initialize overloads ran first.
        /// </summary>
        private BackgroundWorker backgroundWorker;
        private IDFPlugin dfPlugin;

        /// <summary>
        /// Each target supplies the service object and the plugin refresh call used by the Shown
        /// handler.
        /// </summary>
        private IDFHost host;
        private IDFGroup group;
        private IDFNetwork network;

        private LicenseInfo license;

        /// <summary>
        /// Bound as the grid's data source in the constructor; rows are added and removed on this
        /// same list object.
        /// </summary>
        private List<MoveFileTypeItem> moveFileTypeItems;
        /// <summary>
        /// Keyed by the Guid of a logical drive. A drive with no entry is loaded as null when it is
        /// picked in the drive list.
        /// </summary>
        private Dictionary<string, DFDriveSchedule> schedules;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl tcMain;
        private DevExpress.XtraTab.XtraTabPage tabDefrag;
        private GroupControl gcDefragMoveAdvanced;
        private CheckEdit cbNotMoveLargeFiles;
        private GroupControl gcDefragMoveSettings;
        private CustomGridControl gcMoveFiles;
        private CustomGridView gvMoveFiles;
        private PFTextBoxControl txtMoveMinimumFileSize;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private PFSimpleButton btnDeleteMoveFileType;
        private PFSimpleButton btnEditMoveFileType;
        private PFSimpleButton btnAddMoveFileType;
        private CheckEdit cbMoveOnlySelected;
        private CheckEdit cbMoveLargeFilesToEnd;
        private DevExpress.XtraTab.XtraTabPage tabQuickDefrag;
        private PFSimpleButton btnOk;
        private PFSimpleButton btnCancel;
        private GroupControl gcQuickCustom;
        private PFUpDownControl txtQuickSmaller;
        private PFUpDownControl txtQuickLarger;
        private PFUpDownControl txtQuickMoreFragments;
        private PFUpDownControl txtQuickFragmentsSmaller;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private CheckEdit cbQuickSmaller;
        private CheckEdit cbQuickLarger;
        private CheckEdit cbQuickMoreFragments;
        private CheckEdit cbQuickFragmentsSmaller;
        private CheckEdit rbQuickCustomRules;
        private CheckEdit rbQuickDefaultRules;
        private DevExpress.XtraTab.XtraTabPage tabExclude;
        private PFSimpleButton btnDeleteExclude;
        private PFSimpleButton btnEditExclude;
        private PFSimpleButton btnAddExclude;
        private LabelControl labelControl7;
        private ListBoxControl lbExcluded;
        private DevExpress.XtraTab.XtraTabPage tabAdvanced;
        private GroupControl groupControl4;
        private CheckEdit cbCustomFragmentationSettings;
        private CheckEdit cbCacheMultipleAnalysisData;
        private CheckEdit cbShowFolderIndexEntries;
        private CheckEdit cbSaveSettingsToIni;
        private DevExpress.XtraGrid.Columns.GridColumn colMoveFilesCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colMoveFilesFileTypes;
        private DevExpress.XtraTab.XtraTabPage tabSchedule;
        private CheckEdit cbScheduleEnable;
        private LabelControl lblScheduleDrive;
        private PFImageDropDownControl ddSchedulerDrives;
        private Norravo.DRANENEX.Shared.UI.Controls.SwirlControl pbLoader;
        private CheckEdit cbExcludeHibernationFile;
        private CheckEdit cbExcludeRestorePointFiles;
        private GroupControl gbSettings;
        private PFDateEditControl dtpStartDate;
        private GroupControl gpInternal;
        private PanelControl pnlWeekly;
        private CheckEdit cbWeeklySaturday;
        private CheckEdit cbWeeklyFriday;
        private CheckEdit cbWeeklyThursday;
        private CheckEdit cbWeeklyWednesday;
        private CheckEdit cbWeeklyTuesday;
        private CheckEdit cbWeeklyMonday;
        private CheckEdit cbWeeklySunday;
        private LabelControl lblWeeklyWeeks;
        private LabelControl lblWeeklyPrompt;
        private PFUpDownControl nudWeeklyEveryWeeks;
        private PanelControl pnlMonthly;
        private CheckEdit rbMonthlyDays;
        private CheckEdit rbMonthlyWeekDays;
        private CheckedComboBoxEdit cddMonthlyMonths;
        private CheckedComboBoxEdit cddMonthlyWeekDays;
        private CheckedComboBoxEdit cddMonthlyDays;
        private LabelControl lblMonthlyThe;
        private LabelControl lblMonthlyPrompt;
        private PFImageDropDownControl ddMonthlyMonthDays;
        private LabelControl lblMonthlyOf;
        private PanelControl pnlDaily;
        private LabelControl lblDailyDays;
        private PFUpDownControl nudDailyEveryDays;
        private LabelControl lblDailyPrompt;
        private LabelControl lblStartingFrom;
        private PFTimeEditControl dtpStartTime;
        private CheckEdit rbMonthly;
        private CheckEdit rbWeekly;
        private CheckEdit rbDaily;
        private CheckEdit rbOnce;
        private CheckEdit rbAtStartup;

        #endregion

        #region Construction

        public DFSettingsForm()
        {
            InitializeComponent();

            // Setting each box true and then false makes its value change whatever the designer
            // default was. Any CheckedChanged handler attached then runs and the dependent
            // controls start in step with the unchecked state.
            cbMoveLargeFilesToEnd.Checked = true;
            cbMoveLargeFilesToEnd.Checked = false;
            cbMoveOnlySelected.Checked = true;
            cbMoveOnlySelected.Checked = false;
            cbNotMoveLargeFiles.Checked = true;
            cbNotMoveLargeFiles.Checked = false;
            // Custom is set first and Default last, so the form starts on default quick-defrag
            // rules.
            rbQuickCustomRules.Checked = true;
            rbQuickDefaultRules.Checked = true;
            cbCustomFragmentationSettings.Checked = true;
            cbCustomFragmentationSettings.Checked = false;
            cbQuickFragmentsSmaller.Checked = true;
            cbQuickFragmentsSmaller.Checked = false;
            cbQuickLarger.Checked = true;
            cbQuickLarger.Checked = false;
            cbQuickMoreFragments.Checked = true;
            cbQuickMoreFragments.Checked = false;
            cbQuickSmaller.Checked = true;
            cbQuickSmaller.Checked = false;
            cbCustomFragmentationSettings.Checked = true;
            cbCustomFragmentationSettings.Checked = false;
            // With single selection the focused row is the one the edit and delete buttons act on.
            gvMoveFiles.OptionsSelection.MultiSelect = false;

            moveFileTypeItems = new List<MoveFileTypeItem>();
            // The grid holds a reference to this list, which is why the add and delete handlers
            // call RefreshData after changing it. Replacing the list object would detach it from
            // the grid.
            gcMoveFiles.DataSource = moveFileTypeItems;
            schedules = new Dictionary<string, DFDriveSchedule>();

            #region Schedules
            // Ordinals First to Fourth and Last of a weekday in the month. Each is stored as the
            // item value, with a localized caption.
            ddMonthlyMonthDays.Properties.Items.Add(new ImageComboBoxItem(CultureManager.Strings[TRS.SCHEDULE_First], MonthWeekDay.First));
            ddMonthlyMonthDays.Properties.Items.Add(new ImageComboBoxItem(CultureManager.Strings[TRS.SCHEDULE_Second], MonthWeekDay.Second));
            ddMonthlyMonthDays.Properties.Items.Add(new ImageComboBoxItem(CultureManager.Strings[TRS.SCHEDULE_Third], MonthWeekDay.Third));
            ddMonthlyMonthDays.Properties.Items.Add(new ImageComboBoxItem(CultureManager.Strings[TRS.SCHEDULE_Fourth], MonthWeekDay.Fourth));
            ddMonthlyMonthDays.Properties.Items.Add(new ImageComboBoxItem(CultureManager.Strings[TRS.SCHEDULE_Last], MonthWeekDay.Last));
            // Index 0 makes First the default ordinal.
            ddMonthlyMonthDays.SelectedIndex = 0;

            // New forms start with scheduling off, a one-time run, and the monthly mode set to
            // pick days of the month.
            cbScheduleEnable.Checked = false;
            rbOnce.Checked = true;
            rbMonthlyDays.Checked = true;

            // Days 1 to 31 are offered, and each item value is the day as an int.
            for (int i = 1; i <= 31; i++)
                cddMonthlyDays.Properties.Items.Add(new ImageComboBoxItem(i.ToString(), i));

            #endregion           

            // Runs after the combo items are added.
            SetStrings();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This sets the form to edit one host. Only a host gets the drive list, because schedules
        /// are kept per drive. Group and network modes hide it. Exactly one of host, group and
        /// network is left non-null, and DFSettingsForm_Shown uses that one to choose which options
        /// to request.
        /// </summary>
        public void Initialize(IDFHost host)
        {
            if (host == null)
            {
                throw new ArgumentNullException("host");
            }

            this.host = host;
            group = null;
            network = null;

            // Stores the license and builds a fresh worker subscribed to the task events.
            Initialize(host.License);

            Text = string.Format(CultureManager.Strings[TRS.DF_SETTINGSFRM_FormNameHost], host.Settings.Name);
            tabSchedule.PageVisible = true;
            // Group and network modes keep the schedule tab but hide the drive list.
            SetDriveListVisibility(true);
        }

        public void Initialize(IDFGroup group)
        {
            if (group == null)
            {
                throw new ArgumentNullException("group");
            }

            host = null;
            this.group = group;
            network = null;

            Initialize(group.License);

            Text = string.Format(CultureManager.Strings[TRS.DF_SETTINGSFRM_FormNameGroup], group.Settings.Name);
            tabSchedule.PageVisible = true;
            SetDriveListVisibility(false);
        }

        public void Initialize(IDFNetwork network)
        {
            if (network == null)
            {
                throw new ArgumentNullException("network");
            }

            host = null;
            group = null;
            this.network = network;

            Initialize(network.License);

            Text = string.Format(CultureManager.Strings[TRS.DF_SETTINGSFRM_FormNameNetwork]);
            tabSchedule.PageVisible = true;
            SetDriveListVisibility(false);
        }

        private void Initialize(LicenseInfo license)
        {
            this.license = license;
            // Looked up on every Initialize. Its Refresh methods run inside the background tasks
            // started when the form is shown.
            dfPlugin = PluginManager.Instance.GetPlugin<IDFPlugin>();

            backgroundWorker = new BackgroundWorker();
            // Cleanup removes these handlers with new delegates for the same methods. Delegate
            // equality on target and method lets the -= find them.
            backgroundWorker.TaskStarted += new EventHandler<BackgroundTaskStartEventArgs>(backgroundWorker_TaskStarted);
            backgroundWorker.TaskFinished += new EventHandler<BackgroundTaskResultEventArgs>(backgroundWorker_TaskFinished);
        }

        public void Cleanup()
        {
            backgroundWorker.TaskStarted -= new EventHandler<BackgroundTaskStartEventArgs>(backgroundWorker_TaskStarted);
            backgroundWorker.TaskFinished -= new EventHandler<BackgroundTaskResultEventArgs>(backgroundWorker_TaskFinished);
            backgroundWorker.Dispose();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The options load in the background once the form is shown. Network is checked before group
        /// and host. If no Initialize ran, no task starts.
        /// </summary>
        private void DFSettingsForm_Shown(object sender, EventArgs e)
        {
            if (network != null)
            {
                backgroundWorker.StartTask(new ACServiceTask(network.AdministratorModel, RequestAction.DefragglerGetNetworkOptions,
                    delegate { return dfPlugin.RefreshNetworkDFOptions(network); }));
            }
            else if (group != null)
            {
                backgroundWorker.StartTask(new ACServiceTask(group.AcService, RequestAction.DefragglerGetGroupOptions,
                    delegate { return dfPlugin.RefreshGroupDFOptions(group); }));
            }
            else if (host != null)
            {
                backgroundWorker.StartTask(new ACServiceTask(host.AcService, RequestAction.DefragglerGetHostOptions,
                    delegate { return dfPlugin.RefreshHostDFOptions(host); }));
            }
        }

        private void gcMoveFiles_Load(object sender, EventArgs e)
        {
            gvMoveFiles.DisplayCheckColumn(true, true);
        }

        #region Buttons Handlers

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Saving is left wholly to PrepareAndSaveSettings. This handler does not close the
            // form itself.
            PrepareAndSaveSettings();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Stops the options request started on Shown if it is still running, then closes
            // without saving.
            backgroundWorker.AbortCurrentTask();
            Close();
        }

        #endregion

        #region Controls Handlers

        private void cbMoveLargeFilesToEnd_CheckedChanged(object sender, EventArgs e)
        {
            // One check box drives both movement groups, so unchecking it also disables the
            // advanced group.
            gcDefragMoveAdvanced.Enabled = gcDefragMoveSettings.Enabled = cbMoveLargeFilesToEnd.Checked;
        }

        private void cbMoveOnlySelected_CheckedChanged(object sender, EventArgs e)
        {
            // The grid and all three buttons follow the check box. Edit and delete can be enabled
            // even when no row is focused, so the delete handler checks the focused row itself.
            gcMoveFiles.Enabled = btnAddMoveFileType.Enabled = btnEditMoveFileType.Enabled = btnDeleteMoveFileType.Enabled = cbMoveOnlySelected.Checked;
        }

        private void rbQuickDefaultRules_CheckedChanged(object sender, EventArgs e)
        {
            // Reads rbQuickCustomRules, not the box the handler is named for. The custom rules
            // group is enabled only while custom rules are chosen.
            gcQuickCustom.Enabled = rbQuickCustomRules.Checked;
        }

        private void cbQuickFragmentsSmaller_CheckedChanged(object sender, EventArgs e)
        {
            // Each quick rule's number box can be used only while its check box is ticked. The
            // three handlers below follow the same pattern.
            txtQuickFragmentsSmaller.Enabled = cbQuickFragmentsSmaller.Checked;
        }

        private void cbQuickMoreFragments_CheckedChanged(object sender, EventArgs e)
        {
            txtQuickMoreFragments.Enabled = cbQuickMoreFragments.Checked;
        }

        private void cbQuickLarger_CheckedChanged(object sender, EventArgs e)
        {
            txtQuickLarger.Enabled = cbQuickLarger.Checked;
        }

        private void cbQuickSmaller_CheckedChanged(object sender, EventArgs e)
        {
            txtQuickSmaller.Enabled = cbQuickSmaller.Checked;
        }

        private void lbExcluded_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and that disables both buttons.
            btnEditExclude.Enabled = !(lbExcluded.SelectedIndex == -1);
            btnDeleteExclude.Enabled = !(lbExcluded.SelectedIndex == -1);
        }

        private void gvMoveFiles_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (cbMoveOnlySelected.Checked == true)
            {
                // Only adjusted while the list is enabled; otherwise
                // cbMoveOnlySelected_CheckedChanged keeps the buttons off. A negative handle means
                // no data row is focused.
                btnEditMoveFileType.Enabled = btnDeleteMoveFileType.Enabled = e.FocusedRowHandle >= 0;
            }
        }

        #endregion

        #region Move Settings

        private void btnAddMoveFileType_Click(object sender, EventArgs e)
        {
            DFMoveFileTypeEditForm movefileForm = new DFMoveFileTypeEditForm();
            movefileForm.DoEdit = false;

            if (movefileForm.ShowDialog() == DialogResult.OK)
            {
                // The new entry takes the dialog's category and extensions and starts selected. A
                // cancelled dialog adds nothing.
                MoveFileTypeItem camitem = new MoveFileTypeItem(new DFMovementFileType { Category = movefileForm.Category, Extensions = movefileForm.FileExtensions, IsSelected = true });
                moveFileTypeItems.Add(camitem);
                // List<T> raises no change notifications, so the view has to be told to reread its
                // source.
                gvMoveFiles.RefreshData();
            }
        }

        private void btnEditMoveFileType_Click(object sender, EventArgs e)
        {
            EditMoveFileTypeItem(gvMoveFiles.GetFocusedRow() as MoveFileTypeItem);
        }

        private void btnDeleteMoveFileType_Click(object sender, EventArgs e)
        {
            if (gvMoveFiles.FocusedRowHandle >= 0)
            {
                if (ControlsHelper.MessageBox("Are you sure you want to delete this?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, null) == DialogResult.Yes)
                {
                    // The focused row handle is mapped to its index in moveFileTypeItems. That
                    // index can differ from the handle when the view is sorted or filtered.
                    moveFileTypeItems.RemoveAt(gvMoveFiles.GetFocusedDataSourceRowIndex());
                    gvMoveFiles.RefreshData();
                }
            }
        }

        #endregion

        #region File Excluding

        private void btnAddExclude_Click(object sender, EventArgs e)
        {
            DFDefragExcludeItemEditForm ef = new DFDefragExcludeItemEditForm();

            if (ef.ShowDialog() == DialogResult.OK)
            {
                // The dialog's result is wrapped in a new ExcludeItem and appended to the list
                // box.
                lbExcluded.Items.Add(new ExcludeItem(ef.ExcludeItem));
            }
        }

        private void btnEditExclude_Click(object sender, EventArgs e)
        {
            EditExcludeItem(lbExcluded.SelectedItem as ExcludeItem);
        }

        private void btnDeleteExclude_Click(object sender, EventArgs e)
        {
            if (lbExcluded.SelectedIndex != -1)
            {
                if (ControlsHelper.MessageBox("Are you sure you want to delete this?",
                    "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, null) == DialogResult.Yes)
                {
                    lbExcluded.Items.RemoveAt(lbExcluded.SelectedIndex);
                }
            }
        }

        #endregion

        #region My Different Setting Stuff

        private void gcMoveFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Hit-tests the click point so only double-clicks on a row open the editor.
                var hitInfo = gvMoveFiles.CalcHitInfo(e.Location);

                // Headers, empty space and rows with negative handles are ignored.
                if (hitInfo.InRow && hitInfo.RowHandle >= 0)
                {
                    EditMoveFileTypeItem(gvMoveFiles.GetRow(hitInfo.RowHandle) as MoveFileTypeItem);
                }
            }
        }

        private void lbExcluded_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 when the point is not over an item.
            int index = lbExcluded.IndexFromPoint(e.Location);

            if (index >= 0)
            {
                EditExcludeItem(lbExcluded.Items[index] as ExcludeItem);
            }
        }

        #endregion

        #region Schedule

        private void ddSchedulerDrives_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no drive chosen, scheduling is switched off and the box can't be turned back
            // on.
            if (ddSchedulerDrives.SelectedIndex == -1)
            {
                cbScheduleEnable.Checked = false;
                cbScheduleEnable.Enabled = false;
                return;
            }

            // Each drive item carries its IDFLogicalDrive as its value, and the drive's Guid keys
            // the schedules dictionary.
            IDFLogicalDrive drive = ((ddSchedulerDrives.SelectedItem as ImageComboBoxItem).Value as IDFLogicalDrive);
            cbScheduleEnable.Enabled = true;

            // A drive without a stored schedule is loaded with null.
            if (schedules.ContainsKey(drive.Guid))
            {
                LoadSchedule(schedules[drive.Guid]);
            }
            else
            {
                LoadSchedule(null);
            }
        }

        private void ddSchedulerDrives_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Runs before the selection changes, so the schedule on screen still belongs to the
            // previous drive. If it can't be saved, cancelling keeps that drive selected and no
            // other schedule is loaded.
            if (!SaveCurrentDriveSchedule())
            {
                e.Cancel = true;
                return;
            }

            e.Cancel = false;
        }

        private void cbScheduleEnable_CheckedChanged(object sender, EventArgs e)
        {
            // All schedule details follow the enable box.
            gbSettings.Enabled = cbScheduleEnable.Checked;
        }

        #endregion
        #endregion

        /// <summary>
        /// Checks each of the five mode choices in turn and ignores the sender. If none is checked,
        /// nothing changes.
        /// </summary>
        private void rbOnce_CheckedChanged(object sender, EventArgs e)
        {
            if (rbOnce.Checked)
            {
                dtpStartDate.Enabled = true;
                dtpStartTime.Enabled = true;

                pnlDaily.Visible = false;
                pnlMonthly.Visible = false;
                pnlWeekly.Visible = false;
            }
            else if (rbDaily.Checked)
            {
                dtpStartDate.Enabled = true;
                dtpStartTime.Enabled = true;

                pnlDaily.Visible = true;
                pnlMonthly.Visible = false;
                pnlWeekly.Visible = false;
            }
            else if (rbWeekly.Checked)
            {
                dtpStartDate.Enabled = true;
                dtpStartTime.Enabled = true;

                pnlDaily.Visible = false;
                pnlMonthly.Visible = false;
                pnlWeekly.Visible = true;
            }
            else if (rbMonthly.Checked)
            {
                dtpStartDate.Enabled = true;
                dtpStartTime.Enabled = true;

                pnlDaily.Visible = false;
                pnlMonthly.Visible = true;
                pnlWeekly.Visible = false;
                // The monthly fields are reset to their defaults every time this runs with Monthly
                // chosen.
                SetDefaultValuesInScheduler(ScheduleMode.Monthly);
            }
            else if (rbAtStartup.Checked)
            {
                // A startup run uses neither date nor time, so both pickers are disabled and every
                // pattern panel is hidden.
                dtpStartDate.Enabled = false;
                dtpStartTime.Enabled = false;

                pnlDaily.Visible = false;
                pnlMonthly.Visible = false;
                pnlWeekly.Visible = false;
            }
        }

        private void rbMonthlyDays_CheckedChanged(object sender, EventArgs e)
        {
            // Day-of-month and weekday-of-month choices exclude each other. Only the chosen
            // group's editors are enabled, and the months list is not touched here.
            if (rbMonthlyDays.Checked)
            {
                cddMonthlyDays.Enabled = true;
                ddMonthlyMonthDays.Enabled = false;
                cddMonthlyWeekDays.Enabled = false;
            }
            else
            {
                cddMonthlyDays.Enabled = false;
                ddMonthlyMonthDays.Enabled = true;
                cddMonthlyWeekDays.Enabled = true;
            }
        }

        private void cbCustomFragmentationSettings_CheckedChanged(object sender, EventArgs e)
        {
            // Both exclusion boxes can be used only while custom fragmentation settings are on.
            cbExcludeRestorePointFiles.Enabled = cbCustomFragmentationSettings.Checked;
            cbExcludeHibernationFile.Enabled = cbCustomFragmentationSettings.Checked;
        }

    }
}
