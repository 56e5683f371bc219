/*
 * Edits a host state filter as a check list of nine HostState values, labelled by
 * Helper.GetHostState; the checked states become HostStates.
 */
using System.Linq;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Attributes;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Edits a filter on host states (HostStateChartFilter_2_0_0): the states the protocol knows,
    /// each with the console's text for it.
    /// </summary>
    [FilterName("Host State")]
    public class HostStateChartFilterControl : CheckListChartFilterControl<HostState>
    {
        /// <summary>
        /// Order of the list entries; the constructor below builds the texts from this same array,
        /// so entries and texts always line up.
        /// </summary>
        private static readonly HostState[] states =
            { HostState.OnlineForThisDranenex, HostState.OnlineForAnotherDranenex, HostState.Offline, HostState.OnlineNotInstalled,
              HostState.NonWindows, HostState.LimitExceeded, HostState.MachineIDNotMet, HostState.UpdateRequired, HostState.Unknown };

        public HostStateChartFilterControl()
            : base(states, states.Select(s => Helper.GetHostState(s)).ToArray())
        {
        }

        public override string Caption
        {
            get { return CultureManager.Strings[TRS.ReportFilterName_HostState]; }
        }

        /// <summary>
        /// A filter of another type yields null, and the base then clears all boxes.
        /// </summary>
        protected override HostState[] GetValues(IChartFilter filter)
        {
            HostStateChartFilter_2_0_0 hostStateFilter = filter as HostStateChartFilter_2_0_0;
            return hostStateFilter != null ? hostStateFilter.HostStates : null;
        }

        /// <summary>
        /// Receives null when no box is checked, so HostStates is then null rather than empty;
        /// checking Offline and Unknown gives {Offline, Unknown}.
        /// </summary>
        protected override IChartFilter CreateFilter(HostState[] values)
        {
            return new HostStateChartFilter_2_0_0() { HostStates = values };
        }
    }
}
