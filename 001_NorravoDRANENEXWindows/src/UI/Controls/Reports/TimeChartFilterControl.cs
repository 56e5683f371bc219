using System;
using System.Globalization;
using System.Windows.Forms;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Attributes;
using Norravo.DRANENEX.Windows.Helpers;
using TimeFilter = Norravo.DRANENEX.Shared.Entities.TimeChartFilter_2_0_0;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Edits a time filter (TimeChartFilter_2_0_0) in one of its three modes: relative (e.g. the
    /// last 7 days), a relative span (from 7 days ago to 1 day ago) or absolute dates. Only the row
    /// of the chosen mode is enabled.
    /// </summary>
    [FilterName("Time")]
    public class TimeChartFilterControl : ChartSettingsControl, IChartFilterControl
    {
        /// <summary>
        /// The texts of the time units, in the order of TimeRelativeUnit (hour to year); the time
        /// grouper lists its units with them too.
        /// </summary>
        internal static readonly TRS[] UnitKeys =
            { TRS.RP_CHARTCTRL_Unit_Hour, TRS.RP_CHARTCTRL_Unit_Day, TRS.RP_CHARTCTRL_Unit_Week, TRS.RP_CHARTCTRL_Unit_Month,
              TRS.RP_CHARTCTRL_Unit_Quarter, TRS.RP_CHARTCTRL_Unit_HalfYear, TRS.RP_CHARTCTRL_Unit_Year };

        private readonly ComboBox cbMode;
        private readonly Control rowRelative;
        private readonly ComboBox cbRelativeMode;
        private readonly NumericUpDown nudRelativeValue;
        private readonly ComboBox cbRelativeUnit;
        private readonly Control rowSpan;
        private readonly NumericUpDown nudBeginValue;
        private readonly ComboBox cbBeginUnit;
        private readonly NumericUpDown nudEndValue;
        private readonly ComboBox cbEndUnit;
        private readonly Control rowAbsolute;
        private readonly DateTimePicker dtpStart;
        private readonly DateTimePicker dtpEnd;

        public TimeChartFilterControl()
        {
            // The entries follow TimeLevelMode, TimeRelativeMode (without Ago) and TimeRelativeUnit.
            cbMode = NewComboBox(120, TRS.RP_CHARTCTRL_Time_Relative, TRS.RP_CHARTCTRL_Time_RelativeSpan, TRS.RP_CHARTCTRL_Time_Absolute);
            cbRelativeMode = NewComboBox(80, TRS.RP_CHARTCTRL_Relative_Last, TRS.RP_CHARTCTRL_Relative_Next,
                                         TRS.RP_CHARTCTRL_Relative_Previous, TRS.RP_CHARTCTRL_Relative_This);
            nudRelativeValue = NewNumber(0, 1000);
            cbRelativeUnit = NewComboBox(90, UnitKeys);
            nudBeginValue = NewNumber(0, 1000);
            cbBeginUnit = NewComboBox(90, UnitKeys);
            nudEndValue = NewNumber(0, 1000);
            cbEndUnit = NewComboBox(90, UnitKeys);
            string dateFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                                CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            dtpStart = new DateTimePicker() { Format = DateTimePickerFormat.Custom, CustomFormat = dateFormat, Width = 140 };
            dtpEnd = new DateTimePicker() { Format = DateTimePickerFormat.Custom, CustomFormat = dateFormat, Width = 140 };

            AddRow(cbMode);
            rowRelative = AddRow(cbRelativeMode, nudRelativeValue, cbRelativeUnit);
            rowSpan = AddRow(NewLabel(TRS.RP_CHARTCTRL_From), nudBeginValue, cbBeginUnit, NewLabel(TRS.RP_CHARTCTRL_Ago),
                             NewLabel(TRS.RP_CHARTCTRL_To), nudEndValue, cbEndUnit, NewLabel(TRS.RP_CHARTCTRL_Ago));
            rowAbsolute = AddRow(NewLabel(TRS.RP_CHARTCTRL_From), dtpStart, NewLabel(TRS.RP_CHARTCTRL_To), dtpEnd);
            cbMode.SelectedIndexChanged += (sender, e) => EnableModeRow();
            Filter = null;
        }

        public string Caption
        {
            get { return CultureManager.Strings[TRS.ReportFilterName_Time]; }
        }

        /// <summary>
        /// Setting null (or another filter) shows a new time filter: the last 7 days. Each get
        /// returns a new filter; the span's bounds are always counted back (Ago).
        /// </summary>
        public IChartFilter Filter
        {
            get
            {
                TimeFilter filter = new TimeFilter();
                filter.Mode = (TimeFilter.TimeLevelMode)cbMode.SelectedIndex;
                filter.RelativeMode = (TimeFilter.TimeRelativeMode)cbRelativeMode.SelectedIndex;
                filter.RelativeValue = (int)nudRelativeValue.Value;
                filter.RelativeUnit = (TimeFilter.TimeRelativeUnit)cbRelativeUnit.SelectedIndex;
                filter.RelativeBeginMode = filter.RelativeEndMode = TimeFilter.TimeRelativeMode.Ago;
                filter.RelativeBeginValue = (int)nudBeginValue.Value;
                filter.RelativeBeginUnit = (TimeFilter.TimeRelativeUnit)cbBeginUnit.SelectedIndex;
                filter.RelativeEndValue = (int)nudEndValue.Value;
                filter.RelativeEndUnit = (TimeFilter.TimeRelativeUnit)cbEndUnit.SelectedIndex;
                filter.StartDate = dtpStart.Value;
                filter.EndDate = dtpEnd.Value;
                return filter;
            }
            set
            {
                TimeFilter filter = value as TimeFilter;
                if (filter == null)
                {
                    filter = new TimeFilter() { RelativeValue = 7, RelativeUnit = TimeFilter.TimeRelativeUnit.Day };
                }
                cbMode.SelectedIndex = (int)filter.Mode;
                // Ago has no entry in the relative list; it shows as the first, Last.
                cbRelativeMode.SelectedIndex = filter.RelativeMode == TimeFilter.TimeRelativeMode.Ago ? 0 : (int)filter.RelativeMode;
                SetNumber(nudRelativeValue, filter.RelativeValue);
                cbRelativeUnit.SelectedIndex = (int)filter.RelativeUnit;
                SetNumber(nudBeginValue, filter.RelativeBeginValue);
                cbBeginUnit.SelectedIndex = (int)filter.RelativeBeginUnit;
                SetNumber(nudEndValue, filter.RelativeEndValue);
                cbEndUnit.SelectedIndex = (int)filter.RelativeEndUnit;
                dtpStart.Value = ShownDate(filter.StartDate, DateTime.Today.AddDays(-7));
                dtpEnd.Value = ShownDate(filter.EndDate, DateTime.Today);
                EnableModeRow();
            }
        }

        /// <summary>
        /// A date the picker cannot show (e.g. the default of a filter that never had dates) is
        /// shown as the given date instead.
        /// </summary>
        private static DateTime ShownDate(DateTime date, DateTime otherwise)
        {
            return date < DateTimePicker.MinimumDateTime || date > DateTimePicker.MaximumDateTime ? otherwise : date;
        }

        private void EnableModeRow()
        {
            rowRelative.Enabled = cbMode.SelectedIndex == (int)TimeFilter.TimeLevelMode.Relative;
            rowSpan.Enabled = cbMode.SelectedIndex == (int)TimeFilter.TimeLevelMode.RelativeSpan;
            rowAbsolute.Enabled = cbMode.SelectedIndex == (int)TimeFilter.TimeLevelMode.Absolute;
        }
    }
}
