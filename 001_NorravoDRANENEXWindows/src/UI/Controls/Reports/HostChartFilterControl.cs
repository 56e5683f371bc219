/*
 * Edits a filter on host names through NamesChartFilterControl; its FilterName "Host" matches
 * HostChartGrouperControl's, so ChartHelper joins the two into one item.
 */
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Attributes;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Edits a filter on host names (HostChartFilter_2_0_0).
    /// </summary>
    [FilterName("Host")]
    public class HostChartFilterControl : NamesChartFilterControl
    {
        public override string Caption
        {
            get { return CultureManager.Strings[TRS.ReportFilterName_Host]; }
        }

        /// <summary>
        /// Only the model type differs between the names filters; here it is HostChartFilter_2_0_0.
        /// </summary>
        protected override IChartFilter CreateFilter(ProtoRPFilterType protoFilter)
        {
            return new HostChartFilter_2_0_0(protoFilter);
        }
    }
}
