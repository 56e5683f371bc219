/*
 * Turns a scheduling message into a typed schedule: an enabled flag, a mode and the fields that
 * mode uses. Day-of-week and month selections arrive as strings of '0' and '1' characters, where
 * position 0 maps to Monday or January. These strings become flag enums, and month days become a
 * 31-bit BitArray. Fields not used by the chosen mode keep their defaults.
 */
using System;
using System.Collections;
using Norravo.DRANENEX.Shared.Entities.ZalreTra;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class CCSchedule
    {
        #region Constructor
        /// <summary>
        /// Creates MonthDays with all 31 bits false, so it is not null on a new object and the
        /// monthly parser can write into it. The message constructor chains here for that reason.
        /// </summary>
        public CCSchedule()
        {
            MonthDays = new BitArray(31);
        }

        public CCSchedule(ProtoSettingsScheduleType schedule)
            : this()
        {
            // A null message throws ArgumentNullException with no parameter name.
            if (schedule == null)
                throw new ArgumentNullException();

            Enabled = schedule.isEnabled;
            // A disabled schedule copies only Enabled; Mode, StartDate and every other field keep
            // their default values.
            if (Enabled)
            {
                switch (schedule.mode)
                {
                    case ProtoScheduleMode.atStartup:
                        Mode = ScheduleMode.AtStartup;
                        break;
                    case ProtoScheduleMode.once:
                        Mode = ScheduleMode.Once;
                        StartDate = schedule.startDate;
                        break;
                    case ProtoScheduleMode.daily:
                        Mode = ScheduleMode.Daily;
                        StartDate = schedule.startDate;
                        EveryDays = schedule.everyDays;
                        break;
                    case ProtoScheduleMode.weekly:
                        Mode = ScheduleMode.Weekly;
                        StartDate = schedule.startDate;
                        EveryWeeks = schedule.everyWeeks;

                        // Resets the flags first, then sets one flag for each '1' at positions 0
                        // through 6 (Monday to Sunday). Positions past the end of a shorter string
                        // are not read. Example: "1010000" gives Monday | Wednesday.
                        WeekDays = WeekDay.Unknown;
                        if (schedule.weekDays.Length >= 1 && schedule.weekDays[0] == '1')
                            WeekDays = WeekDays | WeekDay.Monday;
                        if (schedule.weekDays.Length >= 2 && schedule.weekDays[1] == '1')
                            WeekDays = WeekDays | WeekDay.Tuesday;
                        if (schedule.weekDays.Length >= 3 && schedule.weekDays[2] == '1')
                            WeekDays = WeekDays | WeekDay.Wednesday;
                        if (schedule.weekDays.Length >= 4 && schedule.weekDays[3] == '1')
                            WeekDays = WeekDays | WeekDay.Thursday;
                        if (schedule.weekDays.Length >= 5 && schedule.weekDays[4] == '1')
                            WeekDays = WeekDays | WeekDay.Friday;
                        if (schedule.weekDays.Length >= 6 && schedule.weekDays[5] == '1')
                            WeekDays = WeekDays | WeekDay.Saturday;
                        if (schedule.weekDays.Length >= 7 && schedule.weekDays[6] == '1')
                            WeekDays = WeekDays | WeekDay.Sunday;
                        break;
                    case ProtoScheduleMode.monthly:
                        Mode = ScheduleMode.Monthly;
                        StartDate = schedule.startDate;
						switch( schedule.monthlyMode )
						{
							case ProtoScheduleMonthlyModeType.days:
								MonthlyMode = MonthlyScheduleMode.Days;
								// Copies at most 31 characters, and position i sets bit i only
								// when it is '1'. For example, "11" sets bits 0 and 1 and leaves
								// the rest false. The loop is skipped when monthDays is null.
								if (schedule.monthDays != null)
									for (int i = 0; i < MonthDays.Length && i < schedule.monthDays.Length; i++)
										MonthDays[i] = schedule.monthDays[i] == '1';
								break;
							case ProtoScheduleMonthlyModeType.daysOfWeek:
								MonthlyMode = MonthlyScheduleMode.DaysOfWeek;
								MonthWeekDay = schedule.monthWeekDays.ToMonthWeekDay();

								// Unlike the weekly case, WeekDays is not reset before these flags
								// are ORed in. They combine with the value the property already
								// holds, which on a freshly parsed object is its default.
								if (schedule.weekDays.Length >= 1 && schedule.weekDays[0] == '1')
									WeekDays = WeekDays | WeekDay.Monday;
								if (schedule.weekDays.Length >= 2 && schedule.weekDays[1] == '1')
									WeekDays = WeekDays | WeekDay.Tuesday;
								if (schedule.weekDays.Length >= 3 && schedule.weekDays[2] == '1')
									WeekDays = WeekDays | WeekDay.Wednesday;
								if (schedule.weekDays.Length >= 4 && schedule.weekDays[3] == '1')
									WeekDays = WeekDays | WeekDay.Thursday;
								if (schedule.weekDays.Length >= 5 && schedule.weekDays[4] == '1')
									WeekDays = WeekDays | WeekDay.Friday;
								if (schedule.weekDays.Length >= 6 && schedule.weekDays[5] == '1')
									WeekDays = WeekDays | WeekDay.Saturday;
								if (schedule.weekDays.Length >= 7 && schedule.weekDays[6] == '1')
									WeekDays = WeekDays | WeekDay.Sunday;
								break;
						}

                        
                        // YearMonths is parsed for both monthly variants, and also when
                        // monthlyMode matches neither. Position 0 is January and position 11 is
                        // December. Example: "100000000001" gives January | December.
                        YearMonths = YearMonth.Unknown;
                        if (schedule.yearMonths.Length >= 1 && schedule.yearMonths[0] == '1')
                            YearMonths = YearMonths | YearMonth.January;
                        if (schedule.yearMonths.Length >= 2 && schedule.yearMonths[1] == '1')
                            YearMonths = YearMonths | YearMonth.February;
                        if (schedule.yearMonths.Length >= 3 && schedule.yearMonths[2] == '1')
                            YearMonths = YearMonths | YearMonth.March;
                        if (schedule.yearMonths.Length >= 4 && schedule.yearMonths[3] == '1')
                            YearMonths = YearMonths | YearMonth.April;
                        if (schedule.yearMonths.Length >= 5 && schedule.yearMonths[4] == '1')
                            YearMonths = YearMonths | YearMonth.May;
                        if (schedule.yearMonths.Length >= 6 && schedule.yearMonths[5] == '1')
                            YearMonths = YearMonths | YearMonth.June;
                        if (schedule.yearMonths.Length >= 7 && schedule.yearMonths[6] == '1')
                            YearMonths = YearMonths | YearMonth.July;
                        if (schedule.yearMonths.Length >= 8 && schedule.yearMonths[7] == '1')
                            YearMonths = YearMonths | YearMonth.August;
                        if (schedule.yearMonths.Length >= 9 && schedule.yearMonths[8] == '1')
                            YearMonths = YearMonths | YearMonth.September;
                        if (schedule.yearMonths.Length >= 10 && schedule.yearMonths[9] == '1')
                            YearMonths = YearMonths | YearMonth.October;
                        if (schedule.yearMonths.Length >= 11 && schedule.yearMonths[10] == '1')
                            YearMonths = YearMonths | YearMonth.November;
                        if (schedule.yearMonths.Length >= 12 && schedule.yearMonths[11] == '1')
                            YearMonths = YearMonths | YearMonth.December;
                        break;
                    // Any other mode value gives ScheduleMode.Unknown, and no further fields are
                    // read.
                    default:
                        Mode = ScheduleMode.Unknown;
                        break;
                }
            }
        }
        #endregion

        #region Properties
        public bool Enabled { get; set; }
        public ScheduleMode Mode { get; set; }
        /// <summary>
        /// Set for every enabled mode except AtStartup.
        /// </summary>
        public DateTime StartDate { get; set; }
        #region Daily
        public int EveryDays { get; set; }
        #endregion Daily
        #region Weekly
        public int EveryWeeks { get; set; }
        /// <summary>
        /// Shared by the weekly mode and the monthly days-of-week variant.
        /// </summary>
        public WeekDay WeekDays { get; set; }
        #endregion Weekly
        #region Monthly
        public MonthlyScheduleMode MonthlyMode { get; set; }
        public BitArray MonthDays { get; set; }
        public YearMonth YearMonths { get; set; }
        public MonthWeekDay MonthWeekDay { get; set; }
        #endregion Monthly
        #endregion
    }
}
