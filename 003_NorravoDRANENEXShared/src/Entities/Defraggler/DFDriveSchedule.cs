using System;
using System.Collections;

namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
  /// <summary>
  /// Schedule data
  /// </summary>
  public class DFDriveSchedule
  {
    /// <summary>
    /// Gets or sets a value indicating whether the scheduler is enabled or not.
    /// </summary>
    public bool Enabled { get; set; }

    /// <summary>
    /// Gets or sets a value indicating how schedule should work.
    /// </summary>
    public ScheduleMode Mode { get; set; }

    /// <summary>
    /// Gets or sets start date for Once, Daily, Weekly and Monthly schedule.
    /// </summary>
    public DateTime StartDate { get; set; }

    /// <summary>
    /// Gets or sets the number of days schedule for each Nth day.
    /// </summary>
    public int EveryDays { get; set; }

    /// <summary>
    /// Gets or sets the number of week schedule for each Nth week.
    /// </summary>
    public int EveryWeeks { get; set; }

    /// <summary>
    /// Gets or sets the week days being scheduled.
    /// </summary>
    public WeekDay WeekDays { get; set; }

    /// <summary>
    /// Gets or sets the monthly schedule mode.
    /// </summary>
    public MonthlyScheduleMode MonthlyMode { get; set; }

    /// <summary>
    /// Gets or sets the bit array of month days if monthly schedule is set to MonthDays mode.
    /// </summary>
    /// <remarks>Day of month is identified by bit position in the underlying storage.</remarks>
    public BitArray MonthDays { get; set; }

    /// <summary>
    /// Gets or sets the flags for months if monthly schedule is set to DayOfWeek mode.
    /// </summary>
    public YearMonth YearMonths { get; set; }

    /// <summary>
    /// Gets or sets the mode the week day is being scheduled.
    /// </summary>
    public MonthWeekDay MonthWeekDay { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFDriveSchedule"/> class.
    /// </summary>
    public DFDriveSchedule()
    {
      // There is one bit per position of the monthDays string, 31 in all. Allocating them here
      // means MonthDays is never null, so the monthly branch can index it without checks.
      MonthDays = new BitArray(31);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFDriveSchedule"/> class.
    /// </summary>
    /// <param name="schedule">The object being copied.</param>
    public DFDriveSchedule(ProtoSettingsScheduleType schedule)
      : this()
    {
      // Chaining to this() allocates MonthDays before the monthly branch writes into it.
      if (schedule == null) throw new ArgumentNullException("schedule");

      // When the schedule is disabled, every other property keeps its default: Mode holds the
      // enum's default value and all MonthDays bits are false.
      Enabled = schedule.isEnabled;
      // no need in other values if scheduler is disabled
      if (Enabled)
      {
        // Each mode copies only the fields it uses, and the rest keep their defaults. For example,
        // a daily schedule leaves EveryWeeks at 0.
        switch (schedule.mode)
        {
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
            if (schedule.weekDays != null)
            {
              // weekDays is a string of flags running from Sunday at index 0 to Saturday at index
              // 6. Only '1' sets a day, and a position missing from a shorter string leaves that
              // day unset. For example, "0100010" gives Monday | Friday.
              WeekDays |= schedule.weekDays.Length > 0 && schedule.weekDays[0] == '1' ? WeekDay.Sunday : 0;
              WeekDays |= schedule.weekDays.Length > 1 && schedule.weekDays[1] == '1' ? WeekDay.Monday : 0;
              WeekDays |= schedule.weekDays.Length > 2 && schedule.weekDays[2] == '1' ? WeekDay.Tuesday : 0;
              WeekDays |= schedule.weekDays.Length > 3 && schedule.weekDays[3] == '1' ? WeekDay.Wednesday : 0;
              WeekDays |= schedule.weekDays.Length > 4 && schedule.weekDays[4] == '1' ? WeekDay.Thursday : 0;
              WeekDays |= schedule.weekDays.Length > 5 && schedule.weekDays[5] == '1' ? WeekDay.Friday : 0;
              WeekDays |= schedule.weekDays.Length > 6 && schedule.weekDays[6] == '1' ? WeekDay.Saturday : 0;
            }
            break;

          case ProtoScheduleMode.monthly:
            Mode = ScheduleMode.Monthly;
            StartDate = schedule.startDate;
            // This switch has no default case. An unrecognised monthly mode therefore leaves
            // MonthlyMode at its default value and sets no days.
            switch (schedule.monthlyMode)
            {
              case ProtoScheduleMonthlyModeType.days:
                MonthlyMode = MonthlyScheduleMode.Days;
                if (schedule.monthDays != null)
                {
                  // Character i sets bit i. Positions past the end of monthDays are cleared, and
                  // characters beyond the 31st are ignored. For example, "101" sets bits 0 and 2
                  // only. A null monthDays leaves every bit false.
                  for (int i = 0; i < 31; i++)
                  {
                    if (i < schedule.monthDays.Length)
                      MonthDays[i] = schedule.monthDays[i] == '1';
                    else
                      MonthDays[i] = false;
                  }
                }
                break;

              case ProtoScheduleMonthlyModeType.daysOfWeek:
                MonthlyMode = MonthlyScheduleMode.DaysOfWeek;
                if (schedule.weekDays != null)
                {
                  // This uses the same weekday string format as the weekly mode, with Sunday
                  // first.
                  WeekDays |= schedule.weekDays.Length > 0 && schedule.weekDays[0] == '1' ? WeekDay.Sunday : 0;
                  WeekDays |= schedule.weekDays.Length > 1 && schedule.weekDays[1] == '1' ? WeekDay.Monday : 0;
                  WeekDays |= schedule.weekDays.Length > 2 && schedule.weekDays[2] == '1' ? WeekDay.Tuesday : 0;
                  WeekDays |= schedule.weekDays.Length > 3 && schedule.weekDays[3] == '1' ? WeekDay.Wednesday : 0;
                  WeekDays |= schedule.weekDays.Length > 4 && schedule.weekDays[4] == '1' ? WeekDay.Thursday : 0;
                  WeekDays |= schedule.weekDays.Length > 5 && schedule.weekDays[5] == '1' ? WeekDay.Friday : 0;
                  WeekDays |= schedule.weekDays.Length > 6 && schedule.weekDays[6] == '1' ? WeekDay.Saturday : 0;
                }
                // Any value other than first through last maps to Unknown.
                switch (schedule.monthWeekDays)
                {
                  case ProtoMonthWeekDaysMode.first:
                    MonthWeekDay = MonthWeekDay.First;
                    break;
                  case ProtoMonthWeekDaysMode.second:
                    MonthWeekDay = MonthWeekDay.Second;
                    break;
                  case ProtoMonthWeekDaysMode.third:
                    MonthWeekDay = MonthWeekDay.Third;
                    break;
                  case ProtoMonthWeekDaysMode.fourth:
                    MonthWeekDay = MonthWeekDay.Fourth;
                    break;
                  case ProtoMonthWeekDaysMode.last:
                    MonthWeekDay = MonthWeekDay.Last;
                    break;
                  default:
                    MonthWeekDay = MonthWeekDay.Unknown;
                    break;
                }
                break;
            }
            // yearMonths is read for both monthly modes. Character 0 is January and character 11
            // is December, and only '1' counts. For example, "100000000001" gives January |
            // December.
            if (schedule.yearMonths != null)
            {
              YearMonths |= schedule.yearMonths.Length > 0 && schedule.yearMonths[0] == '1' ? YearMonth.January : 0;
              YearMonths |= schedule.yearMonths.Length > 1 && schedule.yearMonths[1] == '1' ? YearMonth.February : 0;
              YearMonths |= schedule.yearMonths.Length > 2 && schedule.yearMonths[2] == '1' ? YearMonth.March : 0;
              YearMonths |= schedule.yearMonths.Length > 3 && schedule.yearMonths[3] == '1' ? YearMonth.April : 0;
              YearMonths |= schedule.yearMonths.Length > 4 && schedule.yearMonths[4] == '1' ? YearMonth.May : 0;
              YearMonths |= schedule.yearMonths.Length > 5 && schedule.yearMonths[5] == '1' ? YearMonth.June : 0;
              YearMonths |= schedule.yearMonths.Length > 6 && schedule.yearMonths[6] == '1' ? YearMonth.July : 0;
              YearMonths |= schedule.yearMonths.Length > 7 && schedule.yearMonths[7] == '1' ? YearMonth.August : 0;
              YearMonths |= schedule.yearMonths.Length > 8 && schedule.yearMonths[8] == '1' ? YearMonth.September : 0;
              YearMonths |= schedule.yearMonths.Length > 9 && schedule.yearMonths[9] == '1' ? YearMonth.October : 0;
              YearMonths |= schedule.yearMonths.Length > 10 && schedule.yearMonths[10] == '1' ? YearMonth.November : 0;
              YearMonths |= schedule.yearMonths.Length > 11 && schedule.yearMonths[11] == '1' ? YearMonth.December : 0;
            }
            break;

          // At-startup schedules carry no start date, so StartDate stays default(DateTime).
          case ProtoScheduleMode.atStartup:
            Mode = ScheduleMode.AtStartup;
            break;

          // Unrecognised modes are kept as Unknown rather than rejected.
          default:
            Mode = ScheduleMode.Unknown;
            break;
        }
      }
    }
  }
}
