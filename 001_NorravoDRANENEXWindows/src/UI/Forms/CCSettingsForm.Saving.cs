/*
 * Turns the settings form's controls into a CCSettings object and saves it to a network, a group
 * or one host. It also routes finished background requests to their result handlers. GetSettings
 * builds the object and returns null when a schedule check fails, which stops the save.
 * PrepareAndSaveSettings picks the target in the order network, group, host. Network saves,
 * non-static group saves and host saves run as background tasks that come back through
 * backgroundWorker_TaskFinished. Static-group saves instead run a modal list of per-host tasks and
 * then call the group save handler directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Utils;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
	public partial class CCSettingsForm : XtraForm
	{
		/// <summary>
		/// Routes each finished background request to its handler by the RequestAction stored in
		/// the task's tag. Retrieve results are a bare ErrorCode, and save results are a Tuple
		/// whose settings item holds the values the service rejected (null when it names none). A
		/// cancelled or failed task only hides the loader, and no handler runs.
		/// </summary>
		private void backgroundWorker_TaskFinished( object sender, BackgroundTaskResultEventArgs e )
		{
			ControlsHelper.InvokeIfRequired( this, () =>
			{
				HideLoader();
			} );

			if ( !e.Cancelled && e.Error == null )
			{
				// The tag is unboxed to RequestAction, so a null tag throws. An action with no
				// case here, such as RetrieveInfo, is ignored after the loader is hidden.
				switch ( (RequestAction) e.Tag )
				{
					case RequestAction.CCRetrieveHostSettings:
					{
						ControlsHelper.InvokeIfRequired( this, () =>
						{
							ProcessCCRetrieveHostSettings( (ErrorCode) e.Result );
						} );
						break;
					}

					case RequestAction.CCRetrieveGroupSettings:
					{
						ControlsHelper.InvokeIfRequired( this, () =>
						{
							ProcessCCRetrieveGroupSettings( (ErrorCode) e.Result );
						} );
						break;
					}

					case RequestAction.RetrieveNetworkSettings:
					{
						ControlsHelper.InvokeIfRequired( this, () =>
						{
							ProcessCCRetrieveNetworkSettings( (ErrorCode) e.Result );
						} );
						break;
					}

					// The three save cases cast to exactly Tuple<ErrorCode, CCSettings>, which is
					// the type the SaveSettings overloads return from their tasks. Changing either
					// side alone makes this cast throw.
					case RequestAction.SaveHostSettings:
					{
						ControlsHelper.InvokeIfRequired( this, () =>
						{
							ProcessCCSaveHostSettings( (Tuple<ErrorCode, CCSettings>) e.Result );
						} );
						break;
					}

					case RequestAction.SaveGroupSettings:
					{
						ControlsHelper.InvokeIfRequired( this, () =>
						{
							ProcessCCSaveGroupSettings( (Tuple<ErrorCode, CCSettings>) e.Result );
						} );
						break;
					}

					case RequestAction.SaveNetworkSettings:
					{
						ControlsHelper.InvokeIfRequired( this, () =>
						{
							ProcessCCSaveNetworkSettings( (Tuple<ErrorCode, CCSettings>) e.Result );
						} );
						break;
					}
				}
			}
		}

		/// <summary>
		/// Every task start shows the loader, and every finish hides it in
		/// backgroundWorker_TaskFinished, whatever the outcome.
		/// </summary>
		private void backgroundWorker_TaskStarted( object sender, BackgroundTaskStartEventArgs e )
		{
			ControlsHelper.InvokeIfRequired( this, () => {
				ShowLoader();
			} );
		}
		
		/// <summary>
		/// Refreshes every host of the group in a modal dialog, which blocks until the dialog
		/// closes. Each task refreshes the host's state first. It calls RefreshInfo only when that
		/// returns NoError; otherwise the task returns the failing ErrorCode. Either way the result
		/// is boxed as object.
		/// </summary>
		private void LoadGroupHostsData(ICCGroup group)
		{
			ModalActionForm form = new ModalActionForm();

			form.Prompt = "Getting hosts settings...";

			List<ICCHost> hosts = new List<ICCHost>();
			List<ACServiceTask.SimpleACRequestInvoker> tasks = new List<ACServiceTask.SimpleACRequestInvoker>();
			List<RequestAction> actions = new List<RequestAction>();

			foreach (ICCHost host in group.CCAllHosts)
			{
				// Each lambda captures its own local copy, so every task refreshes the host it was
				// queued for.
				ICCHost tmpHost = host;
				hosts.Add(tmpHost);
				tasks.Add(() =>
				{
					ErrorCode errorCode = this.generalPlugin.RefreshState(tmpHost);
					return errorCode != ErrorCode.NoError ? (object)errorCode : (object)this.generalPlugin.RefreshInfo(tmpHost);
				});
				// The hosts, tasks and actions lists are filled together, so index i of each array
				// passed to Initialize describes the same host.
				actions.Add(RequestAction.RetrieveInfo);
			}
			
			form.Initialize(group.AcService, hosts.ToArray(), actions.ToArray(), tasks.ToArray());
			form.ShowDialog();
			form.Cleanup();
		}

		/// <summary>
		/// Builds the group's drive list as the union of drive names over all hosts. A drive stays
		/// Selected only if every host that reports it has it selected. Example: host A has C:
		/// selected and D: not selected, and host B has C: not selected. A's C: is stored, then
		/// true &amp;= false gives false, so the result is C: and D:, both not selected.
		/// </summary>
		private void MergeGroupDrives(ICCGroup group)
		{
			Dictionary<string, CCDrive> drives = new Dictionary<string, CCDrive>();

			foreach (ICCHost host in group.CCAllHosts)
			{
				// Null hosts, and hosts without settings or a drive list, add nothing.
				if (host != null && host.CCSettings != null && host.CCSettings.WipeFreeSpaceDrives != null)
				{
					foreach (CCDrive driveToAdd in host.CCSettings.WipeFreeSpaceDrives)
					{
						// Names are matched by the dictionary's default ordinal, case-sensitive
						// string comparison, so "C:" and "c:" become separate entries.
						if (drives.ContainsKey(driveToAdd.Name))
						{
							CCDrive tmpDrive = drives[driveToAdd.Name];
							if (tmpDrive != null)
							{
								// CCDrive is a reference type, since the form reads it with 'as'.
								// So this clears Selected on the drive object taken from the first
								// host that reported the name.
								tmpDrive.Selected &= driveToAdd.Selected;
							}
						}
						else
						{
							drives[driveToAdd.Name] = driveToAdd;
						}
					}
				}
			}

			// The group's existing settings are reused so that only WipeFreeSpaceDrives changes. A
			// new CCSettings is used when the group has none.
			CCSettings setsAggr = group.CCSettings;

			if (setsAggr == null)
				setsAggr = new CCSettings();

			setsAggr.WipeFreeSpaceDrives = new List<CCDrive>(drives.Values);
			group.UpdateCCSettings(setsAggr);
		}

		/// <summary>
		/// Only one target is saved: network wins over group, and group wins over host. A null from
		/// GetSettings means an error message was already shown. Network and group saves need a Yes
		/// answer; a host save proceeds without asking.
		/// </summary>
		private void PrepareAndSaveSettings()
		{
			CCSettings sets = GetSettings();
			
			if (sets == null)
				return;

			if (this.network != null)
			{
				if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.CC_Settings_WillOverwriteCCSettingsForAllSelectedHost_DialogText], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, null) == DialogResult.Yes)
				{
					this.SaveSettings(network, sets);
				}
			}
			else if (this.group != null)
			{
				if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.CC_Settings_WillOverwriteCCSettingsForAllSelectedHost_DialogText], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, null) == DialogResult.Yes)
				{
					this.SaveSettings(group, sets);
				}
			}
			else if (this.host != null)
			{
				this.SaveSettings(host, sets);
			}
		}

		private void SaveSettings(ICCNetwork network, CCSettings settings)
		{
			if (network == null || settings == null)
				return;

			// EditCCSettings fills invalidSettings through ref with the values the service
			// rejected. It is returned beside the error code for ProcessCCSaveNetworkSettings.
			this.backgroundWorker.StartTask(new ACServiceTask((IGeneralACService) network.AdministratorModel, RequestAction.SaveNetworkSettings, () =>
			{
				CCSettings invalidSettings = null;
				ErrorCode errorCode = ccPlugin.EditCCSettings(network, settings, ref invalidSettings);

				return new Tuple<ErrorCode, CCSettings>(errorCode, invalidSettings);
			}));
		}

		private void SaveSettings(ICCGroup group, CCSettings settings)
		{
			if (group == null || settings == null)
				return;

			// Static groups are written host by host in a modal dialog. Any other group, including
			// one whose Settings is null, is saved with a single group call in the background.
			if (group.Settings != null && group.Settings.Type == GroupType.StaticGroup)
			{
				// The group's own copy is updated here on the UI thread before any host is
				// written.
				group.UpdateCCSettings(settings);

				ModalActionForm form = new ModalActionForm();

				form.Prompt = "Saving settings to hosts...";

				List<ICCHost> hosts = new List<ICCHost>();
				List<ACServiceTask.SimpleACRequestInvoker> tasks = new List<ACServiceTask.SimpleACRequestInvoker>();
				List<RequestAction> actions = new List<RequestAction>();

				foreach (ICCHost host in group.CCAllHosts)
				{
					// Only online hosts get a task. Offline hosts receive nothing, even though the
					// group's own copy was already updated above.
					if (host.State == HostState.Online)
					{
						ICCHost tmpHost = host;
						hosts.Add(tmpHost);
						tasks.Add(() =>
						{
							CCSettings invalidSettings = null;
							// Per-host tasks return the bare ErrorCode, and the invalid-settings
							// output is dropped.
							return ccPlugin.EditCCSettings(tmpHost, settings, ref invalidSettings);
						});
						actions.Add(RequestAction.SaveGroupSettings);
					}
				}
				
				form.Initialize(group.AcService, hosts.ToArray(), actions.ToArray(), tasks.ToArray());
				form.ShowDialog();
				form.Cleanup();

				// The handler is called directly here, not through backgroundWorker_TaskFinished.
				// The invalid-settings item is null, so this path reports no rejected values. How
				// form.ErrorCode sums up several hosts is decided by ModalActionForm.
				this.ProcessCCSaveGroupSettings(new Tuple<ErrorCode, CCSettings>(form.ErrorCode, null));
			}
			else
			{
				this.backgroundWorker.StartTask(new ACServiceTask(group.AcService, RequestAction.SaveGroupSettings, () =>
				{
					CCSettings invalidSettings = null;
					ErrorCode errorCode = ccPlugin.EditCCSettings(group, settings, ref invalidSettings);

					return new Tuple<ErrorCode, CCSettings>(errorCode, invalidSettings);
				}));
			}
		}

		/// <summary>
		/// Host saves skip the overwrite confirmation that network and group saves ask for.
		/// </summary>
		private void SaveSettings(ICCHost host, CCSettings settings)
		{
			if (host == null || settings == null)
				return;

			this.backgroundWorker.StartTask(new ACServiceTask(host.AcService, RequestAction.SaveHostSettings, () =>
			{
				CCSettings invalidSettings = null;
				ErrorCode errorCode = ccPlugin.EditCCSettings(host, settings, ref invalidSettings);

				return new Tuple<ErrorCode, CCSettings>(errorCode, invalidSettings);
			}));
		}

		/// <summary>
		/// Builds a new CCSettings from the controls on every call. It shows an error and returns
		/// null when a weekly schedule has no weekday, when a monthly schedule has no day or
		/// weekday, or when it has no month.
		/// </summary>
		private CCSettings GetSettings()
		{
			CCSettings settings = new CCSettings();

			// With neither radio button checked, DeletionMode keeps the CCSettings default.
			if (this.rbNormal.Checked)
			{
				settings.DeletionMode = CCDeletionMode.Normal;
			}
			else if (this.rbSecure.Checked)
			{
				// The selected pass item's Value is cast to CCDeletionMode. A null or
				// non-ImageComboBoxItem selection throws NullReferenceException.
				settings.DeletionMode = (CCDeletionMode) (ddPasses.SelectedItem as ImageComboBoxItem).Value;
			}

			// When extra wipes are unsupported, these two flags keep their defaults instead of
			// taking the hidden checkboxes' values.
			if (this.supportsExtraWipes)
			{
				settings.WipeAlternateDataStreams = this.cbWipeAlternateDataStreams.Checked;
				settings.WipeClusterTips = this.cbWipeClusterTips.Checked;
			}

			settings.WipeMFTFreeSpace = this.cbWipeMftFreeSpace.Checked;

			settings.WipeFreeSpaceDrives = new List<CCDrive>();

			for (Int32 i = 0; i < this.cblDrives.Items.Count; i++)
			{
				// The drive objects held by the list items are reused, and their Selected flag is
				// overwritten in place. An Indeterminate check state counts as not selected.
				CCDrive drive = this.cblDrives.Items[i].Value as CCDrive;
				drive.Selected = this.cblDrives.Items[i].CheckState == CheckState.Checked;
				settings.WipeFreeSpaceDrives.Add(drive);
			}

			settings.DeleteWinTempFiles24Only = this.cbOnlyDeleteTemp24.Checked;

			settings.CookieDomains = new List<String>();

			for (Int32 i = 0; i < this.lbCookieDomains.Items.Count; i++)
			{
				// Every item must be a CookieItem; any other type yields null and a
				// NullReferenceException.
				settings.CookieDomains.Add((this.lbCookieDomains.Items[i] as CookieItem).Domain);
			}

			settings.IncludeDirectories = new List<CCDirectory>();
			settings.IncludeFiles = new List<CCFile>();

			foreach (IncludeItem item in this.lbInclude.Items)
			{
				// An item holding both a File and a Directory goes to IncludeFiles only, and an
				// item holding neither is dropped.
				if (item.File != null)
				{
					settings.IncludeFiles.Add(item.File);
				}
				else if (item.Directory != null)
				{
					settings.IncludeDirectories.Add(item.Directory);
				}
			}

			settings.ExcludeDirectories = new List<CCDirectory>();
			settings.ExcludeFiles = new List<CCFile>();
			settings.ExcludeRegistryKeys = new List<CCRegistryKey>();

			// Precedence is File, then Directory, then Key. An ExcludeItem holding none of them is
			// dropped.
			foreach (ExcludeItem item in this.lbExclude.Items)
			{
				if (item.File != null)
				{
					settings.ExcludeFiles.Add(item.File);
				}
				else if (item.Directory != null)
				{
					settings.ExcludeDirectories.Add(item.Directory);
				}
				else if (item.Key != null)
				{
					settings.ExcludeRegistryKeys.Add(item.Key);
				}
			}

			// A schedule object is always attached. When it is disabled, only Enabled is set and
			// the mode controls are ignored.
			settings.Schedule = new CCSchedule();
			settings.Schedule.Enabled = this.cbScheduleEnable.Checked;

			if (settings.Schedule.Enabled)
			{
				if (this.rbOnce.Checked)
				{
					DateTime startDate = this.dtpStartDate.DateTime;
					DateTime startTime = this.dtpStartTime.Time;

					settings.Schedule.Mode = ScheduleMode.Once;
					// The date comes from the date picker and the hour and minute from the time
					// picker, with seconds forced to zero. For example, a picked time of 14:35:59
					// is stored as 14:35:00.
					settings.Schedule.StartDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, startTime.Hour, startTime.Minute, 0);
				}
				else if (this.rbDaily.Checked)
				{
					DateTime startDate = this.dtpStartDate.DateTime;
					DateTime startTime = this.dtpStartTime.Time;

					settings.Schedule.Mode = ScheduleMode.Daily;
					settings.Schedule.StartDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, startTime.Hour, startTime.Minute, 0);
					settings.Schedule.EveryDays = (Int32) this.nudDailyEveryDays.Value;
				}
				else if (this.rbWeekly.Checked)
				{
					DateTime startDate = this.dtpStartDate.DateTime;
					DateTime startTime = this.dtpStartTime.Time;

					settings.Schedule.Mode = ScheduleMode.Weekly;
					settings.Schedule.StartDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, startTime.Hour, startTime.Minute, 0);
					settings.Schedule.EveryWeeks = (Int32) this.nudWeeklyEveryWeeks.Value;

					// The checkboxes OR flags into WeekDays. For example, Monday and Friday
					// checked gives Monday | Friday, and nothing checked leaves None, which the
					// check below rejects.
					if (this.cbWeeklyMonday.Checked) settings.Schedule.WeekDays |= WeekDay.Monday;
					if (this.cbWeeklyTuesday.Checked) settings.Schedule.WeekDays |= WeekDay.Tuesday;
					if (this.cbWeeklyWednesday.Checked) settings.Schedule.WeekDays |= WeekDay.Wednesday;
					if (this.cbWeeklyThursday.Checked) settings.Schedule.WeekDays |= WeekDay.Thursday;
					if (this.cbWeeklyFriday.Checked) settings.Schedule.WeekDays |= WeekDay.Friday;
					if (this.cbWeeklySaturday.Checked) settings.Schedule.WeekDays |= WeekDay.Saturday;
					if (this.cbWeeklySunday.Checked) settings.Schedule.WeekDays |= WeekDay.Sunday;

					if (settings.Schedule.WeekDays == WeekDay.None)
					{
						ControlsHelper.MessageBox(CultureManager.Strings[TRS.SCHEDULE_NoDaysSelected_DialogText], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, null);

						return null;
					}
				}
				else if (this.rbMonthly.Checked)
				{
					DateTime startDate = this.dtpStartDate.DateTime;
					DateTime startTime = this.dtpStartTime.Time;

					settings.Schedule.Mode = ScheduleMode.Monthly;
					settings.Schedule.StartDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, startTime.Hour, startTime.Minute, 0);

					if (this.rbMonthlyDays.Checked)
					{
						settings.Schedule.MonthlyMode = MonthlyScheduleMode.DayCount;

						// The loop is bounded by MonthDays.Length, and cddMonthlyDays is indexed
						// by the same position, so that list must hold at least that many items.
						for (Int32 i = 0; i < settings.Schedule.MonthDays.Length; i++)
						{
							settings.Schedule.MonthDays[i] = this.cddMonthlyDays.Properties.Items[i].CheckState == CheckState.Checked;
						}

						// All(b => !b) is true when no day is checked. The Cast is needed because
						// MonthDays is read through the non-generic IEnumerable path.
						if (settings.Schedule.MonthDays.Cast<Boolean>().All(b => !b))
						{
							ControlsHelper.MessageBox(CultureManager.Strings[TRS.SCHEDULE_NoDaysSelected_DialogText], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, null);

							return null;
						}
					}
					else if (this.rbMonthlyWeekDays.Checked)
					{
						settings.Schedule.MonthlyMode = MonthlyScheduleMode.WeekDay;
						settings.Schedule.MonthWeekDay = (MonthWeekDay)(this.ddMonthlyMonthDays.SelectedItem as ImageComboBoxItem).Value;

						// This list starts with Sunday at index 0, unlike the weekly checkboxes,
						// which start with Monday.
						if (this.cddMonthlyWeekDays.Properties.Items[0].CheckState == CheckState.Checked) settings.Schedule.WeekDays |= WeekDay.Sunday;
						if (this.cddMonthlyWeekDays.Properties.Items[1].CheckState == CheckState.Checked) settings.Schedule.WeekDays |= WeekDay.Monday;
						if (this.cddMonthlyWeekDays.Properties.Items[2].CheckState == CheckState.Checked) settings.Schedule.WeekDays |= WeekDay.Tuesday;
						if (this.cddMonthlyWeekDays.Properties.Items[3].CheckState == CheckState.Checked) settings.Schedule.WeekDays |= WeekDay.Wednesday;
						if (this.cddMonthlyWeekDays.Properties.Items[4].CheckState == CheckState.Checked) settings.Schedule.WeekDays |= WeekDay.Thursday;
						if (this.cddMonthlyWeekDays.Properties.Items[5].CheckState == CheckState.Checked) settings.Schedule.WeekDays |= WeekDay.Friday;
						if (this.cddMonthlyWeekDays.Properties.Items[6].CheckState == CheckState.Checked) settings.Schedule.WeekDays |= WeekDay.Saturday;

						if (settings.Schedule.WeekDays == WeekDay.None)
						{
							ControlsHelper.MessageBox(CultureManager.Strings[TRS.SCHEDULE_NoDaysSelected_DialogText], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, null);

							return null;
						}
					}

					// Items 0 to 11 map to January through December. At least one month is
					// required for both monthly modes, and also when neither monthly sub-mode
					// radio is checked.
					if (this.cddMonthlyMonths.Properties.Items[0].CheckState == CheckState.Checked) settings.Schedule.YearMonths |= YearMonth.January;
					if (this.cddMonthlyMonths.Properties.Items[1].CheckState == CheckState.Checked) settings.Schedule.YearMonths |= YearMonth.Febuary;
					if (this.cddMonthlyMonths.Properties.Items[2].CheckState == CheckState.Checked) settings.Schedule.YearMonths |= YearMonth.March;
					if (this.cddMonthlyMonths.Properties.Items[3].CheckState == CheckState.Checked) settings.Schedule.YearMonths |= YearMonth.April;
					if (this.cddMonthlyMonths.Properties.Items[4].CheckState == CheckState.Checked) settings.Schedule.YearMonths |= YearMonth.May;
					if (this.cddMonthlyMonths.Properties.Items[5].CheckState == CheckState.Checked) settings.Schedule.YearMonths |= YearMonth.June;
					if (this.cddMonthlyMonths.Properties.Items[6].CheckState == CheckState.Checked) settings.Schedule.YearMonths |= YearMonth.July;
					if (this.cddMonthlyMonths.Properties.Items[7].CheckState == CheckState.Checked) settings.Schedule.YearMonths |= YearMonth.August;
					if (this.cddMonthlyMonths.Properties.Items[8].CheckState == CheckState.Checked) settings.Schedule.YearMonths |= YearMonth.September;
					if (this.cddMonthlyMonths.Properties.Items[9].CheckState == CheckState.Checked) settings.Schedule.YearMonths |= YearMonth.October;
					if (this.cddMonthlyMonths.Properties.Items[10].CheckState == CheckState.Checked) settings.Schedule.YearMonths |= YearMonth.November;
					if (this.cddMonthlyMonths.Properties.Items[11].CheckState == CheckState.Checked) settings.Schedule.YearMonths |= YearMonth.December;

					if (settings.Schedule.YearMonths == YearMonth.None)
					{
						ControlsHelper.MessageBox(CultureManager.Strings[TRS.SCHEDULE_NoMonthSelected_DialogText], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, null);

						return null;
					}
				}
				else if (this.rbAtStartup.Checked)
				{
					// AtStartup sets no StartDate. If no mode radio is checked, Enabled stays true
					// and Mode keeps its default.
					settings.Schedule.Mode = ScheduleMode.AtStartup;
				}
			}

			return settings;
		}

		/// <summary>
		/// Chooses the editor by which reference the item holds, in the order Directory, File, Key.
		/// On OK it updates that entity object in place. It then replaces the list entry at
		/// SelectedIndex, so the item must be the currently selected entry; a SelectedIndex of -1
		/// throws.
		/// </summary>
		private void EditExcludeItem(ExcludeItem item)
		{
			if (item == null)
				return;

			CCDirectory directory = item.Directory;
			CCFile file = item.File;
			CCRegistryKey key = item.Key;

			if (directory != null)
			{
				CCFolderEditForm form = new CCFolderEditForm();
				form.DoEdit = true;
				form.ShowRecurseOption = false;
				form.Path = directory.FullName;
				form.ExtensionsMode = directory.ExtensionMode;

				// Extensions are copied only in Extensions mode. Switching to another mode leaves
				// the old Extensions on the object.
				if (directory.ExtensionMode == ExtensionMode.Extensions)
				{
					form.Extensions = directory.Extensions;
				}

				if (form.ShowDialog() == DialogResult.OK)
				{
					directory.FullName = form.Path;
					directory.ExtensionMode = form.ExtensionsMode;

					if (directory.ExtensionMode == ExtensionMode.Extensions)
					{
						directory.Extensions = form.Extensions;
					}

					this.lbExclude.Items[this.lbExclude.SelectedIndex] = new ExcludeItem(directory);
				}
			}
			else if (file != null)
			{
				CCFileEditForm form = new CCFileEditForm();
				form.DoEdit = true;
				form.Path = file.FullName;

				if (form.ShowDialog() == DialogResult.OK)
				{
					file.FullName = form.Path;

					this.lbExclude.Items[this.lbExclude.SelectedIndex] = new ExcludeItem(file);
				}
			}
			else if (key != null)
			{
				CCRegEditForm form = new CCRegEditForm();
				form.DoEdit = true;
				form.Hive = key.Hive;
				form.Path = key.Path;

				if (form.ShowDialog() == DialogResult.OK)
				{
					key.Hive = form.Hive;
					key.Path = form.Path;

					this.lbExclude.Items[this.lbExclude.SelectedIndex] = new ExcludeItem(key);
				}
			}
		}
	}
}
