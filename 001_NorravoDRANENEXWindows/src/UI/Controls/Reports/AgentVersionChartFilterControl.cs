using System.Windows.Forms;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Attributes;
using Norravo.DRANENEX.Windows.Helpers;
using VersionFilter = Norravo.DRANENEX.Shared.Entities.AgentVersionChartFilter_2_0_0;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Edits a filter on the agent version (AgentVersionChartFilter_2_0_0): how the host's agent
    /// version compares, and whether with the default agent version or with a version typed here.
    /// </summary>
    [FilterName("Agent Version")]
    public class AgentVersionChartFilterControl : ChartSettingsControl, IChartFilterControl
    {
        private readonly ComboBox cbComparison;
        private readonly ComboBox cbCompareTo;
        private readonly TextBox txtVersion;

        public AgentVersionChartFilterControl()
        {
            // The entries follow ComparisonMode and CompareTo.
            cbComparison = NewComboBox(50, "<", ">", "<=", ">=", "=", "<>");
            cbCompareTo = NewComboBox(150, TRS.RP_CHARTCTRL_Version_Default, TRS.RP_CHARTCTRL_Version_Custom);
            txtVersion = new TextBox() { Width = 100 };
            cbCompareTo.SelectedIndexChanged += (sender, e) => txtVersion.Enabled = cbCompareTo.SelectedIndex == (int)VersionFilter.CompareTo.Custom;
            AddRow(NewLabel(TRS.RP_CHARTCTRL_Version), cbComparison, cbCompareTo, txtVersion);
            Filter = null;
        }

        public string Caption
        {
            get { return CultureManager.Strings[TRS.ReportFilterName_AgentVersion]; }
        }

        /// <summary>
        /// Setting null (or another filter) shows a new filter. The typed version is kept, blanks
        /// trimmed, also when the default version is chosen.
        /// </summary>
        public IChartFilter Filter
        {
            get
            {
                VersionFilter filter = new VersionFilter();
                filter.Comparison = (VersionFilter.ComparisonMode)cbComparison.SelectedIndex;
                filter.CompareToMode = (VersionFilter.CompareTo)cbCompareTo.SelectedIndex;
                filter.Version = txtVersion.Text.Trim();
                return filter;
            }
            set
            {
                VersionFilter filter = value as VersionFilter ?? new VersionFilter();
                cbComparison.SelectedIndex = (int)filter.Comparison;
                cbCompareTo.SelectedIndex = (int)filter.CompareToMode;
                txtVersion.Text = filter.Version ?? string.Empty;
                txtVersion.Enabled = filter.CompareToMode == VersionFilter.CompareTo.Custom;
            }
        }
    }
}
