/*
 * Edits a filter on logical disk names through NamesChartFilterControl; its "Logical Disk" name
 * matches LogicalDiskChartGrouperControl's, so ChartHelper pairs the two.
 */
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Attributes;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Edits a filter on logical disk names (LogicalDiskChartFilter_2_0_0).
    /// </summary>
    [FilterName("Logical Disk")]
    public class LogicalDiskChartFilterControl : NamesChartFilterControl
    {
        public override string Caption
        {
            get { return CultureManager.Strings[TRS.ReportFilterName_LogicalDisk]; }
        }

        /// <summary>
        /// Wraps the filter message in LogicalDiskChartFilter_2_0_0, the only part that sets this
        /// editor's result apart.
        /// </summary>
        protected override IChartFilter CreateFilter(ProtoRPFilterType protoFilter)
        {
            return new LogicalDiskChartFilter_2_0_0(protoFilter);
        }
    }
}
