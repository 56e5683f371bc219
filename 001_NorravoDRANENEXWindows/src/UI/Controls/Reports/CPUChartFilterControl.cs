/*
 * Edits a filter on processor names through NamesChartFilterControl, adding only its caption and
 * the model it returns.
 */
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Attributes;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Edits a filter on processor names (CPUChartFilter_2_0_0).
    /// </summary>
    [FilterName("CPU")]
    public class CPUChartFilterControl : NamesChartFilterControl
    {
        /// <summary>
        /// The text stored under TRS.ReportFilterName_Cpu in CultureManager.Strings, not the "CPU"
        /// of the FilterName attribute.
        /// </summary>
        public override string Caption
        {
            get { return CultureManager.Strings[TRS.ReportFilterName_Cpu]; }
        }

        /// <summary>
        /// Wraps the filter message in a new CPUChartFilter_2_0_0.
        /// </summary>
        protected override IChartFilter CreateFilter(ProtoRPFilterType protoFilter)
        {
            return new CPUChartFilter_2_0_0(protoFilter);
        }
    }
}
