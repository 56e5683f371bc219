/*
 * Loads Defraggler scheduler settings for a host, a group or a network into this form and saves
 * them back through background service tasks. Each task is tagged with a RequestAction. When it
 * finishes, backgroundWorker_TaskFinished uses that tag to route the ErrorCode result to the
 * matching Process method on the UI thread. A successful retrieve calls LoadHost, LoadGroup or
 * LoadNetwork, which fill the shared schedules dictionary and the drive drop-down. LoadSchedule
 * then copies one DFDriveSchedule onto the schedule controls. PrepareAndSaveSettings sends the
 * edited settings for whichever of network, group or host is set, and a successful save closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.Defraggler;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Entities;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.UI.Controls;
using Norravo.DRANENEX.Windows.UI.Forms.Defraggler;
using DFWeekDays = Norravo.DRANENEX.Shared.Entities.WeekDay;
using DFYearMonths = Norravo.DRANENEX.Shared.Entities.YearMonth;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
	public partial class DFSettingsForm : XtraForm
	{
		#region Background Task Handlers
		/// <summary>
		/// Activates after background worker task finished
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event arguments</param>
		private void backgroundWorker_TaskFinished(object sender, BackgroundTaskResultEventArgs e)
		{
			// The loader is hidden first, for every outcome, so a cancelled or failed task does
			// not leave it visible even though nothing else happens in that case.
			ControlsHelper.InvokeIfRequired(this, this.HideLoader);
			// On cancellation or a task error no Process method runs, so the form stays open with
			// its current contents and shows no message.
			if (!e.Cancelled && e.Error == null)
			{
				// Tag holds the RequestAction that the starting code passed to ACServiceTask, and
				// Result is expected to be an ErrorCode; any action not listed in the switch is
				// ignored.
				RequestAction requestAction = (RequestAction)e.Tag;
				switch (requestAction)
				{
					// Each branch marshals to the UI thread, because the Process methods touch
					// controls and may close the form.
					case RequestAction.DFRetrieveHostSettings: ControlsHelper.InvokeIfRequired(this, () =>
						{
							this.ProcessDFRetrieveHostSettings((ErrorCode)e.Result);
						});
						break;
					case RequestAction.DFRetrieveGroupSettings: ControlsHelper.InvokeIfRequired(this, () =>
						{
							this.ProcessDFRetrieveGroupSettings((ErrorCode)e.Result);
						});
						break;
					case RequestAction.DFRetrieveNetworkSettings: ControlsHelper.InvokeIfRequired(this, () =>
						{
							this.ProcessDFRetrieveNetworkSettings((ErrorCode)e.Result);
						});
						break;
					case RequestAction.DFSaveHostSettings: ControlsHelper.InvokeIfRequired(this, () =>
						{
							this.ProcessDFSaveHostSettings((ErrorCode)e.Result);
						});
						break;
					case RequestAction.DFSaveGroupSettings: ControlsHelper.InvokeIfRequired(this, () =>
						{
							this.ProcessDFSaveGroupSettings((ErrorCode)e.Result);
						});
						break;
					case RequestAction.DFSaveNetworkSettings: ControlsHelper.InvokeIfRequired(this, () =>
						{
							this.ProcessDFSaveNetworkSettings((ErrorCode)e.Result);
						});
						break;
				}
			}
		}
		/// <summary>
		/// Activates before background worker task started
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event arguments</param>
		private void backgroundWorker_TaskStarted(object sender, BackgroundTaskStartEventArgs e)
		{
			// Shown before the task runs and hidden again in backgroundWorker_TaskFinished, so
			// each start is paired with exactly one finish.
			ControlsHelper.InvokeIfRequired(this, this.ShowLoader);
		}
		#endregion


		#region Helpers
		/// <summary>
		/// Returns without opening the dialog when there is no wrapper or it wraps nothing.
		/// </summary>
		private void EditExcludeItem(ExcludeItem item)
		{
			if (item == null || item.Item == null)
				return;
			DFDefragExcludeItemEditForm form = new DFDefragExcludeItemEditForm();
			form.ExcludeItem = item.Item;
			if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// The replaced slot is the list's current selection, not the position of item, so
				// callers must pass the selected entry. A fresh wrapper is stored so the list box
				// shows the edited text.
				this.lbExcluded.Items[this.lbExcluded.SelectedIndex] = new ExcludeItem(form.ExcludeItem);
			}
		}
		/// <summary>
		/// The existing file type object is edited in place with the dialog's category and
		/// extensions. Cancelling the dialog leaves it untouched.
		/// </summary>
		private void EditMoveFileTypeItem(MoveFileTypeItem item)
		{
			if (item == null || item.Type == null)
				return;
			DFMoveFileTypeEditForm form = new DFMoveFileTypeEditForm();
			form.DoEdit = true;
			form.Category = item.Type.Category;
			form.FileExtensions = item.Type.Extensions;
			if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				item.Type.Category = form.Category;
				item.Type.Extensions = form.FileExtensions;
				// The wrapper is removed and a new one around the same Type is added, and the grid
				// is refreshed so the changed category and extensions are displayed.
				this.moveFileTypeItems.Remove(item);
				this.moveFileTypeItems.Add(new MoveFileTypeItem(item.Type));
				this.gvMoveFiles.RefreshData();
			}
		}

		/// <summary>
		/// Launches apply settings operation. The choice of web method depends on where the form was called from.
		/// </summary>
		private void PrepareAndSaveSettings()
		{
			// Catches exceptions thrown while reading the controls or starting the task and
			// reports them as invalid data. The form stays open so the user can correct the input.
			try
			{
				DFSettings settings;
				DFSettings invalidSettings = null;
				// GetSettings builds the settings from the controls; a false result stops the save
				// with no task started.
				if (!this.GetSettings(out settings))
					return;
				// The target is chosen in order network, group, host, so the widest scope that is
				// set wins. Network and group saves need a Yes answer because they overwrite the
				// settings of every selected host; a host save starts without asking.
				if (this.network != null)
				{
					if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.DF_SETTINGSFRM_Schedule_WillOverwriteDFSettingsForAllSelectedHost_DialogText],
						Program.Title,
						System.Windows.Forms.MessageBoxButtons.YesNo,
						System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
					{
						// The RequestAction passed here is what backgroundWorker_TaskFinished
						// reads from the tag to send the result to ProcessDFSaveNetworkSettings.
						this.backgroundWorker.StartTask(new ACServiceTask((IGeneralACService)(this.network).AdministratorModel,
							RequestAction.DFSaveNetworkSettings,
							delegate
							{
								return this.dfPlugin.SaveNetworkDFOptions(this.network, settings, ref invalidSettings);
							}));
					}
				}
				else if (this.group != null)
				{
					if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.DF_SETTINGSFRM_Schedule_WillOverwriteDFSettingsForAllSelectedHost_DialogText],
						Program.Title,
						System.Windows.Forms.MessageBoxButtons.YesNo,
						System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
					{
						// Uses the group's own service and is routed back to
						// ProcessDFSaveGroupSettings.
						this.backgroundWorker.StartTask(new ACServiceTask((this.group).AcService,
							RequestAction.DFSaveGroupSettings,
							delegate
							{
								return this.dfPlugin.SaveGroupDFOptions(this.group, settings, ref invalidSettings);
							}));
					}
				}
				else if (this.host != null)
				{
					// Host saves go straight to the service and come back through
					// ProcessDFSaveHostSettings.
					this.backgroundWorker.StartTask(new ACServiceTask((this.host).AcService,
						RequestAction.DFSaveHostSettings,
						delegate
						{
							return this.dfPlugin.SaveHostDFOptions(this.host, settings, ref invalidSettings);
						}));
				}
			}
			catch (Exception ex)
			{
				ControlsHelper.MessageBox(ex.Message,
					"Invalid data",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Represents results received after successful retrieve the host Defraggler settings
		/// </summary>
		/// <param name="error">Service error code</param>
		private void ProcessDFRetrieveHostSettings(ErrorCode error)
		{
			// On success the freshly retrieved host data is shown. On any error the error is
			// reported and the form closes, because there are no settings to edit.
			if (error == ErrorCode.NoErrors)
			{
				this.LoadHost(this.host);
			}
			else
			{
				ACHelper.ProcessFinalError(error, null, this);
				this.Close();
			}
		}
		/// <summary>
		/// Represents results received after successful retrieve the group Defraggler settings
		/// </summary>
		/// <param name="error">Service error code</param>
		private void ProcessDFRetrieveGroupSettings(ErrorCode error)
		{
			// Same as the host case: a failed retrieve closes the form after the error is
			// reported.
			if (error == ErrorCode.NoErrors)
			{
				this.LoadGroup(this.group);
			}
			else
			{
				ACHelper.ProcessFinalError(error, null, this);
				this.Close();
			}
		}
		/// <summary>
		/// Represents results received after successful retrieve the network Defraggler settings
		/// </summary>
		/// <param name="error">Service error code</param>
		private void ProcessDFRetrieveNetworkSettings(ErrorCode error)
		{
			// Same as the host case: a failed retrieve closes the form after the error is
			// reported.
			if (error == ErrorCode.NoErrors)
			{
				this.LoadNetwork(this.network);
			}
			else
			{
				ACHelper.ProcessFinalError(error, null, this);
				this.Close();
			}
		}
		/// <summary>
		/// Represents results received after successful save the host Defraggler settings
		/// </summary>
		/// <param name="error">Service error code</param>
		private void ProcessDFSaveHostSettings(ErrorCode error)
		{
			// A successful save closes the form. Errors go to ProcessSaveError, which keeps the
			// form open so nothing the user entered is lost.
			if (error == ErrorCode.NoErrors)
			{
				this.Close();
			}
			else
			{
				this.ProcessSaveError(error);
			}
		}
		/// <summary>
		/// Represents results received after successful save the group Defraggler settings
		/// </summary>
		/// <param name="error">Service error code</param>
		private void ProcessDFSaveGroupSettings(ErrorCode error)
		{
			if (error == ErrorCode.NoErrors)
			{
				this.Close();
			}
			else
			{
				this.ProcessSaveError(error);
			}
		}
		/// <summary>
		/// Represents results received after successful save the network Defraggler settings
		/// </summary>
		/// <param name="error">Service error code</param>
		private void ProcessDFSaveNetworkSettings(ErrorCode error)
		{
			if (error == ErrorCode.NoErrors)
			{
				this.Close();
			}
			else
			{
				this.ProcessSaveError(error);
			}
		}

		/// <summary>
		/// Error code handler of save settings calls
		/// </summary>
		/// <param name="error">Service error code</param>
		private void ProcessSaveError(ErrorCode error)
		{
			// Only an invalid drive schedule offers Retry. Retry calls PrepareAndSaveSettings
			// again, which re-reads the controls, asks again for network or group confirmation and
			// starts a new task; Cancel leaves the form open.
			if (error == ErrorCode.SettingInvalidDriveSchedulaer)
			{
				if (ControlsHelper.MessageBox(ACHelper.GetErrorString(error),
					Program.Title,
					System.Windows.Forms.MessageBoxButtons.RetryCancel,
					System.Windows.Forms.MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.Retry)
				{
					this.PrepareAndSaveSettings();
				}
			}
			else
			{
				// All other save errors are reported while the form stays open, unlike failed
				// retrieves, which close it.
				ACHelper.ProcessFinalError(error, null, this);
			}
		}
		#endregion

		#region Load settings
		private void LoadHost(IDFHost host)
		{
			// The form keeps a reference to the host's own schedule dictionary when there is one.
			// Without settings it starts from an empty dictionary, keyed by string.
			if (host.DFSettings != null && host.DFSettings.SchedulerOptions != null)
				this.schedules = host.DFSettings.SchedulerOptions.Schedules;
			else
				this.schedules = new Dictionary<string, DFDriveSchedule>();
			this.ddSchedulerDrives.Properties.Items.Clear();
			// Null drives are dropped and the rest are sorted by path. Each item displays as
			// "Label (DrivePath)" and carries the drive object as its value; for example, label
			// Data on D:\ shows as "Data (D:\)".
			this.ddSchedulerDrives.Properties.Items.AddRange(host.DFDrives
				.Where(d => d != null)
				.OrderBy(d => d.DrivePath)
				.Select(d => new ImageComboBoxItem(string.Format("{0} ({1})", d.Label, d.DrivePath), d))
				.ToArray());
			// Selects the first drive when any exist, and -1 leaves the drop-down empty when the
			// host reports none.
			if (ddSchedulerDrives.Properties.Items.Count > 0)
				ddSchedulerDrives.SelectedIndex = 0;
			else
				ddSchedulerDrives.SelectedIndex = -1;
			// With a license, CanDefrag enables or disables the drive choice and the enable
			// checkbox. The settings box follows the checkbox's checked state. Without a license
			// these enabled states are left as they were.
			if (this.license != null)
			{
				bool value = this.license.CanDefrag;
				this.ddSchedulerDrives.Enabled = value;
				this.cbScheduleEnable.Enabled = value;
				this.gbSettings.Enabled = this.cbScheduleEnable.Checked;
			}
		}
		private void LoadGroup(IDFGroup group)
		{
			// Groups have no per-drive list, so the schedules come from the group settings, or
			// from an empty dictionary when there are none.
			if (group.DFSettings != null && group.DFSettings.SchedulerOptions != null)
				this.schedules = group.DFSettings.SchedulerOptions.Schedules;
			else
				this.schedules = new Dictionary<string, DFDriveSchedule>();
			this.ddSchedulerDrives.Properties.Items.Clear();
			// Only one fixed entry is offered and it is selected at once. Its LogicalDrive value
			// carries a constant identifier instead of a real drive.
			this.ddSchedulerDrives.Properties.Items.Add(new ImageComboBoxItem(CultureManager.Strings[TRS.DF_SETTINGSFRM_Schedule_SystemDrives],
				new LogicalDrive(null, "00000000-0000-0000-0000-000000000000")));
			this.ddSchedulerDrives.SelectedIndex = 0;
			if (this.license != null)
			{
				bool value = this.license.CanDefrag;
				this.ddSchedulerDrives.Enabled = value;
				this.cbScheduleEnable.Enabled = value;
				this.gbSettings.Enabled = this.cbScheduleEnable.Checked;
			}
		}
		private void LoadNetwork(IDFNetwork network)
		{
			// Works like LoadGroup, but for the network's settings.
			if (network.DFSettings != null && network.DFSettings.SchedulerOptions != null)
				this.schedules = network.DFSettings.SchedulerOptions.Schedules;
			else
				this.schedules = new Dictionary<string, DFDriveSchedule>();
			this.ddSchedulerDrives.Properties.Items.Clear();
			// The network entry uses a literal caption where LoadGroup uses a localized string; it
			// has the same constant identifier and is selected at once.
			this.ddSchedulerDrives.Properties.Items.Add(new ImageComboBoxItem("System drives",
				new LogicalDrive(null, "00000000-0000-0000-0000-000000000000")));
			this.ddSchedulerDrives.SelectedIndex = 0;
			if (this.license != null)
			{
				bool value = this.license.CanDefrag;
				this.ddSchedulerDrives.Enabled = value;
				this.cbScheduleEnable.Enabled = value;
				this.gbSettings.Enabled = this.cbScheduleEnable.Checked;
			}
		}
		private void LoadCommon(DFSettings settings)
		{
		}
		private void LoadSchedule(DFDriveSchedule options)
		{
			// With no schedule the form shows a disabled one-time schedule starting today.
			if (options == null)
			{
				this.cbScheduleEnable.Checked = false;
				this.rbOnce.Checked = true;
				SetTodayInScheduler();
				return;
			}
			// Only the mode's radio button and the controls used by that mode are set. Controls of
			// other modes keep whatever values they had before.
			this.cbScheduleEnable.Checked = options.Enabled;			
			switch (options.Mode)
			{
				case ScheduleMode.Once:
					this.rbOnce.Checked = true;
					// The date editor and the time editor both take the same StartDate, so the
					// date and time of day come from one value.
					this.dtpStartDate.DateTime = options.StartDate;
					this.dtpStartTime.Time = options.StartDate;
					break;
				case ScheduleMode.Daily:
					this.rbDaily.Checked = true;
					this.dtpStartDate.DateTime = options.StartDate;
					this.dtpStartTime.Time = options.StartDate;
					this.nudDailyEveryDays.Value = (Decimal)options.EveryDays;
					break;
				case ScheduleMode.Weekly:
					this.rbWeekly.Checked = true;
					this.dtpStartDate.DateTime = options.StartDate;
					this.dtpStartTime.Time = options.StartDate;
					this.nudWeeklyEveryWeeks.Value = (Decimal)options.EveryWeeks;
					// Each weekday flag is tested by masking. For example, WeekDays = Monday |
					// Friday checks only the Monday and Friday boxes and unchecks the other five.
					cbWeeklyMonday.Checked = (options.WeekDays & DFWeekDays.Monday) == DFWeekDays.Monday;
					cbWeeklyTuesday.Checked = (options.WeekDays & DFWeekDays.Tuesday) == DFWeekDays.Tuesday;
					cbWeeklyWednesday.Checked = (options.WeekDays & DFWeekDays.Wednesday) == DFWeekDays.Wednesday;
					cbWeeklyThursday.Checked = (options.WeekDays & DFWeekDays.Thursday) == DFWeekDays.Thursday;
					cbWeeklyFriday.Checked = (options.WeekDays & DFWeekDays.Friday) == DFWeekDays.Friday;
					cbWeeklySaturday.Checked = (options.WeekDays & DFWeekDays.Saturday) == DFWeekDays.Saturday;
					cbWeeklySunday.Checked = (options.WeekDays & DFWeekDays.Sunday) == DFWeekDays.Sunday;
					break;
				case ScheduleMode.Monthly:
					this.rbMonthly.Checked = true;
					this.dtpStartDate.DateTime = options.StartDate;
					this.dtpStartTime.Time = options.StartDate;
					// MonthlyMode picks which monthly radio button is set. Any value other than
					// MonthDays selects the weekday option, but only the WeekDays value fills its
					// controls below.
					if (options.MonthlyMode == MonthlyScheduleMode.MonthDays) // (1 .. 31)
						this.rbMonthlyDays.Checked = true;
					else // (MonthDay = First .. Last, Weekday = Monday..Sunday)
						this.rbMonthlyWeekDays.Checked = true;
					if (options.MonthlyMode == MonthlyScheduleMode.MonthDays) // (1 .. 31)
					{
						// MonthDays[i] maps to check item i, so the array must not be longer than
						// the list of day items.
						for (int i = 0; i < options.MonthDays.Length; i++)
							this.cddMonthlyDays.Properties.Items[i].CheckState = (options.MonthDays[i] ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					}
					else if (options.MonthlyMode == MonthlyScheduleMode.WeekDays) // (MonthDay = First .. Last, Weekday = Monday..Sunday)
					{
						// Selects the drop-down item whose value equals MonthWeekDay. If none
						// matches, the previous selection stays.
						for (int i = 0; i < this.ddMonthlyMonthDays.Properties.Items.Count; i++)
						{
							if ((MonthWeekDay)ddMonthlyMonthDays.Properties.Items[i].Value == options.MonthWeekDay)
							{
								this.ddMonthlyMonthDays.SelectedIndex = i;
								break;
							}
						}
						// This checked list starts with Sunday at index 0, unlike the weekly
						// checkboxes, so index i is Sunday plus i days.
						cddMonthlyWeekDays.Properties.Items[0].CheckState = ((options.WeekDays & DFWeekDays.Sunday) == DFWeekDays.Sunday) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // Sunday
						cddMonthlyWeekDays.Properties.Items[1].CheckState = ((options.WeekDays & DFWeekDays.Monday) == DFWeekDays.Monday) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // Monday
						cddMonthlyWeekDays.Properties.Items[2].CheckState = ((options.WeekDays & DFWeekDays.Tuesday) == DFWeekDays.Tuesday) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // Tuesday
						cddMonthlyWeekDays.Properties.Items[3].CheckState = ((options.WeekDays & DFWeekDays.Wednesday) == DFWeekDays.Wednesday) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // Wednesday
						cddMonthlyWeekDays.Properties.Items[4].CheckState = ((options.WeekDays & DFWeekDays.Thursday) == DFWeekDays.Thursday) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // Thursday
						cddMonthlyWeekDays.Properties.Items[5].CheckState = ((options.WeekDays & DFWeekDays.Friday) == DFWeekDays.Friday) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // Friday
						cddMonthlyWeekDays.Properties.Items[6].CheckState = ((options.WeekDays & DFWeekDays.Saturday) == DFWeekDays.Saturday) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // Saturday

					}
					
					// The months are applied in both monthly modes. Items 0 to 11 are January to
					// December, each tested against the YearMonths flags.
					cddMonthlyMonths.Properties.Items[0].CheckState = ((options.YearMonths & DFYearMonths.January) == DFYearMonths.January) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // January
					cddMonthlyMonths.Properties.Items[1].CheckState = ((options.YearMonths & DFYearMonths.February) == DFYearMonths.February) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // February
					cddMonthlyMonths.Properties.Items[2].CheckState = ((options.YearMonths & DFYearMonths.March) == DFYearMonths.March) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // March
					cddMonthlyMonths.Properties.Items[3].CheckState = ((options.YearMonths & DFYearMonths.April) == DFYearMonths.April) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // April
					cddMonthlyMonths.Properties.Items[4].CheckState = ((options.YearMonths & DFYearMonths.May) == DFYearMonths.May) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // May
					cddMonthlyMonths.Properties.Items[5].CheckState = ((options.YearMonths & DFYearMonths.June) == DFYearMonths.June) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // June
					cddMonthlyMonths.Properties.Items[6].CheckState = ((options.YearMonths & DFYearMonths.July) == DFYearMonths.July) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // July
					cddMonthlyMonths.Properties.Items[7].CheckState = ((options.YearMonths & DFYearMonths.August) == DFYearMonths.August) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // August
					cddMonthlyMonths.Properties.Items[8].CheckState = ((options.YearMonths & DFYearMonths.September) == DFYearMonths.September) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // September
					cddMonthlyMonths.Properties.Items[9].CheckState = ((options.YearMonths & DFYearMonths.October) == DFYearMonths.October) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // October
					cddMonthlyMonths.Properties.Items[10].CheckState = ((options.YearMonths & DFYearMonths.November) == DFYearMonths.November) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // November
					cddMonthlyMonths.Properties.Items[11].CheckState = ((options.YearMonths & DFYearMonths.December) == DFYearMonths.December) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; // December
					break;
				// Startup schedules have no start date, so the date and time editors are reset to
				// today.
				case ScheduleMode.Startup:
					rbAtStartup.Checked = true;
					SetTodayInScheduler();
					break;
				// Any other mode only resets the editors to today and checks no radio button, so
				// the one that was checked before stays checked.
				default: // None
					SetTodayInScheduler();
					break;
			}
		}
		#endregion
	}
}
