using System.ComponentModel;
using DevExpress.XtraBars;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// A custom BarAndDockingController so that we can easily replace
    /// the PaintStyleName on all tool bars at once
    /// </summary>
    public class PFBarAndDockingController : BarAndDockingController
    {
        /// <summary>
        /// Every toolbar bound to this controller takes its paint style from here, so changing this
        /// one string restyles all of them together.
        /// </summary>
        public PFBarAndDockingController(IContainer container) : base(container)
        {
            // Set the Luna.Blue skin
            this.PaintStyleName = "WindowsXP";
        }
    }
}
