/*
 * Fills the cleaning-settings dialog from a CCSettings object retrieved for a host, group or
 * network, and reacts to the results of retrieving and saving those settings. A retrieve callback
 * passes its entity to LoadHost, LoadGroup or LoadNetwork, which all funnel into LoadCommon, and
 * then calls DisableExtraWipesIfNeeded; a failed retrieve hands the error to
 * ACHelper.ProcessFinalError and closes the form. LoadCommon sets the supportsExtraWipes field
 * that DisableExtraWipesIfNeeded reads, and it indexes the week-day and month pickers by position,
 * which SetStrings fills. A save callback closes the form on success or hands the error to
 * ProcessSaveError, which may retry the save. The remaining helpers edit include entries, seed
 * schedule defaults from today's date and toggle the loading state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using log4net;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Filtering;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.UI.Controls;
namespace Norravo.DRANENEX.Windows.UI.Forms
{
    public partial class CCSettingsForm : DevExpress.XtraEditors.XtraForm
    {
        #region Implementation

        #region Private helpers

        /// <summary>
        /// Opens the folder or file edit dialog for one include entry and, on OK, writes the edited
        /// values back into the entry's own CCDirectory or CCFile before replacing the list row. A
        /// directory takes precedence: the file branch runs only when the entry has no directory.
        /// Cancelling the dialog leaves both the entity and the list untouched.
        /// </summary>
        private void EditIncludeItem(IncludeItem item)
        {
            // A null entry, such as when nothing is selected, makes this a no-op.
            if (item == null)
                return;

            CCDirectory dir = item.Directory;
            CCFile file = item.File;

            if (dir != null)
            {
                // The folder dialog is opened in edit mode with the recurse option visible and
                // pre-filled from the directory's path, extension mode and recurse flag.
                CCFolderEditForm folderForm = new CCFolderEditForm();

                folderForm.DoEdit = true;
                folderForm.ShowRecurseOption = true;
                folderForm.Path = dir.FullName;
                folderForm.ExtensionsMode = dir.ExtensionMode;

                // The extension list is only passed in for Custom mode, so other modes open the
                // dialog without the stored list.
                if (dir.ExtensionMode == ExtensionMode.Custom)
                {
                    folderForm.Extensions = dir.Extensions;
                }

                folderForm.Recurse = dir.Recurse;

                // Edit folder
                if (folderForm.ShowDialog() == DialogResult.OK)
                {
                    // Edits go into the same CCDirectory object, and the row at
                    // lbInclude.SelectedIndex is then replaced with a fresh IncludeItem wrapping
                    // it, so the item passed in is expected to be the selected row.
                    dir.FullName = folderForm.Path;
                    dir.ExtensionMode = folderForm.ExtensionsMode;

                    // Outside Custom mode the directory keeps whatever Extensions value it already
                    // had; only the mode changes.
                    if (dir.ExtensionMode == ExtensionMode.Custom)
                    {
                        dir.Extensions = folderForm.Extensions;
                    }

                    dir.Recurse = folderForm.Recurse;

                    // Save changes
                    lbInclude.Items[lbInclude.SelectedIndex] = new IncludeItem(dir);
                }
            }
            else if (file != null)
            {
                // Files have only a path to edit, so the file dialog gets edit mode and the
                // current full name.
                CCFileEditForm fileForm = new CCFileEditForm();
                
                fileForm.DoEdit = true;
                fileForm.Path = file.FullName;

                // Edit file
                if (fileForm.ShowDialog() == DialogResult.OK)
                {
                    // The edited path is written into the same CCFile, and the selected row is
                    // then replaced with a new IncludeItem wrapping it.
                    file.FullName = fileForm.Path;

                    // Save changes
                    lbInclude.Items[lbInclude.SelectedIndex] = new IncludeItem(file);
                }
            }
        }

        /// <summary>
        /// Puts the localized texts on the tabs, labels, options and buttons. The monthly week-day
        /// and month pickers get their items here too, in the order GetSettings and LoadCommon
        /// read them: Sunday first for the week days, January first for the months.
        /// </summary>
        private void SetStrings()
        {
            // General
            tabGeneral.Text = CultureManager.Strings[TRS.CC_Settings_General];
            lblSecureDeletion.Text = CultureManager.Strings[TRS.CC_Settings_SecureDeletion];
            rbNormal.Properties.Caption = CultureManager.Strings[TRS.CC_Settings_NormalFileDeletion];
            rbSecure.Properties.Caption = CultureManager.Strings[TRS.CC_Settings_SecureFileDeletion];
            cbWipeAlternateDataStreams.Properties.Caption = CultureManager.Strings[TRS.CC_Settings_WipeAlternateDataStreams];
            cbWipeClusterTips.Properties.Caption = CultureManager.Strings[TRS.CC_Settings_WipeClusterTips];
            lblWipeSpace.Text = CultureManager.Strings[TRS.CC_Settings_WipeFreeSpace];
            cbWipeMftFreeSpace.Properties.Caption = CultureManager.Strings[TRS.CC_Settings_WipeMFT];
            cbOnlyDeleteTemp24.Properties.Caption = CultureManager.Strings[TRS.CC_Settings_OnlyDeleteTempOlder24];

            // Cookies
            tabCookies.Text = CultureManager.Strings[TRS.CC_Settings_Cookies];
            lblCookies.Text = CultureManager.Strings[TRS.CC_Settings_CookiesToKeep];
            btnCookiesAdd.Text = CultureManager.Strings[TRS.CC_Settings_AddDomain];
            btnCookiesRemove.Text = CultureManager.Strings[TRS.CC_Settings_Remove];

            // Include
            tabInclude.Text = CultureManager.Strings[TRS.CC_Settings_Include];
            lblFiles.Text = CultureManager.Strings[TRS.CC_Settings_CustomFilesAndFoldersToDelete];
            btnIncludeAddFolder.Text = CultureManager.Strings[TRS.CC_Settings_AddFolder];
            btnIncludeAddFile.Text = CultureManager.Strings[TRS.CC_Settings_AddFile];
            btnIncludeEdit.Text = CultureManager.Strings[TRS.CC_Settings_Edit];
            btnIncludeRemove.Text = CultureManager.Strings[TRS.CC_Settings_Remove];

            // Exclude
            tabExclude.Text = CultureManager.Strings[TRS.CC_Settings_Exclude];
            lblCustomFiles.Text = CultureManager.Strings[TRS.CC_Settings_CustomFilesFoldersRegistryToExclude];
            btnExcludeAddFolder.Text = CultureManager.Strings[TRS.CC_Settings_AddFolder];
            btnExcludeAddFile.Text = CultureManager.Strings[TRS.CC_Settings_AddFile];
            btnExcludeAddRegistry.Text = CultureManager.Strings[TRS.CC_Settings_AddRegistry];
            btnExcludeEdit.Text = CultureManager.Strings[TRS.CC_Settings_Edit];
            btnExcludeRemove.Text = CultureManager.Strings[TRS.CC_Settings_Remove];

            // Schedule
            tabSchedule.Text = CultureManager.Strings[TRS.SCHEDULE_Schedule];
            cbScheduleEnable.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_EnableScheduledCleaning];
            gbSettings.Text = CultureManager.Strings[TRS.SCHEDULE_Settings];
            rbOnce.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Once];
            rbDaily.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Daily];
            rbWeekly.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Weekly];
            rbMonthly.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Monthly];
            rbAtStartup.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_AtStartup];
            lblStartingFrom.Text = CultureManager.Strings[TRS.SCHEDULE_StartingFrom];
            // The numbered label controls carry the schedule-tab captions around the day, week and
            // month inputs.
            labelControl1.Text = CultureManager.Strings[TRS.SCHEDULE_RunEvery];
            labelControl2.Text = CultureManager.Strings[TRS.SCHEDULE_days];
            labelControl3.Text = CultureManager.Strings[TRS.SCHEDULE_Every];
            labelControl4.Text = CultureManager.Strings[TRS.SCHEDULE_WeeksOn];
            cbWeeklyMonday.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Monday];
            cbWeeklyTuesday.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Tuesday];
            cbWeeklyWednesday.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Wednesday];
            cbWeeklyThursday.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Thursday];
            cbWeeklyFriday.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Friday];
            cbWeeklySaturday.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Saturday];
            cbWeeklySunday.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_Sunday];
            labelControl5.Text = CultureManager.Strings[TRS.SCHEDULE_RunTaskMonthlySpecific];
            rbMonthlyDays.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_chkbxDays];
            rbMonthlyWeekDays.Properties.Caption = CultureManager.Strings[TRS.SCHEDULE_DaysOfWeek];
            labelControl6.Text = CultureManager.Strings[TRS.SCHEDULE_The];
            labelControl7.Text = CultureManager.Strings[TRS.SCHEDULE_Of];

            // LoadCommon and SetTodayInScheduler address these two pickers by fixed index (0 to 6
            // and 0 to 11), so their items have to exist before either of those methods runs.
            ControlsHelper.FillMonthlyScheduleLists(cddMonthlyWeekDays, cddMonthlyMonths);

            btnOk.Text = CultureManager.Strings[TRS.BTN_OK];
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];
        }

        #endregion

        #region Events

        /// <summary>
        /// Callback for retrieving host settings; on success the loaded host goes through
        /// LoadCommon and the extra-wipe boxes are then enabled or disabled, which must come after
        /// loading because loading sets supportsExtraWipes and the deletion radio buttons.
        /// </summary>
        private void ProcessCCRetrieveHostSettings(ErrorCode error)
        {
            if (error == ErrorCode.Success)
            {
                LoadHost(host);

                // Disable extra wipes
                DisableExtraWipesIfNeeded();
            }
            else
            {
                // On failure the form has nothing to show, so the error is reported and the dialog
                // closes.
                ACHelper.ProcessFinalError(error, null, this);
                Close();
            }
        }

        /// <summary>
        /// Same flow as the host callback, but for a group.
        /// </summary>
        private void ProcessCCRetrieveGroupSettings(ErrorCode error)
        {
            if (error == ErrorCode.Success)
            {
                LoadGroup(group);

                // Disable extra wipes
                DisableExtraWipesIfNeeded();
            }
            else
            {
                ACHelper.ProcessFinalError(error, null, this);
                Close();
            }
        }

        /// <summary>
        /// Same flow as the host callback, but for a network.
        /// </summary>
        private void ProcessCCRetrieveNetworkSettings(ErrorCode error)
        {
            if (error == ErrorCode.Success)
            {
                LoadNetwork(network);

                // Disable extra wipes
                DisableExtraWipesIfNeeded();
            }
            else
            {
                ACHelper.ProcessFinalError(error, null, this);
                Close();
            }
        }

        /// <summary>
        /// Save callback for a host: success closes the form, any other code keeps it open and goes
        /// to ProcessSaveError.
        /// </summary>
        private void ProcessCCSaveHostSettings(Tuple<ErrorCode, CCSettings> results)
        {
            if (results.Item1 == ErrorCode.Success)
            {
                Close();
            }
            else
            {
                ProcessSaveError(results);
            }
        }

        /// <summary>
        /// Save callback for a group, with the same close-or-report handling as the host.
        /// </summary>
        private void ProcessCCSaveGroupSettings(Tuple<ErrorCode, CCSettings> results)
        {
            if (results.Item1 == ErrorCode.Success)
            {
                Close();
            }
            else
            {
                ProcessSaveError(results);
            }
        }

        /// <summary>
        /// Save callback for a network, with the same close-or-report handling as the host.
        /// </summary>
        private void ProcessCCSaveNetworkSettings(Tuple<ErrorCode, CCSettings> results)
        {
            if (results.Item1 == ErrorCode.Success)
            {
                Close();
            }
            else
            {
                ProcessSaveError(results);
            }
        }

        /// <summary>
        /// Turns a failed save into a message: include/exclude conflict codes get a short sample of
        /// the paths involved, an invalid scheduler key offers a retry, and every other code goes
        /// through the generic error path. The form stays open in each case.
        /// </summary>
        private void ProcessSaveError(Tuple<ErrorCode, CCSettings> results)
        {
            switch (results.Item1)
            {
                case ErrorCode.ExcludeIncludeConflictWTF:
                case ErrorCode.ExcludeIncludeConflictWGF:
                case ErrorCode.ExcludeIncludeConflictWGKF:
                case ErrorCode.ExcludeIncludeConflictWNF:
                case ErrorCode.ExcludeIncludeConflictWNKF:

                    // The settings returned with the error supply the paths listed in the message;
                    // when they are null, conflicts stays null.
                    CCSettings s = results.Item2;
                    string conflicts = null;
                    // At most three paths are listed; count is decremented per appended line and
                    // compared back to iteration at the end.
                    int iteration = 3;
                    int count = iteration;

                    if (s != null)
                    {
                        StringBuilder data = new StringBuilder();

                        // Sources are read in a fixed order (exclude folders, exclude files,
                        // include folders, include files) and the first three usable paths win;
                        // entries with a null path are skipped and do not use up the budget.
                        if (count > 0 && s.ExcludeDirectories != null)
                        {
                            foreach (CCDirectory dir in s.ExcludeDirectories)
                            {
                                if (dir != null && dir.FullName != null && count > 0)
                                {
                                    // Trailing backslashes are trimmed before one is added back,
                                    // so a folder "C:\Temp\" outside Custom mode becomes
                                    // "C:\Temp\*.*", while in Custom mode with Extensions "*.log"
                                    // it becomes "C:\Temp\*.log".
                                    data.AppendLine(string.Format("{0}\\{1}", dir.FullName.TrimEnd(new char[] { '\\' }), dir.ExtensionMode == ExtensionMode.Custom ? dir.Extensions : "*.*"));
                                    count--;
                                }
                            }
                        }

                        // Once count reaches zero, this and the later blocks are skipped, and
                        // inside a loop further entries are passed over without appending.
                        if (count > 0 && s.ExcludeFiles != null)
                        {
                            foreach (CCFile file in s.ExcludeFiles)
                            {
                                if (file != null && file.FullName != null && count > 0)
                                {
                                    data.AppendLine(file.FullName);
                                    count--;
                                }
                            }
                        }

                        if (count > 0 && s.IncludeDirectories != null)
                        {
                            foreach (CCDirectory dir in s.IncludeDirectories)
                            {
                                if (dir != null && dir.FullName != null && count > 0)
                                {
                                    data.AppendLine(string.Format("{0}\\{1}", dir.FullName.TrimEnd(new char[] { '\\' }), dir.ExtensionMode == ExtensionMode.Custom ? dir.Extensions : "*.*"));
                                    count--;
                                }
                            }
                        }

                        if (count > 0 && s.IncludeFiles != null)
                        {
                            foreach (CCFile file in s.IncludeFiles)
                            {
                                if (file != null && file.FullName != null && count > 0)
                                {
                                    data.AppendLine(file.FullName);
                                    count--;
                                }
                            }
                        }

                        // If nothing was appended, count is still 3 and conflicts stays null, so
                        // the error is reported without a path list.
                        if (count < iteration)
                        {
                            conflicts = data.ToString();
                        }
                    }

                    // Raise error for this exception
                    ACHelper.ProcessFinalError(results.Item1, true, conflicts, this);
                    
                    break;

                // For a scheduler-key error the user picks Retry or Cancel; Retry calls
                // PrepareAndSaveSettings to run the save again, and Cancel just leaves the form
                // open.
                case ErrorCode.InvalidSchedulerKey:

                    if (ControlsHelper.MessageBox(ACHelper.GetErrorString(results.Item1, results.Item2), Program.Title, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error, null) == DialogResult.Retry)
                    {
                        PrepareAndSaveSettings();
                    }

                    break;

                // Any code not listed above, including success if it ever got here, goes to the
                // generic error display.
                default:

                    // Generic global error
                    ACHelper.ProcessFinalError(results.Item1, null, this);

                    break;
            }
        }

        #endregion

        #region Load settings

        /// <summary>
        /// Loads host's data
        /// </summary>
        /// <param name="host">The host information</param>
        private void LoadHost(ICCHost host)
        {
            LoadCommon(host.CCSettings);
        }

        /// <summary>
        /// Loads group's data
        /// </summary>
        /// <param name="group">The group information</param>
        private void LoadGroup(ICCGroup group)
        {
            LoadCommon(group.CCSettings);
        }

        /// <summary>
        /// Loads network's data
        /// </summary>
        /// <param name="network">The network information</param>
        private void LoadNetwork(ICCNetwork network)
        {
            LoadCommon(network.CCSettings);
        }
        
        /// <summary>
        /// Loads settings that are common for for host, group and network
        /// </summary>
        /// <param name="settings">Setting information</param>
        private void LoadCommon(CCSettings settings)
        {
            // Secure wipe
            if (settings.DeletionMode == CCDeletionMode.Normal)
                rbNormal.Checked = true;
            else
                rbSecure.Checked = true;

            // Selected pass
            for (int i = 1; i < ddPasses.Properties.Items.Count; i++)
            {
                // The search starts at index 1, so item 0 is never matched; if no item matches the
                // deletion mode, the previous selection is kept.
                if ((CCDeletionMode)ddPasses.Properties.Items[i].Value == settings.DeletionMode)
                {
                    ddPasses.SelectedIndex = i;

                    break;
                }
            }

            // Check for new secure wipe options
            if (settings.WipeAlternateDataStreams.HasValue || settings.WipeClusterTips.HasValue)
            {
                // The nullable wipe options act as a capability signal: either one having a value
                // marks the target as supporting extra wipes. Nothing here sets the flag back to
                // false, and a box whose value is null keeps its current check state.
                supportsExtraWipes = true;

                if (settings.WipeAlternateDataStreams.HasValue)
                {
                    cbWipeAlternateDataStreams.Checked = settings.WipeAlternateDataStreams.Value;
                }

                if (settings.WipeClusterTips.HasValue)
                {
                    cbWipeClusterTips.Checked = settings.WipeClusterTips.Value;
                }
            }

            // FS Options
            cbWipeMftFreeSpace.Checked = settings.WipeMFTFreeSpace;

            // Drives are added sorted by name in ascending order, each checked according to its
            // own Selected flag and carrying the CCDrive object as its value.
            if (settings.WipeFreeSpaceDrives != null)
            {
                foreach (CCDrive drive in (from d in settings.WipeFreeSpaceDrives orderby d.Name ascending select d))
                {
                    cblDrives.Items.Add(drive, drive.Name, drive.Selected ? CheckState.Checked : CheckState.Unchecked, true);
                }
            }

            // WIN Options
            cbOnlyDeleteTemp24.Checked = settings.DeleteWinTempFiles24Only;

            // COOKIES
            lbCookieDomains.Items.Clear();
            // Each list is cleared first, so loading replaces its content; a null collection
            // leaves that list empty.
            if (settings.CookieDomains != null)
                lbCookieDomains.Items.AddRange((from d in settings.CookieDomains select new CookieItem(d)).ToArray());

            // INCLUDE
            lbInclude.Items.Clear();
            // Include rows list all folders first, then all files.
            if (settings.IncludeDirectories != null)
                lbInclude.Items.AddRange((from d in settings.IncludeDirectories select new IncludeItem(d)).ToArray());
            if (settings.IncludeFiles != null)
                lbInclude.Items.AddRange((from f in settings.IncludeFiles select new IncludeItem(f)).ToArray());
            // EXCLUDE
            lbExclude.Items.Clear();
            // Exclude rows list folders, then files, then registry keys.
            if (settings.ExcludeDirectories != null)
                lbExclude.Items.AddRange((from d in settings.ExcludeDirectories select new ExcludeItem(d)).ToArray());
            if (settings.ExcludeFiles != null)
                lbExclude.Items.AddRange((from f in settings.ExcludeFiles select new ExcludeItem(f)).ToArray());
            if (settings.ExcludeRegistryKeys != null)
                lbExclude.Items.AddRange((from k in settings.ExcludeRegistryKeys select new ExcludeItem(k)).ToArray());

            // SCHEDULE
            if (settings.Schedule != null)
            {
                // With a schedule present, its enabled flag is applied before the mode-specific
                // fields.
                cbScheduleEnable.Checked = settings.Schedule.Enabled;

                switch (settings.Schedule.Mode)
                {
                    case ScheduleMode.Once:

                        rbOnce.Checked = true;
                        // Date and time pickers both take StartDate, one showing its date part and
                        // the other its time; each dated mode repeats this.
                        dtpStartDate.DateTime = settings.Schedule.StartDate;
                        dtpStartTime.Time = settings.Schedule.StartDate;
                        break;

                    case ScheduleMode.Daily:

                        rbDaily.Checked = true;
                        dtpStartDate.DateTime = settings.Schedule.StartDate;
                        dtpStartTime.Time = settings.Schedule.StartDate;
                        nudDailyEveryDays.Value = settings.Schedule.EveryDays;
                        break;

                    case ScheduleMode.Weekly:

                        rbWeekly.Checked = true;
                        dtpStartDate.DateTime = settings.Schedule.StartDate;
                        dtpStartTime.Time = settings.Schedule.StartDate;
                        nudWeeklyEveryWeeks.Value = settings.Schedule.EveryWeeks;
                        cbWeeklyMonday.Checked = ((settings.Schedule.WeekDays & WeekDay.Monday) == WeekDay.Monday);
                        cbWeeklyTuesday.Checked = ((settings.Schedule.WeekDays & WeekDay.Tuesday) == WeekDay.Tuesday);
                        cbWeeklyWednesday.Checked = ((settings.Schedule.WeekDays & WeekDay.Wednesday) == WeekDay.Wednesday);
                        cbWeeklyThursday.Checked = ((settings.Schedule.WeekDays & WeekDay.Thursday) == WeekDay.Thursday);
                        cbWeeklyFriday.Checked = ((settings.Schedule.WeekDays & WeekDay.Friday) == WeekDay.Friday);
                        cbWeeklySaturday.Checked = ((settings.Schedule.WeekDays & WeekDay.Saturday) == WeekDay.Saturday);
                        cbWeeklySunday.Checked = ((settings.Schedule.WeekDays & WeekDay.Sunday) == WeekDay.Sunday);

                        break;

                    case ScheduleMode.Monthly:

                        rbMonthly.Checked = true;
                        dtpStartDate.DateTime = settings.Schedule.StartDate;
                        dtpStartTime.Time = settings.Schedule.StartDate;

                        // Any monthly mode other than Days selects the week-days radio button, but
                        // the week-day fields below are only filled for the WeekDays mode.
                        if (settings.Schedule.MonthlyMode == MonthlyScheduleMode.Days)
                        {
                            rbMonthlyDays.Checked = true;
                        }
                        else
                        {
                            rbMonthlyWeekDays.Checked = true;
                        }

                        if (settings.Schedule.MonthlyMode == MonthlyScheduleMode.Days)
                        {
                            // Days
                            for (int c = 0; c < settings.Schedule.MonthDays.Length; c++)
                            {
                                // MonthDays is copied by position onto the day picker, so the
                                // picker needs at least as many items as the array has entries.
                                cddMonthlyDays.Properties.Items[c].CheckState = settings.Schedule.MonthDays[c] ? CheckState.Checked : CheckState.Unchecked;
                            }
                        }
                        else if (settings.Schedule.MonthlyMode == MonthlyScheduleMode.WeekDays)
                        {
                            // Ordinal number
                            for (int j = 0; j < ddMonthlyMonthDays.Properties.Items.Count; j++)
                            {
                                // Picks the ordinal entry whose value equals the stored
                                // MonthWeekDay; with no match the selection is left as it was.
                                if ((MonthWeekDay)ddMonthlyMonthDays.Properties.Items[j].Value == settings.Schedule.MonthWeekDay)
                                {
                                    ddMonthlyMonthDays.SelectedIndex = j;

                                    break;
                                }
                            }
                            // Weekday
                            cddMonthlyWeekDays.Properties.Items[0].CheckState = ((settings.Schedule.WeekDays & WeekDay.Sunday) == WeekDay.Sunday) ? CheckState.Checked : CheckState.Unchecked;
                            // Positions follow the Sunday-first order: Sunday at 0, Monday at 1,
                            // through Saturday at 6, each set or cleared from its flag in
                            // WeekDays.
                            cddMonthlyWeekDays.Properties.Items[1].CheckState = ((settings.Schedule.WeekDays & WeekDay.Monday) == WeekDay.Monday) ? CheckState.Checked : CheckState.Unchecked;
                            cddMonthlyWeekDays.Properties.Items[2].CheckState = ((settings.Schedule.WeekDays & WeekDay.Tuesday) == WeekDay.Tuesday) ? CheckState.Checked : CheckState.Unchecked;
                            cddMonthlyWeekDays.Properties.Items[3].CheckState = ((settings.Schedule.WeekDays & WeekDay.Wednesday) == WeekDay.Wednesday) ? CheckState.Checked : CheckState.Unchecked;
                            cddMonthlyWeekDays.Properties.Items[4].CheckState = ((settings.Schedule.WeekDays & WeekDay.Thursday) == WeekDay.Thursday) ? CheckState.Checked : CheckState.Unchecked;
                            cddMonthlyWeekDays.Properties.Items[5].CheckState = ((settings.Schedule.WeekDays & WeekDay.Friday) == WeekDay.Friday) ? CheckState.Checked : CheckState.Unchecked;
                            cddMonthlyWeekDays.Properties.Items[6].CheckState = ((settings.Schedule.WeekDays & WeekDay.Saturday) == WeekDay.Saturday) ? CheckState.Checked : CheckState.Unchecked;
                        }

                        // Months
                        cddMonthlyMonths.Properties.Items[0].CheckState = ((settings.Schedule.YearMonths & YearMonth.January) == YearMonth.January) ? CheckState.Checked : CheckState.Unchecked;
                        // Months run January at 0 through December at 11 and are loaded in both
                        // monthly sub-modes.
                        cddMonthlyMonths.Properties.Items[1].CheckState = ((settings.Schedule.YearMonths & YearMonth.February) == YearMonth.February) ? CheckState.Checked : CheckState.Unchecked;
                        cddMonthlyMonths.Properties.Items[2].CheckState = ((settings.Schedule.YearMonths & YearMonth.March) == YearMonth.March) ? CheckState.Checked : CheckState.Unchecked;
                        cddMonthlyMonths.Properties.Items[3].CheckState = ((settings.Schedule.YearMonths & YearMonth.April) == YearMonth.April) ? CheckState.Checked : CheckState.Unchecked;
                        cddMonthlyMonths.Properties.Items[4].CheckState = ((settings.Schedule.YearMonths & YearMonth.May) == YearMonth.May) ? CheckState.Checked : CheckState.Unchecked;
                        cddMonthlyMonths.Properties.Items[5].CheckState = ((settings.Schedule.YearMonths & YearMonth.June) == YearMonth.June) ? CheckState.Checked : CheckState.Unchecked;
                        cddMonthlyMonths.Properties.Items[6].CheckState = ((settings.Schedule.YearMonths & YearMonth.July) == YearMonth.July) ? CheckState.Checked : CheckState.Unchecked;
                        cddMonthlyMonths.Properties.Items[7].CheckState = ((settings.Schedule.YearMonths & YearMonth.August) == YearMonth.August) ? CheckState.Checked : CheckState.Unchecked;
                        cddMonthlyMonths.Properties.Items[8].CheckState = ((settings.Schedule.YearMonths & YearMonth.September) == YearMonth.September) ? CheckState.Checked : CheckState.Unchecked;
                        cddMonthlyMonths.Properties.Items[9].CheckState = ((settings.Schedule.YearMonths & YearMonth.October) == YearMonth.October) ? CheckState.Checked : CheckState.Unchecked;
                        cddMonthlyMonths.Properties.Items[10].CheckState = ((settings.Schedule.YearMonths & YearMonth.November) == YearMonth.November) ? CheckState.Checked : CheckState.Unchecked;
                        cddMonthlyMonths.Properties.Items[11].CheckState = ((settings.Schedule.YearMonths & YearMonth.December) == YearMonth.December) ? CheckState.Checked : CheckState.Unchecked;

                        break;

                    // A startup schedule has no stored date, so the pickers are seeded from today
                    // to give the user a starting point if the mode is changed.
                    case ScheduleMode.AtStartup:

                        rbAtStartup.Checked = true;

                        SetTodayInScheduler();

                        break;

                    // Unrecognised modes also fall back to today's values.
                    default:

                        SetTodayInScheduler();

                        break;
                }
            }
            else
            {
                // Without a schedule the tab is seeded with today's values and the enable checkbox
                // keeps its current state.
                SetTodayInScheduler();
            }

            // If there is license info available, enable or disable schedule parts
            if (license != null)
            {
                // The schedule checkbox is enabled only when the license allows cleaning, and the
                // settings group follows the loaded checkbox state; with no license neither is
                // touched.
                cbScheduleEnable.Enabled = license.CanClean;
                gbSettings.Enabled = cbScheduleEnable.Checked;
            }
        }

        /// <summary>
        /// Sets today information to the fields in Scheduler
        /// </summary>
        private void SetTodayInScheduler()
        {
            // Seeds the start pickers with the current local time and checks today's week day in
            // both week-day lists, today's day of the month and today's month. It only sets
            // checks, so boxes already checked stay checked.
            DateTime today = DateTime.Now;

            dtpStartDate.DateTime = today;
            dtpStartTime.Time = today;

            // Weekly check boxes are separate controls, while the monthly list uses its
            // Sunday-first positions, so Monday is index 1 there and Sunday is index 0.
            if (today.DayOfWeek == DayOfWeek.Monday)
            {
                cbWeeklyMonday.Checked = true;
                cddMonthlyWeekDays.Properties.Items[1].CheckState = CheckState.Checked;
            }
            else if (today.DayOfWeek == DayOfWeek.Tuesday)
            {
                cbWeeklyTuesday.Checked = true;
                cddMonthlyWeekDays.Properties.Items[2].CheckState = CheckState.Checked;
            }
            else if (today.DayOfWeek == DayOfWeek.Wednesday)
            {
                cbWeeklyWednesday.Checked = true;
                cddMonthlyWeekDays.Properties.Items[3].CheckState = CheckState.Checked;
            }
            else if (today.DayOfWeek == DayOfWeek.Thursday)
            {
                cbWeeklyThursday.Checked = true;
                cddMonthlyWeekDays.Properties.Items[4].CheckState = CheckState.Checked;
            }
            else if (today.DayOfWeek == DayOfWeek.Friday)
            {
                cbWeeklyFriday.Checked = true;
                cddMonthlyWeekDays.Properties.Items[5].CheckState = CheckState.Checked;
            }
            else if (today.DayOfWeek == DayOfWeek.Saturday)
            {
                cbWeeklySaturday.Checked = true;
                cddMonthlyWeekDays.Properties.Items[6].CheckState = CheckState.Checked;
            }
            else if (today.DayOfWeek == DayOfWeek.Sunday)
            {
                cbWeeklySunday.Checked = true;
                cddMonthlyWeekDays.Properties.Items[0].CheckState = CheckState.Checked;
            }

            // Day and month are one-based, hence the minus one: the 15th checks item 14 and March
            // checks item 2. The day list needs an item for every day up to the 31st, which is
            // index 30.
            cddMonthlyDays.Properties.Items[today.Day - 1].CheckState = CheckState.Checked;
            cddMonthlyMonths.Properties.Items[today.Month - 1].CheckState = CheckState.Checked;
        }

        /// <summary>
        /// Sets default value for the monthly mode
        /// </summary>
        /// <param name="mode">The schedule mode</param>
        private void SetDefaultValuesInScheduler(ScheduleMode mode)
        {
            // Default values
            DateTime today = DateTime.Now;

            // Only the monthly mode gets defaults; any other mode leaves every control as it is.
            // Each of the three monthly lists is handled on its own: if it has no checked item,
            // today's entry is checked, and an existing selection is kept.
            if (mode == ScheduleMode.Monthly)
            {
                // Check for days
                bool hasDay = false;
                // A single checked day is enough to keep the user's choice.
                foreach (object obj in cddMonthlyDays.Properties.Items)
                {
                    if (((DevExpress.XtraEditors.Controls.CheckedListBoxItem)obj).CheckState == CheckState.Checked)
                    {
                        hasDay = true;
                        break;
                    }
                }

                // Check the default day
                if (!hasDay)
                {
                    // With no day checked, today's day of the month is used, for example the 3rd
                    // checks index 2.
                    cddMonthlyDays.Properties.Items[today.Day - 1].CheckState = CheckState.Checked;
                }

                // Check for week days
                bool hasWeekDay = false;
                foreach (object obj in cddMonthlyWeekDays.Properties.Items)
                {
                    if (((DevExpress.XtraEditors.Controls.CheckedListBoxItem)obj).CheckState == CheckState.Checked)
                    {
                        hasWeekDay = true;
                        break;
                    }
                }

                // Check the default week day
                if (!hasWeekDay)
                {
                    // Same Sunday-first mapping as SetTodayInScheduler: Monday is 1, Saturday 6,
                    // Sunday 0.
                    if (today.DayOfWeek == DayOfWeek.Monday)
                    {
                        cddMonthlyWeekDays.Properties.Items[1].CheckState = CheckState.Checked;
                    }
                    else if (today.DayOfWeek == DayOfWeek.Tuesday)
                    {
                        cddMonthlyWeekDays.Properties.Items[2].CheckState = CheckState.Checked;
                    }
                    else if (today.DayOfWeek == DayOfWeek.Wednesday)
                    {
                        cddMonthlyWeekDays.Properties.Items[3].CheckState = CheckState.Checked;
                    }
                    else if (today.DayOfWeek == DayOfWeek.Thursday)
                    {
                        cddMonthlyWeekDays.Properties.Items[4].CheckState = CheckState.Checked;
                    }
                    else if (today.DayOfWeek == DayOfWeek.Friday)
                    {
                        cddMonthlyWeekDays.Properties.Items[5].CheckState = CheckState.Checked;
                    }
                    else if (today.DayOfWeek == DayOfWeek.Saturday)
                    {
                        cddMonthlyWeekDays.Properties.Items[6].CheckState = CheckState.Checked;
                    }
                    else if (today.DayOfWeek == DayOfWeek.Sunday)
                    {
                        cddMonthlyWeekDays.Properties.Items[0].CheckState = CheckState.Checked;
                    }
                }

                // Check for months
                bool hasMonth = false;
                // Months are checked the same way; with none selected, the current month is
                // checked, for example December at index 11.
                foreach (object obj in cddMonthlyMonths.Properties.Items)
                {
                    if (((DevExpress.XtraEditors.Controls.CheckedListBoxItem)obj).CheckState == CheckState.Checked)
                    {
                        hasMonth = true;
                        break;
                    }
                }

                // Check the deafult month
                if (!hasMonth)
                {
                    cddMonthlyMonths.Properties.Items[today.Month - 1].CheckState = CheckState.Checked;
                }
            }
        }

        /// <summary>
        /// Disables extra wipe options if they're not supported
        /// </summary>
        private void DisableExtraWipesIfNeeded()
        {
            // Both extra-wipe boxes are enabled only when the loaded settings reported support and
            // secure deletion is selected; normal deletion disables them even when supported.
            cbWipeAlternateDataStreams.Enabled = supportsExtraWipes && rbSecure.Checked;
            cbWipeClusterTips.Enabled = supportsExtraWipes && rbSecure.Checked;
        }

        /// <summary>
        /// Shows the loader
        /// </summary>
        private void ShowLoader()
        {
            // While a request is pending, the tabs and OK are disabled and the progress image is
            // shown; Cancel is not touched by this method.
            tcMain.Enabled = false;
            btnOk.Enabled = false;
            pbLoader.Visible = true;
        }

        /// <summary>
        /// Hides the loader
        /// </summary>
        private void HideLoader()
        {
            // Reverses ShowLoader, re-enabling the tabs and OK and hiding the progress image.
            tcMain.Enabled = true;
            btnOk.Enabled = true;
            pbLoader.Visible = false;
        }

        #endregion

        #endregion
    }
}
