/*
 * Edits the CC settings of exactly one target: a host, a group or the whole network. The caller
 * picks the target with one public Initialize overload, which clears the other two target fields
 * and then runs the private Initialize to fetch the plugins and create a background worker wired
 * to the TaskStarted and TaskFinished handlers. When the form is shown it starts a background
 * refresh task for that target, except that a host-list group is loaded at once on the UI thread.
 * The include, exclude and cookie lists are edited in place in their list boxes, and OK hands off
 * to PrepareAndSaveSettings. Cleanup must be called after use, and only after an Initialize call,
 * because the worker field stays null until then.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Shared.Utils;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.UI.Controls;
using BackgroundWorker = Norravo.DRANENEX.Shared.Utils.BackgroundTasks.BackgroundWorker;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    public partial class CCSettingsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created anew by each Initialize call and null before the first one, so the Shown
        /// handler, the Cancel handler and Cleanup all rely on Initialize having run.
        /// </summary>
        private BackgroundWorker backgroundWorker = null;
        private IGeneralPlugin generalPlugin = null;
        private ICCPlugin ccPlugin = null;
        /// <summary>
        /// After any public Initialize call exactly one of host, group and network is non-null. The
        /// Shown handler tests them in the order network, group, host.
        /// </summary>
        private ICCHost host = null;
        private ICCGroup group = null;
        private ICCNetwork network = null;
        /// <summary>
        /// Copied from the chosen target's License property by the private Initialize.
        /// </summary>
        private LicenseInfo license = null;
        private bool supportsExtraWipes = false;

        private IContainer components;
        private DevExpress.XtraTab.XtraTabControl tcMain;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private DevExpress.XtraTab.XtraTabPage tabCookies;
        private DevExpress.XtraEditors.CheckEdit cbOnlyDeleteTemp24;
        private DevExpress.XtraEditors.CheckEdit cbWipeMftFreeSpace;
        private DevExpress.XtraEditors.CheckedListBoxControl cblDrives;
        private PFImageDropDownControl ddPasses;
        private DevExpress.XtraEditors.CheckEdit rbSecure;
        private DevExpress.XtraEditors.CheckEdit rbNormal;
        private DevExpress.XtraEditors.LabelControl lblWipeSpace;
        private DevExpress.XtraEditors.LabelControl lblSecureDeletion;
        private PFSimpleButton btnOk;
        private PFSimpleButton btnCancel;
        private PFSimpleButton btnCookiesRemove;
        private PFSimpleButton btnCookiesAdd;
        private DevExpress.XtraEditors.ListBoxControl lbCookieDomains;
        private DevExpress.XtraEditors.LabelControl lblCookies;
        private DevExpress.XtraTab.XtraTabPage tabInclude;
        private DevExpress.XtraTab.XtraTabPage tabExclude;
        private DevExpress.XtraTab.XtraTabPage tabSchedule;
        private PFSimpleButton btnIncludeRemove;
        private PFSimpleButton btnIncludeEdit;
        private PFSimpleButton btnIncludeAddFile;
        private PFSimpleButton btnIncludeAddFolder;
        private DevExpress.XtraEditors.ListBoxControl lbInclude;
        private DevExpress.XtraEditors.LabelControl lblFiles;
        private PFSimpleButton btnExcludeRemove;
        private PFSimpleButton btnExcludeEdit;
        private PFSimpleButton btnExcludeAddRegistry;
        private PFSimpleButton btnExcludeAddFile;
        private PFSimpleButton btnExcludeAddFolder;
        private DevExpress.XtraEditors.ListBoxControl lbExclude;
        private DevExpress.XtraEditors.LabelControl lblCustomFiles;
        private DevExpress.XtraEditors.GroupControl gbSettings;
        private DevExpress.XtraEditors.GroupControl gpInternal;
        private DevExpress.XtraEditors.LabelControl lblStartingFrom;
        private PFTimeEditControl dtpStartTime;
        private DevExpress.XtraEditors.CheckEdit cbScheduleEnable;
        private DevExpress.XtraEditors.PanelControl pnlDaily;
        private DevExpress.XtraEditors.PanelControl pnlWeekly;
        private DevExpress.XtraEditors.PanelControl pnlMonthly;
        private DevExpress.XtraEditors.CheckEdit cbWeeklySaturday;
        private DevExpress.XtraEditors.CheckEdit cbWeeklyFriday;
        private DevExpress.XtraEditors.CheckEdit cbWeeklyThursday;
        private DevExpress.XtraEditors.CheckEdit cbWeeklyWednesday;
        private DevExpress.XtraEditors.CheckEdit cbWeeklyTuesday;
        private DevExpress.XtraEditors.CheckEdit cbWeeklyMonday;
        private DevExpress.XtraEditors.CheckEdit cbWeeklySunday;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private PFUpDownControl nudWeeklyEveryWeeks;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private PFUpDownControl nudDailyEveryDays;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private PFImageDropDownControl ddMonthlyMonthDays;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cddMonthlyMonths;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cddMonthlyWeekDays;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cddMonthlyDays;
        private DevExpress.XtraEditors.CheckEdit rbAtStartup;
        private DevExpress.XtraEditors.CheckEdit rbMonthly;
        private DevExpress.XtraEditors.CheckEdit rbWeekly;
        private DevExpress.XtraEditors.CheckEdit rbDaily;
        private DevExpress.XtraEditors.CheckEdit rbOnce;
        private DevExpress.XtraEditors.CheckEdit rbMonthlyDays;
        private DevExpress.XtraEditors.CheckEdit rbMonthlyWeekDays;
        private Norravo.DRANENEX.Shared.UI.Controls.SwirlControl pbLoader;
        private PFDateEditControl dtpStartDate;
        private DevExpress.XtraEditors.CheckEdit cbWipeClusterTips;
        private DevExpress.XtraEditors.CheckEdit cbWipeAlternateDataStreams;

        /// <summary>
        /// Builds the designer controls, then fills the drop-downs and sets the default choices
        /// before the localized strings are applied.
        /// </summary>
        public CCSettingsForm()
        {
            InitializeComponent();

            // All three schedule panels fill the same area, so only their Visible flags, set in
            // rbOnce_CheckedChanged, decide which one appears.
            pnlDaily.Dock = DockStyle.Fill;
            pnlWeekly.Dock = DockStyle.Fill;
            pnlMonthly.Dock = DockStyle.Fill;

            // Each item pairs a localized caption with its CCDeletionMode value. Index 0 is
            // SimpleOverwrite, so that becomes the default selection below.
            ddPasses.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(CultureManager.Strings[TRS.CC_Settings_SimpleOverwrite], CCDeletionMode.SimpleOverwrite));
            ddPasses.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(CultureManager.Strings[TRS.CC_Settings_DOD5220], CCDeletionMode.DoD5220));
            ddPasses.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(CultureManager.Strings[TRS.CC_Settings_NSA], CCDeletionMode.NSA));
            ddPasses.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(CultureManager.Strings[TRS.CC_Settings_Gutmann], CCDeletionMode.Gutmann));
            ddPasses.SelectedIndex = 0;

            // Items carry MonthWeekDay values in order First, Second, Third, Fourth, Last, and
            // First is preselected.
            ddMonthlyMonthDays.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(CultureManager.Strings[TRS.SCHEDULE_First], MonthWeekDay.First));
            ddMonthlyMonthDays.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(CultureManager.Strings[TRS.SCHEDULE_Second], MonthWeekDay.Second));
            ddMonthlyMonthDays.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(CultureManager.Strings[TRS.SCHEDULE_Third], MonthWeekDay.Third));
            ddMonthlyMonthDays.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(CultureManager.Strings[TRS.SCHEDULE_Fourth], MonthWeekDay.Fourth));
            ddMonthlyMonthDays.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(CultureManager.Strings[TRS.SCHEDULE_Last], MonthWeekDay.Last));
            ddMonthlyMonthDays.SelectedIndex = 0;

            // rbNormal_CheckedChanged enables ddPasses only while rbNormal is unchecked, so the
            // normal mode leaves the pass list out of use.
            rbNormal.Checked = true;

            // Scheduling starts switched off, with the one-time mode and the day-of-month style of
            // the monthly mode as defaults.
            cbScheduleEnable.Checked = false;
            rbOnce.Checked = true;

            rbMonthlyDays.Checked = true;
            // Adds days 1 through 31, each item holding its number as an int value; for example
            // the caption "15" carries 15. No item is dropped for shorter months.
            for (int i = 1; i <= 31; i++)
            {
                cddMonthlyDays.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(i.ToString(), i));
            }

            // Runs after every item has been added.
            SetStrings();
        }

        #region Public API
        /// <summary>
        /// Targets a single host. The title is formatted from host.Settings.Name, which is read
        /// without a null check, unlike in the group overload.
        /// </summary>
        public void Initialize(ICCHost host)
        {
            if (host == null)
            {
                throw new ArgumentNullException("host");
            }

            // Setting the host and clearing group and network makes the Shown handler take the
            // host branch.
            this.host = host;
            group = null;
            network = null;
            Initialize(host.License);

            Text = string.Format(CultureManager.Strings[TRS.CC_Settings_FormName_Host], host.Settings.Name);
        }

        /// <summary>
        /// Targets a group and clears host and network, so the Shown handler takes the group
        /// branch.
        /// </summary>
        public void Initialize(ICCGroup group)
        {
            if (group == null)
            {
                throw new ArgumentNullException("group");
            }

            host = null;
            this.group = group;
            network = null;
            Initialize(group.License);

            // Like the Load handler, this allows a group whose Settings is not loaded yet.
            Text = string.Format(CultureManager.Strings[TRS.CC_Settings_FormName_Group], group.Settings != null ? group.Settings.Name : string.Empty);
        }


        /// <summary>
        /// Targets the whole network and clears host and group, so the Shown handler takes the
        /// network branch, which it checks first.
        /// </summary>
        public void Initialize(ICCNetwork network)
        {
            if (network == null)
            {
                throw new ArgumentNullException("network");
            }
            
            host = null;
            group = null;
            this.network = network;
            Initialize(network.License);

            // The network title format string is passed with no arguments.
            Text = string.Format(CultureManager.Strings[TRS.CC_Settings_FormName_Network]);
        }

        /// <summary>
        /// Shared tail of the three public overloads. Each call creates a new worker and subscribes
        /// its handlers, so a second Initialize replaces the field and Cleanup then reaches only
        /// the newest worker.
        /// </summary>
        private void Initialize(LicenseInfo license)
        {
            this.generalPlugin = PluginManager.Instance.GetPlugin<IGeneralPlugin>();
            this.ccPlugin = PluginManager.Instance.GetPlugin<ICCPlugin>();

            this.backgroundWorker = new BackgroundWorker();
            this.backgroundWorker.TaskStarted += new EventHandler<BackgroundTaskStartEventArgs>(backgroundWorker_TaskStarted);
            this.backgroundWorker.TaskFinished += new EventHandler<BackgroundTaskResultEventArgs>(backgroundWorker_TaskFinished);
            this.license = license;
        }

        /// <summary>
        /// Pairs with Initialize. Removing handlers through new delegate instances works because
        /// delegates compare equal when their target and method match.
        /// </summary>
        public void Cleanup()
        {
            this.backgroundWorker.TaskStarted -= new EventHandler<BackgroundTaskStartEventArgs>(backgroundWorker_TaskStarted);
            this.backgroundWorker.TaskFinished -= new EventHandler<BackgroundTaskResultEventArgs>(backgroundWorker_TaskFinished);
            this.backgroundWorker.Dispose();
        }
        #endregion

        #region Controls events implementation

        /// <summary>
        /// Chooses the load path from whichever target field is set. Refresh tasks run on the
        /// worker, each tagged with its request action, and their results come back through
        /// backgroundWorker_TaskFinished.
        /// </summary>
        private void CCSettingsForm_Shown(object sender, EventArgs e)
        {
            // The network branch wins if more than one field were ever set.
            if (network != null)
            {
                // refresh network
                backgroundWorker.StartTask(new ACServiceTask(network.AdministratorModel, RequestAction.GetACInstallationCCProperties,
                                                             delegate()
                                                             {
                                                                 return ccPlugin.RefreshCCSettings(network);
                                                             }));
            }
            else if (group != null)
            {
                // Only a group whose Settings is loaded and of type HostList is loaded at once. It
                // runs in this order: host data, merged drives, group values, and the extra-wipe
                // check last. A group with null Settings falls through to the refresh branch.
                if (group.Settings != null && group.Settings.Type == GroupType.HostList)
                {
                    // NOTE: nothing to refresh here at the moment
                    LoadGroupHostsData(group);
                    MergeGroupDrives(group);
                    LoadGroup(group);
                    DisableExtraWipesIfNeeded();
                }
                else
                {
                    // refresh group
                    backgroundWorker.StartTask(new ACServiceTask(group.AcService, RequestAction.GetACGroupCCProperties,
                                                                 delegate()
                                                                 {
                                                                     return ccPlugin.RefreshCCSettings(group);
                                                                 }));
                }
            }
            else if (host != null)
            {
                //refresh host
                backgroundWorker.StartTask(new ACServiceTask(host.AcService, RequestAction.GetACHostCCProperties,
                                                             delegate()
                                                             {
                                                                 return ccPlugin.RefreshCCSettings(host);
                                                             }));
            }
        }

        /// <summary>
        /// Saving is left entirely to PrepareAndSaveSettings. This handler does not close the form
        /// itself.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            PrepareAndSaveSettings();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Any task the worker is still running is aborted before the form closes.
            backgroundWorker.AbortCurrentTask();
            this.Close();
        }

        private void rbNormal_CheckedChanged(object sender, EventArgs e)
        {
            // The pass-count choice is usable only in secure mode. The extra-wipe options are then
            // checked again on every mode change.
            ddPasses.Enabled = !rbNormal.Checked;
            DisableExtraWipesIfNeeded();
        }

        private void btnCookiesAdd_Click(object sender, EventArgs e)
        {
            // A domain is added only when the dialog returns OK. There is no duplicate check, so
            // the same domain can be listed twice.
            AddCookieDomainForm domainForm = new AddCookieDomainForm();
            if (domainForm.ShowDialog() == DialogResult.OK)
            {
                lbCookieDomains.Items.Add(new CookieItem(domainForm.CookieDomain));
            }
        }

        private void btnCookiesRemove_Click(object sender, EventArgs e)
        {
            // Removal needs a selection and a Yes answer; any other answer leaves the list
            // unchanged.
            if (lbCookieDomains.SelectedIndex != -1)
            {
                if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.CC_Settings_SureWantToDelete_DialogText], CultureManager.Strings[TRS.Warning_DialogTitle], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    lbCookieDomains.Items.RemoveAt(lbCookieDomains.SelectedIndex);
                }
            }
        }

        private void lbCookieDomains_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, which keeps Remove disabled.
            btnCookiesRemove.Enabled = (lbCookieDomains.SelectedIndex != -1);
        }

        private void lbExclude_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and Remove both follow the selection, so neither can act on an empty selection.
            btnExcludeEdit.Enabled = (lbExclude.SelectedIndex != -1);
            btnExcludeRemove.Enabled = (lbExclude.SelectedIndex != -1);
        }

        private void lbInclude_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnIncludeEdit.Enabled = (lbInclude.SelectedIndex != -1);
            btnIncludeRemove.Enabled = (lbInclude.SelectedIndex != -1);
        }

        private void btnIncludeAddFolder_Click(object sender, EventArgs e)
        {
            // Opens the folder dialog in add mode with the recurse option shown, which only
            // include folders get.
            CCFolderEditForm frm = new CCFolderEditForm();
            frm.DoEdit = false;
            frm.ShowRecurseOption = true;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // temp add to the list
                CCDirectory folder = new CCDirectory();
                folder.FullName = frm.Path;
                folder.ExtensionMode = frm.ExtensionsMode;
                // Extensions are copied only for Custom mode. In other modes the field keeps
                // whatever a new CCDirectory holds.
                if (folder.ExtensionMode == ExtensionMode.Custom)
                {
                    folder.Extensions = frm.Extensions;
                }
                folder.Recurse = frm.Recurse;

                // The folder is wrapped in an IncludeItem so the list box can hold it until
                // settings are saved.
                lbInclude.Items.Add(new IncludeItem(folder));
            }
        }

        private void btnIncludeAddFile_Click(object sender, EventArgs e)
        {
            // File entries carry only the path from the dialog.
            CCFileEditForm frm = new CCFileEditForm();
            frm.DoEdit = false;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // temp add to the list
                CCFile file = new CCFile();
                file.FullName = frm.Path;

                lbInclude.Items.Add(new IncludeItem(file));
            }
        }

        private void btnIncludeEdit_Click(object sender, EventArgs e)
        {
            // The as cast yields null when nothing is selected, and that null is passed on to
            // EditIncludeItem unchanged.
            EditIncludeItem(lbInclude.SelectedItem as IncludeItem);
        }

        private void btnIncludeRemove_Click(object sender, EventArgs e)
        {
            // Same confirm-then-remove rule as for cookie domains.
            if (lbInclude.SelectedIndex != -1)
            {
                if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.CC_Settings_SureWantToDelete_DialogText], CultureManager.Strings[TRS.Warning_DialogTitle], MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    lbInclude.Items.RemoveAt(lbInclude.SelectedIndex);
                }
            }
        }

        private void btnExcludeAddFolder_Click(object sender, EventArgs e)
        {
            // Exclude folders hide the recurse option and never set Recurse, so it keeps the
            // CCDirectory default.
            CCFolderEditForm frm = new CCFolderEditForm();
            frm.DoEdit = false;
            frm.ShowRecurseOption = false;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // temp add to the list
                CCDirectory folder = new CCDirectory();
                folder.FullName = frm.Path;
                folder.ExtensionMode = frm.ExtensionsMode;
                if (folder.ExtensionMode == ExtensionMode.Custom)
                {
                    folder.Extensions = frm.Extensions;
                }

                lbExclude.Items.Add(new ExcludeItem(folder));
            }
        }

        private void btnExcludeAddFile_Click(object sender, EventArgs e)
        {
            CCFileEditForm frm = new CCFileEditForm();
            frm.DoEdit = false;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // temp add to the list
                CCFile file = new CCFile();
                file.FullName = frm.Path;

                lbExclude.Items.Add(new ExcludeItem(file));
            }
        }

        private void btnExcludeAddRegistry_Click(object sender, EventArgs e)
        {
            // Registry exclusions store the hive and key path taken from the registry dialog.
            CCRegEditForm frm = new CCRegEditForm();
            frm.DoEdit = false;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // temp add to the list
                CCRegistryKey regKey = new CCRegistryKey();
                regKey.Hive = frm.Hive;
                regKey.Path = frm.Path;

                lbExclude.Items.Add(new ExcludeItem(regKey));
            }
        }

        private void btnExcludeEdit_Click(object sender, EventArgs e)
        {
            // Passes the selected ExcludeItem, or null when there is no selection, to
            // EditExcludeItem.
            EditExcludeItem(lbExclude.SelectedItem as ExcludeItem);
        }

        private void btnExcludeRemove_Click(object sender, EventArgs e)
        {
            // Removal needs a selection and a Yes answer, as in the other lists.
            if (lbExclude.SelectedIndex != -1)
            {
                if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.CC_Settings_SureWantToDelete_DialogText], CultureManager.Strings[TRS.Warning_DialogTitle], MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    lbExclude.Items.RemoveAt(lbExclude.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// The outcome depends on which schedule radio is checked, not on sender. If none is
        /// checked nothing changes. Start date and time stay enabled for every mode except At
        /// startup.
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
                // Choosing Monthly also reapplies the monthly defaults through
                // SetDefaultValuesInScheduler each time this branch runs.
                SetDefaultValuesInScheduler(ScheduleMode.Monthly);
            }
            else if (rbAtStartup.Checked)
            {
                // At startup needs no start moment, so both date and time are disabled and no
                // detail panel is shown.
                dtpStartDate.Enabled = false;
                dtpStartTime.Enabled = false;
                pnlDaily.Visible = false;
                pnlMonthly.Visible = false;
                pnlWeekly.Visible = false;
            }
        }

        private void cbScheduleEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the group box only greys out the schedule controls; their values are kept.
            gbSettings.Enabled = cbScheduleEnable.Checked;
        }

        private void rbMonthlyDays_CheckedChanged(object sender, EventArgs e)
        {
            // The two monthly styles are mutually exclusive: either chosen days of the month, or
            // an ordinal weekday such as First plus weekdays.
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

        #endregion

        /// <summary>
        /// Edits the item under the pointer, which may differ from the current selection.
        /// </summary>
        private void lbInclude_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = lbInclude.IndexFromPoint(e.Location);
            // IndexFromPoint returns -1 over empty list space, so a double-click there does
            // nothing.
            if (index >= 0)
            {
                EditIncludeItem(lbInclude.Items[index] as IncludeItem);
            }

        }

        /// <summary>
        /// Works like the include list: the item under the pointer is edited, and empty space is
        /// ignored.
        /// </summary>
        private void lbExclude_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = lbExclude.IndexFromPoint(e.Location);
            if (index >= 0)
            {
                EditExcludeItem(lbExclude.Items[index] as ExcludeItem);
            }
        }
    }
}
