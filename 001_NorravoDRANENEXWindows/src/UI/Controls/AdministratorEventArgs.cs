using System;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Carries what the user picked in a view: a host and the cleaner section to show for it.
    /// </summary>
    public class AdministratorEventArgs : EventArgs
    {
        public IGeneralHost Host { get; set; }
        public CCSection CCSection { get; set; }
    }
}
