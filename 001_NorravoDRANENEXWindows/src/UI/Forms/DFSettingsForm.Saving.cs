/*
 * Turns the scheduler controls of the defrag settings form into schedule objects, and fills those
 * controls with defaults based on the current date. GetSettings calls SaveCurrentDriveSchedule
 * first. That method reads the drive picked in the drive combo, builds a schedule through
 * GetSchedule and stores it in the shared schedules dictionary under the drive's Guid; GetSettings
 * then places that dictionary in new scheduler options. When validation fails, a message box is
 * shown and false is passed back up through both methods. Other helpers toggle a loading state and
 * switch the layout between a per-drive view and a system-drives view.
 */
#region

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.Defraggler;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.UI.Controls;
using TRS = Norravo.DRANENEX.Windows.Helpers.TRS;

#endregion

namespace Norravo.DRANENEX.Windows.UI.Forms {
	public partial class DFSettingsForm : XtraForm {
		/// <summary>
		///   Gets schedule values from controls
		/// </summary>
		/// <param name = "schedule">Schedule entered in form</param>
		/// <returns>Schedule is valid</returns>
		private bool GetSchedule(out DFDriveSchedule schedule) {
			// The out parameter is assigned first so it is set on every return path, including the
			// validation failures. If scheduling is disabled, or no mode radio button is checked,
			// only Enabled is set and true is returned.
			schedule = new DFDriveSchedule();

			// Common properties
			schedule.Enabled = cbScheduleEnable.Checked;

			if (schedule.Enabled) {
				if (rbOnce.Checked) {
					// The day comes from the date picker and the hour and minute from the time
					// picker, with seconds dropped. For example, the 5th combined with 14:37:52
					// gives the 5th at 14:37:00.
					DateTime date = dtpStartDate.DateTime, time = dtpStartTime.Time;

					schedule.Mode = ScheduleMode.Once;
					schedule.StartDate = new DateTime(date.Year, date.Month, date.Day,
						time.Hour, time.Minute, 0);
				} else if (rbDaily.Checked) {
					DateTime date = dtpStartDate.DateTime, time = dtpStartTime.Time;

					schedule.Mode = ScheduleMode.Daily;
					schedule.StartDate = new DateTime(date.Year, date.Month, date.Day,
						time.Hour, time.Minute, 0);
					// Value is a decimal, so the cast drops any fraction.
					schedule.EveryDays = (int) nudDailyEveryDays.Value;
				} else if (rbWeekly.Checked) {
					DateTime date = dtpStartDate.DateTime, time = dtpStartTime.Time;

					schedule.Mode = ScheduleMode.Weekly;
					schedule.StartDate = new DateTime(date.Year, date.Month, date.Day,
						time.Hour, time.Minute, 0);
					schedule.EveryWeeks = (int) nudWeeklyEveryWeeks.Value;

					// Each checked weekday box is ORed into the WeekDays flags. Weekly mode needs
					// at least one flag.
					if (cbWeeklyMonday.Checked) {
						schedule.WeekDays |= WeekDay.Monday;
					}

					if (cbWeeklyTuesday.Checked) {
						schedule.WeekDays |= WeekDay.Tuesday;
					}

					if (cbWeeklyWednesday.Checked) {
						schedule.WeekDays |= WeekDay.Wednesday;
					}

					if (cbWeeklyThursday.Checked) {
						schedule.WeekDays |= WeekDay.Thursday;
					}

					if (cbWeeklyFriday.Checked) {
						schedule.WeekDays |= WeekDay.Friday;
					}

					if (cbWeeklySaturday.Checked) {
						schedule.WeekDays |= WeekDay.Saturday;
					}

					if (cbWeeklySunday.Checked) {
						schedule.WeekDays |= WeekDay.Sunday;
					}

					// Zero means no weekday flag was set. A message is shown and false is
					// returned, so the caller stores nothing.
					if (schedule.WeekDays == 0) {
						ControlsHelper.MessageBox(CultureManager.Strings[TRS.SCHEDULE_NoDaysSelected_DialogText],
							Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
					}
				} else if (rbMonthly.Checked) {
					DateTime date = dtpStartDate.DateTime, time = dtpStartTime.Time;

					schedule.Mode = ScheduleMode.Monthly;
					schedule.StartDate = new DateTime(date.Year, date.Month, date.Day,
						time.Hour, time.Minute, 0);

					if (rbMonthlyDays.Checked) {
						schedule.MonthlyMode = MonthlyScheduleMode.Days;

						// The loop runs over MonthDays.Length, so the month-day list must have at
						// least that many items. Index 0 is day 1, the same mapping
						// SetTodayInScheduler uses with today.Day - 1.
						for (int i = 0; i < schedule.MonthDays.Length; i++) {
							schedule.MonthDays[i] = (cddMonthlyDays.Properties.Items[i].CheckState ==
								CheckState.Checked);
						}

						// If every entry is false, no day of the month was checked, and the same
						// no-days message as in weekly mode is shown.
						if (schedule.MonthDays.Cast<bool>().All(b => b == false)) {
							ControlsHelper.MessageBox(CultureManager.Strings[TRS.SCHEDULE_NoDaysSelected_DialogText],
								Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return false;
						}
					} else if (rbMonthlyWeekDays.Checked) {
						schedule.MonthlyMode = MonthlyScheduleMode.WeekDays;
						// The ordinal choice is read from the Value of the selected item in the
						// combo.
						schedule.MonthWeekDay =
							(MonthWeekDay) ((ImageComboBoxItem) ddMonthlyMonthDays.SelectedItem).Value;

						// The monthly weekday list runs from Sunday at index 0 to Saturday at
						// index 6, unlike the weekly check boxes, which start at Monday.
						// SetTodayInScheduler and SetDefaultValuesInScheduler use the same
						// Sunday-first mapping.
						if (cddMonthlyWeekDays.Properties.Items[0].CheckState == CheckState.Checked) {
							schedule.WeekDays |= WeekDay.Sunday;
						}

						if (cddMonthlyWeekDays.Properties.Items[1].CheckState == CheckState.Checked) {
							schedule.WeekDays |= WeekDay.Monday;
						}

						if (cddMonthlyWeekDays.Properties.Items[2].CheckState == CheckState.Checked) {
							schedule.WeekDays |= WeekDay.Tuesday;
						}

						if (cddMonthlyWeekDays.Properties.Items[3].CheckState == CheckState.Checked) {
							schedule.WeekDays |= WeekDay.Wednesday;
						}

						if (cddMonthlyWeekDays.Properties.Items[4].CheckState == CheckState.Checked) {
							schedule.WeekDays |= WeekDay.Thursday;
						}

						if (cddMonthlyWeekDays.Properties.Items[5].CheckState == CheckState.Checked) {
							schedule.WeekDays |= WeekDay.Friday;
						}

						if (cddMonthlyWeekDays.Properties.Items[6].CheckState == CheckState.Checked) {
							schedule.WeekDays |= WeekDay.Saturday;
						}

						if (schedule.WeekDays == 0) {
							ControlsHelper.MessageBox(CultureManager.Strings[TRS.SCHEDULE_NoDaysSelected_DialogText],
								Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return false;
						}
					}

					// Months are read in both monthly sub-modes, with index 0 as January through
					// index 11 as December.
					if (cddMonthlyMonths.Properties.Items[0].CheckState == CheckState.Checked) {
						schedule.YearMonths |= YearMonth.January;
					}

					if (cddMonthlyMonths.Properties.Items[1].CheckState == CheckState.Checked) {
						schedule.YearMonths |= YearMonth.February;
					}

					if (cddMonthlyMonths.Properties.Items[2].CheckState == CheckState.Checked) {
						schedule.YearMonths |= YearMonth.March;
					}

					if (cddMonthlyMonths.Properties.Items[3].CheckState == CheckState.Checked) {
						schedule.YearMonths |= YearMonth.April;
					}

					if (cddMonthlyMonths.Properties.Items[4].CheckState == CheckState.Checked) {
						schedule.YearMonths |= YearMonth.May;
					}

					if (cddMonthlyMonths.Properties.Items[5].CheckState == CheckState.Checked) {
						schedule.YearMonths |= YearMonth.June;
					}

					if (cddMonthlyMonths.Properties.Items[6].CheckState == CheckState.Checked) {
						schedule.YearMonths |= YearMonth.July;
					}

					if (cddMonthlyMonths.Properties.Items[7].CheckState == CheckState.Checked) {
						schedule.YearMonths |= YearMonth.August;
					}

					if (cddMonthlyMonths.Properties.Items[8].CheckState == CheckState.Checked) {
						schedule.YearMonths |= YearMonth.September;
					}

					if (cddMonthlyMonths.Properties.Items[9].CheckState == CheckState.Checked) {
						schedule.YearMonths |= YearMonth.October;
					}

					if (cddMonthlyMonths.Properties.Items[10].CheckState == CheckState.Checked) {
						schedule.YearMonths |= YearMonth.November;
					}

					if (cddMonthlyMonths.Properties.Items[11].CheckState == CheckState.Checked) {
						schedule.YearMonths |= YearMonth.December;
					}

					// Without any month selected, a monthly schedule is rejected with its own
					// no-month message.
					if (schedule.YearMonths == 0) {
						ControlsHelper.MessageBox(CultureManager.Strings[TRS.SCHEDULE_NoMonthSelected_DialogText],
							Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
					}
				} else if (rbAtStartup.Checked) {
					// Startup mode sets no start date or recurrence values.
					schedule.Mode = ScheduleMode.Startup;
				}
			}

			return true;
		}

		/// <summary>
		///   Gets all application settings
		/// </summary>
		/// <param name = "settings">Settings entered in form</param>
		private bool GetSettings(out DFSettings settings) {
			// Assigned before the check so the out parameter is defined even when false is
			// returned.
			settings = new DFSettings();

			// Edits for the selected drive live only in the controls until this call writes them
			// into schedules. A failed validation stops here, before any options are built.
			if (!SaveCurrentDriveSchedule()) {
				return false;
			}

			settings.SchedulerOptions = new DFSchedulerOptions();
			settings.SchedulerOptions.Schedules = schedules;

			return true;
		}

		private bool SaveCurrentDriveSchedule() {
			// With no drive selected (index -1), nothing is stored and the call still succeeds.
			if (ddSchedulerDrives.SelectedIndex != -1) {
				IDFLogicalDrive drive =
					((ImageComboBoxItem) ddSchedulerDrives.SelectedItem).Value as IDFLogicalDrive;

				DFDriveSchedule schedule;
				if (GetSchedule(out schedule)) {
					// The indexer replaces any schedule stored earlier for the same drive Guid.
					schedules[drive.Guid] = schedule;
				}
				else {
					return false;
				}
			}

			return true;
		}

		#region Defaults

		/// <summary>
		/// Sets both pickers to now, then checks today's weekday in the weekly boxes and the
		/// monthly weekday list, plus today's day and month. It only adds checks and never clears
		/// existing ones. For a Wednesday the 5th in March, it checks cbWeeklyWednesday, monthly
		/// weekday item 3, day item 4 and month item 2.
		/// </summary>
		private void SetTodayInScheduler() {
			DateTime today = DateTime.Now;

			// Date & Time values
			dtpStartDate.DateTime = today;
			dtpStartTime.Time = today;

			// Weekly values
			if (today.DayOfWeek == DayOfWeek.Monday) {
				cbWeeklyMonday.Checked = true;
				cddMonthlyWeekDays.Properties.Items[1].CheckState = CheckState.Checked;
			} else if (today.DayOfWeek == DayOfWeek.Tuesday) {
				cbWeeklyTuesday.Checked = true;
				cddMonthlyWeekDays.Properties.Items[2].CheckState = CheckState.Checked;
			} else if (today.DayOfWeek == DayOfWeek.Wednesday) {
				cbWeeklyWednesday.Checked = true;
				cddMonthlyWeekDays.Properties.Items[3].CheckState = CheckState.Checked;
			} else if (today.DayOfWeek == DayOfWeek.Thursday) {
				cbWeeklyThursday.Checked = true;
				cddMonthlyWeekDays.Properties.Items[4].CheckState = CheckState.Checked;
			} else if (today.DayOfWeek == DayOfWeek.Friday) {
				cbWeeklyFriday.Checked = true;
				cddMonthlyWeekDays.Properties.Items[5].CheckState = CheckState.Checked;
			} else if (today.DayOfWeek == DayOfWeek.Saturday) {
				cbWeeklySaturday.Checked = true;
				cddMonthlyWeekDays.Properties.Items[6].CheckState = CheckState.Checked;
			} else if (today.DayOfWeek == DayOfWeek.Sunday) {
				cbWeeklySunday.Checked = true;
				cddMonthlyWeekDays.Properties.Items[0].CheckState = CheckState.Checked;
			}

			// Monthly values
			cddMonthlyDays.Properties.Items[today.Day - 1].CheckState = CheckState.Checked;
			cddMonthlyMonths.Properties.Items[today.Month - 1].CheckState = CheckState.Checked;
		}

		/// <summary>
		/// Acts only in Monthly mode, and fills a list only when none of its items is checked, so
		/// existing choices are kept. For example, if months already has June checked but no day is
		/// checked, only today's day is added.
		/// </summary>
		private void SetDefaultValuesInScheduler(ScheduleMode mode) {
			// Monthly values
			DateTime today = DateTime.Now;

			if (mode == ScheduleMode.Monthly) {
				bool isMonthDaySelected = false, isMonthWeekDaySelected = false, isMonthSelected = false;

				foreach (CheckedListBoxItem item in cddMonthlyDays.Properties.Items) {
					if (item.CheckState == CheckState.Checked) {
						isMonthDaySelected = true;
						break;
					}
				}

				if (!isMonthDaySelected) {
					cddMonthlyDays.Properties.Items[today.Day - 1].CheckState = CheckState.Checked;
				}

				foreach (CheckedListBoxItem item in cddMonthlyWeekDays.Properties.Items) {
					if (item.CheckState == CheckState.Checked) {
						isMonthWeekDaySelected = true;
						break;
					}
				}

				if (!isMonthWeekDaySelected) {
					// Same Sunday-first index mapping as GetSchedule, so Monday is item 1.
					if (today.DayOfWeek == DayOfWeek.Monday) {
						cddMonthlyWeekDays.Properties.Items[1].CheckState = CheckState.Checked;
					} else if (today.DayOfWeek == DayOfWeek.Tuesday) {
						cddMonthlyWeekDays.Properties.Items[2].CheckState = CheckState.Checked;
					} else if (today.DayOfWeek == DayOfWeek.Wednesday) {
						cddMonthlyWeekDays.Properties.Items[3].CheckState = CheckState.Checked;
					} else if (today.DayOfWeek == DayOfWeek.Thursday) {
						cddMonthlyWeekDays.Properties.Items[4].CheckState = CheckState.Checked;
					} else if (today.DayOfWeek == DayOfWeek.Friday) {
						cddMonthlyWeekDays.Properties.Items[5].CheckState = CheckState.Checked;
					} else if (today.DayOfWeek == DayOfWeek.Saturday) {
						cddMonthlyWeekDays.Properties.Items[6].CheckState = CheckState.Checked;
					} else if (today.DayOfWeek == DayOfWeek.Sunday) {
						cddMonthlyWeekDays.Properties.Items[0].CheckState = CheckState.Checked;
					}
				}

				foreach (CheckedListBoxItem item in cddMonthlyMonths.Properties.Items) {
					if (item.CheckState == CheckState.Checked) {
						isMonthSelected = true;
						break;
					}
				}

				if (!isMonthSelected) {
					cddMonthlyMonths.Properties.Items[today.Month - 1].CheckState = CheckState.Checked;
				}
			}
		}

		#endregion

		#region Loader

		/// <summary>
		/// Disables the tab control and OK button while the loader image is visible; HideLoader
		/// reverses exactly these three settings.
		/// </summary>
		private void ShowLoader() {
			tcMain.Enabled = false;
			btnOk.Enabled = false;
			pbLoader.Visible = true;
		}

		private void HideLoader() {
			tcMain.Enabled = true;
			btnOk.Enabled = true;
			pbLoader.Visible = false;
		}

		#endregion

		/// <summary>
		/// Showing the drive combo and its label moves the enable check box and the settings group
		/// down by 32 pixels and makes the form 32 pixels taller (455 against 423) to fit them. The
		/// check box text switches between the per-drive wording and the system-drives wording.
		/// </summary>
		private void SetDriveListVisibility(bool driveListVisible) {
			if (driveListVisible) {
				ddSchedulerDrives.Visible = true;
				lblScheduleDrive.Visible = true;

				cbScheduleEnable.Location = new Point(7, 44);
				Size = new Size(436, 455);
				gbSettings.Location = new Point(9, 69);

				cbScheduleEnable.Text = CultureManager.Strings[TRS.SCHEDULE_EnableScheduledDefrag];
			} else {
				ddSchedulerDrives.Visible = false;
				lblScheduleDrive.Visible = false;

				cbScheduleEnable.Location = new Point(7, 12);
				Size = new Size(436, 423);
				gbSettings.Location = new Point(9, 37);

				cbScheduleEnable.Text = CultureManager.Strings[TRS.SCHEDULE_EnableScheduledDefragSystemDrives];
			}
		}
	}
}
