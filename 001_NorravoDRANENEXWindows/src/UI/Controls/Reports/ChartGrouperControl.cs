using System.Windows.Forms;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Base of the grouper editors. Every grouper model has the same general options (all, top N
    /// or last N groups, the aggregate, show others, hide empty values), so they are edited here
    /// through the grouper's protocol form: the grouper shown is read from its ProtoGrouper, and
    /// the grouper returned is the model that CreateGrouper builds from the edited message. Each
    /// editor carries GrouperNameAttribute with a fixed name; ChartHelper pairs a grouper and a
    /// filter whose editors carry the same name (e.g. "Host") into one item.
    /// </summary>
    public abstract class ChartGrouperControl : ChartSettingsControl, IChartGrouperControl
    {
        // The list entries in order; each list's texts are given in the same order.
        private static readonly ProtoRPGeneralGrouperTypeMode[] modes =
            { ProtoRPGeneralGrouperTypeMode.all, ProtoRPGeneralGrouperTypeMode.topN, ProtoRPGeneralGrouperTypeMode.lastN };
        private static readonly ProtoRPGeneralGrouperTypeOperation[] operations =
            { ProtoRPGeneralGrouperTypeOperation.max, ProtoRPGeneralGrouperTypeOperation.min, ProtoRPGeneralGrouperTypeOperation.count,
              ProtoRPGeneralGrouperTypeOperation.sum, ProtoRPGeneralGrouperTypeOperation.avg };

        private readonly ComboBox cbMode;
        private readonly NumericUpDown nudTopLast;
        private readonly ComboBox cbAggregate;
        private readonly CheckBox chkShowOthers;
        private readonly CheckBox chkHideEmptyValues;

        protected ChartGrouperControl()
        {
            cbMode = NewComboBox(100, TRS.RP_CHARTCTRL_Mode_All, TRS.RP_CHARTCTRL_Mode_Top, TRS.RP_CHARTCTRL_Mode_Last);
            nudTopLast = NewNumber(1, 1000);
            cbAggregate = NewComboBox(120, TRS.RP_CHARTCTRL_Aggregate_Max, TRS.RP_CHARTCTRL_Aggregate_Min, TRS.RP_CHARTCTRL_Aggregate_Count,
                                      TRS.RP_CHARTCTRL_Aggregate_Sum, TRS.RP_CHARTCTRL_Aggregate_Average);
            chkShowOthers = NewCheckBox(TRS.RP_CHARTCTRL_ShowOthers);
            chkHideEmptyValues = NewCheckBox(TRS.RP_CHARTCTRL_HideEmptyValues);
            // The count and the others count only for the top and last modes.
            cbMode.SelectedIndexChanged += (sender, e) => nudTopLast.Enabled = chkShowOthers.Enabled = cbMode.SelectedIndex != 0;

            AddRow(NewLabel(TRS.RP_CHARTCTRL_Show), cbMode, nudTopLast);
            AddRow(NewLabel(TRS.RP_CHARTCTRL_Aggregate), cbAggregate);
            AddRow(chkShowOthers);
            AddRow(chkHideEmptyValues);
            // The first entries are a new grouper's mode and aggregate.
            SetNumber(nudTopLast, 10);
            nudTopLast.Enabled = chkShowOthers.Enabled = false;
        }

        public abstract string GrouperName { get; }

        /// <summary>
        /// The grouper model of this editor read from the message; null gives a new grouper.
        /// </summary>
        protected abstract IChartGrouper CreateGrouper(ProtoRPGrouperType protoGrouper);

        /// <summary>
        /// Setting null shows the options of a new grouper. Each get returns a new grouper.
        /// </summary>
        public IChartGrouper Grouper
        {
            get
            {
                ProtoRPGrouperType proto = new ProtoRPGrouperType();
                proto.generalOptions = new ProtoRPGeneralGrouperType();
                proto.generalOptions.mode = modes[cbMode.SelectedIndex];
                proto.generalOptions.topLastValue = (int)nudTopLast.Value;
                proto.generalOptions.operation = operations[cbAggregate.SelectedIndex];
                proto.generalOptions.showOthers = chkShowOthers.Checked;
                proto.generalOptions.hideEmptyValues = chkHideEmptyValues.Checked;
                WriteOptions(proto);
                return CreateGrouper(proto);
            }
            set
            {
                ProtoRPGrouperType proto = (value ?? CreateGrouper(null)).ProtoGrouper;
                ProtoRPGeneralGrouperType options = proto.generalOptions ?? new ProtoRPGeneralGrouperType();
                SelectValue(cbMode, modes, options.mode);
                // All mode sends no count; 10 is then offered for top and last.
                SetNumber(nudTopLast, options.topLastValueSpecified ? options.topLastValue : 10);
                SelectValue(cbAggregate, operations, options.operation);
                chkShowOthers.Checked = options.showOthers;
                chkHideEmptyValues.Checked = options.hideEmptyValues;
                ReadOptions(proto);
            }
        }

        /// <summary>
        /// Shows the options of the message that only this grouper has.
        /// </summary>
        protected virtual void ReadOptions(ProtoRPGrouperType proto)
        {
        }

        /// <summary>
        /// Writes the options that only this grouper has into the message.
        /// </summary>
        protected virtual void WriteOptions(ProtoRPGrouperType proto)
        {
        }
    }
}
