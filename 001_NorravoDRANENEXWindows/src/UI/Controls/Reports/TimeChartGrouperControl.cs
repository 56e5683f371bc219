using System.Windows.Forms;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Attributes;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Edits a grouper by time (TimeChartGrouper_2_0_0): its general options and the time unit the
    /// values are grouped by.
    /// </summary>
    [GrouperName("Time")]
    public class TimeChartGrouperControl : ChartGrouperControl
    {
        // The units in the order of their list entries.
        private static readonly ProtoRPTimeLevelType[] levels =
            { ProtoRPTimeLevelType.hour, ProtoRPTimeLevelType.day, ProtoRPTimeLevelType.week, ProtoRPTimeLevelType.month,
              ProtoRPTimeLevelType.quarter, ProtoRPTimeLevelType.halfYear, ProtoRPTimeLevelType.year };

        private readonly ComboBox cbGroupBy;

        public TimeChartGrouperControl()
        {
            cbGroupBy = NewComboBox(120, TimeChartFilterControl.UnitKeys);
            // A new time grouper groups by day.
            cbGroupBy.SelectedIndex = 1;
            AddRow(NewLabel(TRS.RP_PREDREPFRM_GroupBy), cbGroupBy);
        }

        public override string GrouperName
        {
            get { return CultureManager.Strings[TRS.ReportGrouperName_Time]; }
        }

        protected override IChartGrouper CreateGrouper(ProtoRPGrouperType protoGrouper)
        {
            return new TimeChartGrouper_2_0_0(protoGrouper);
        }

        protected override void ReadOptions(ProtoRPGrouperType proto)
        {
            SelectValue(cbGroupBy, levels, proto.timeOptions != null ? proto.timeOptions.groupBy : ProtoRPTimeLevelType.day);
        }

        protected override void WriteOptions(ProtoRPGrouperType proto)
        {
            proto.timeOptions = new ProtoRPTimeGrouperType();
            proto.timeOptions.groupBy = levels[cbGroupBy.SelectedIndex];
        }
    }
}
