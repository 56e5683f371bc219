/*
 * Edits a grouper by logical disk with the general options of ChartGrouperControl only; the mode,
 * count, aggregate and check boxes are all shared.
 */
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Attributes;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Edits a grouper by logical disk (LogicalDiskChartGrouper_2_0_0): its general options only.
    /// </summary>
    [GrouperName("Logical Disk")]
    public class LogicalDiskChartGrouperControl : ChartGrouperControl
    {
        public override string GrouperName
        {
            get { return CultureManager.Strings[TRS.ReportGrouperName_LogicalDisk]; }
        }

        /// <summary>
        /// Gets null for a new grouper and otherwise the filled message, and builds a new
        /// LogicalDiskChartGrouper_2_0_0 from it.
        /// </summary>
        protected override IChartGrouper CreateGrouper(ProtoRPGrouperType protoGrouper)
        {
            return new LogicalDiskChartGrouper_2_0_0(protoGrouper);
        }
    }
}
