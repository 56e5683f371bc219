/*
 * Adds to the shared helper one step that fills the week-day and month checked lists of a monthly
 * schedule. Each item holds its WeekDay or YearMonth member as its value and a localized name, and
 * is added unchecked and enabled. Each list is filled on its own and only while it is empty, so
 * calling the method again on the same editors adds nothing. The names are read from
 * CultureManager when a list is filled, so a list that was already filled keeps the language it
 * was filled in.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// The shared ControlsHelper (Norravo.DRANENEX.Shared.Common) under the console's name.
    /// </summary>
    public class ControlsHelper : Norravo.DRANENEX.Shared.Common.ControlsHelper
    {
        /// <summary>
        /// Fills the monthly schedule's week-day and month lists of a settings form once. Index 0 is
        /// Sunday and index 0 is January: the forms read the items by these indexes.
        /// </summary>
        public static void FillMonthlyScheduleLists(CheckedComboBoxEdit weekDays, CheckedComboBoxEdit months)
        {
            // The check is on the whole list, not on each item: a list that already holds any
            // item, even one, gets none of the seven days added.
            if (weekDays.Properties.Items.Count == 0)
            {
                // The order of these adds sets each item's index, so moving a line changes which
                // day a form finds at a given index (index 1 is Monday now), while the WeekDay
                // value stored with each item stays the same.
                weekDays.Properties.Items.Add(WeekDay.Sunday, CultureManager.Strings[TRS.SCHEDULE_Sunday], CheckState.Unchecked, true);
                weekDays.Properties.Items.Add(WeekDay.Monday, CultureManager.Strings[TRS.SCHEDULE_Monday], CheckState.Unchecked, true);
                weekDays.Properties.Items.Add(WeekDay.Tuesday, CultureManager.Strings[TRS.SCHEDULE_Tuesday], CheckState.Unchecked, true);
                weekDays.Properties.Items.Add(WeekDay.Wednesday, CultureManager.Strings[TRS.SCHEDULE_Wednesday], CheckState.Unchecked, true);
                weekDays.Properties.Items.Add(WeekDay.Thursday, CultureManager.Strings[TRS.SCHEDULE_Thursday], CheckState.Unchecked, true);
                weekDays.Properties.Items.Add(WeekDay.Friday, CultureManager.Strings[TRS.SCHEDULE_Friday], CheckState.Unchecked, true);
                weekDays.Properties.Items.Add(WeekDay.Saturday, CultureManager.Strings[TRS.SCHEDULE_Saturday], CheckState.Unchecked, true);
            }

            if (months.Properties.Items.Count == 0)
            {
                // Same rule as the days: the twelve months go in calendar order, so index 11 is
                // December, and each item keeps its YearMonth member as its value.
                months.Properties.Items.Add(YearMonth.January, CultureManager.Strings[TRS.SCHEDULE_January], CheckState.Unchecked, true);
                months.Properties.Items.Add(YearMonth.February, CultureManager.Strings[TRS.SCHEDULE_February], CheckState.Unchecked, true);
                months.Properties.Items.Add(YearMonth.March, CultureManager.Strings[TRS.SCHEDULE_March], CheckState.Unchecked, true);
                months.Properties.Items.Add(YearMonth.April, CultureManager.Strings[TRS.SCHEDULE_April], CheckState.Unchecked, true);
                months.Properties.Items.Add(YearMonth.May, CultureManager.Strings[TRS.SCHEDULE_May], CheckState.Unchecked, true);
                months.Properties.Items.Add(YearMonth.June, CultureManager.Strings[TRS.SCHEDULE_June], CheckState.Unchecked, true);
                months.Properties.Items.Add(YearMonth.July, CultureManager.Strings[TRS.SCHEDULE_July], CheckState.Unchecked, true);
                months.Properties.Items.Add(YearMonth.August, CultureManager.Strings[TRS.SCHEDULE_August], CheckState.Unchecked, true);
                months.Properties.Items.Add(YearMonth.September, CultureManager.Strings[TRS.SCHEDULE_September], CheckState.Unchecked, true);
                months.Properties.Items.Add(YearMonth.October, CultureManager.Strings[TRS.SCHEDULE_October], CheckState.Unchecked, true);
                months.Properties.Items.Add(YearMonth.November, CultureManager.Strings[TRS.SCHEDULE_November], CheckState.Unchecked, true);
                months.Properties.Items.Add(YearMonth.December, CultureManager.Strings[TRS.SCHEDULE_December], CheckState.Unchecked, true);
            }
        }
    }
}
