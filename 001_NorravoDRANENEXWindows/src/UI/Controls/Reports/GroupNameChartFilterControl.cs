/*
 * Edits a filter on group names through NamesChartFilterControl, supplying only the caption and
 * the model type.
 */
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Attributes;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Edits a filter on group names (GroupNameChartFilter_2_0_0).
    /// </summary>
    [FilterName("Group Name")]
    public class GroupNameChartFilterControl : NamesChartFilterControl
    {
        /// <summary>
        /// Shown from CultureManager.Strings under TRS.ReportFilterName_GroupName; the attribute's
        /// "Group Name" is a fixed name, not display text.
        /// </summary>
        public override string Caption
        {
            get { return CultureManager.Strings[TRS.ReportFilterName_GroupName]; }
        }

        /// <summary>
        /// Wraps the filter message in a new GroupNameChartFilter_2_0_0.
        /// </summary>
        protected override IChartFilter CreateFilter(ProtoRPFilterType protoFilter)
        {
            return new GroupNameChartFilter_2_0_0(protoFilter);
        }
    }
}
