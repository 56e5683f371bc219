using System;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Carries what the user picked in a view or in the network tree: a service, group, host (with
    /// the plugin and cleaner section to show for it) or a reporting node.
    /// </summary>
    public class AdministratorEventArgs : EventArgs
    {
        public IGeneralACService AcService { get; set; }
        public IGeneralGroup Group { get; set; }
        public IGeneralHost Host { get; set; }
        public Plugin Originator { get; set; }
        public CCSection CCSection { get; set; }
        public Reporting Reporting { get; set; }
        public RPReportGroup ReportGroup { get; set; }
        public RPPredefinedReport PredefinedReport { get; set; }
    }
}
