/*
 * Edits the general options of a grouper by cleaner rule result; ChartGrouperControl does all the
 * editing, and this class only names the grouper and builds its model.
 */
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Attributes;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Edits a grouper by cleaner rule result (CCRuleResultIdChartGrouper_2_0_0): its general options only.
    /// </summary>
    [GrouperName("Cleaner Rule")]
    public class CCRuleResultIdChartGrouperControl : ChartGrouperControl
    {
        public override string GrouperName
        {
            get { return CultureManager.Strings[TRS.ReportGrouperName_CCRuleResultId]; }
        }

        /// <summary>
        /// Called with null when Grouper is set to null, and with the message filled from the
        /// controls on each Grouper get.
        /// </summary>
        protected override IChartGrouper CreateGrouper(ProtoRPGrouperType protoGrouper)
        {
            return new CCRuleResultIdChartGrouper_2_0_0(protoGrouper);
        }
    }
}
