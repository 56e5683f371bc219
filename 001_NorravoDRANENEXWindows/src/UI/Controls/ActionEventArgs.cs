using System;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Carries an action taken from a tree menu and the host, group or service it was taken on.
    /// </summary>
    public class ActionEventArgs : EventArgs
    {
        public IGeneralHost Host { get; set; }
        public IGeneralGroup Group { get; set; }
        public IGeneralACService AcService { get; set; }
        public RequestAction Action { get; set; }
    }
}
