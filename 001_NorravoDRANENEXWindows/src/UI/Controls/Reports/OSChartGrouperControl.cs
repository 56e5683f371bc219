/*
 * Plugs the operating-system grouper into the shared grouper editor, adding no option rows of its
 * own: it supplies only a localized name and the model built from the edited message.
 */
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Attributes;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Edits a grouper by operating system (OSChartGrouper_2_0_0): its general options only.
    /// </summary>
    [GrouperName("Operating System")]
    public class OSChartGrouperControl : ChartGrouperControl
    {
        public override string GrouperName
        {
            // Looked up in the current culture's strings on each read, unlike the fixed name in
            // the GrouperName attribute.
            get { return CultureManager.Strings[TRS.ReportGrouperName_Os]; }
        }

        protected override IChartGrouper CreateGrouper(ProtoRPGrouperType protoGrouper)
        {
            // Unlike the time grouper, this class writes no extra options into the message.
            return new OSChartGrouper_2_0_0(protoGrouper);
        }
    }
}
