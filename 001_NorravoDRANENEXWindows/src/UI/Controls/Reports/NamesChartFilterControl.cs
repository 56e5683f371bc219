using System;
using System.Linq;
using System.Windows.Forms;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Base of the filters that list names (processors, hosts, logical disks, groups): the names
    /// are edited one per line, and travel in the filter message's general options.
    /// </summary>
    public abstract class NamesChartFilterControl : ChartSettingsControl, IChartFilterControl
    {
        private readonly TextBox txtNames;

        protected NamesChartFilterControl()
        {
            txtNames = new TextBox();
            txtNames.Multiline = true;
            txtNames.ScrollBars = ScrollBars.Vertical;
            txtNames.Size = new System.Drawing.Size(300, 120);
            AddRow(NewLabel(TRS.RP_CHARTCTRL_NamesOnePerLine));
            AddRow(txtNames);
        }

        public abstract string Caption { get; }

        /// <summary>
        /// The filter model of this editor read from the message.
        /// </summary>
        protected abstract IChartFilter CreateFilter(ProtoRPFilterType protoFilter);

        /// <summary>
        /// Blank lines and the blanks round a name are dropped; no names give a filter with none
        /// (null). Setting null shows no names.
        /// </summary>
        public IChartFilter Filter
        {
            get
            {
                string[] names = txtNames.Lines.Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
                return CreateFilter(new ProtoRPFilterType() { generalOptions = names.Length > 0 ? names : null });
            }
            set
            {
                string[] names = value != null ? value.ProtoFilter.generalOptions : null;
                txtNames.Lines = names ?? new string[0];
            }
        }
    }
}
