/*
 * Stops the list view from erasing its own background: with all painting done in double-buffered
 * WM_PAINT, the separate erase message is dropped.
 */
using System.Windows.Forms;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    public class PFListViewControl : ListView
    {
        private const int WM_ERASEBKGND = 0x14;

        public PFListViewControl()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void WndProc(ref Message m)
        {
            // WM_ERASEBKGND never reaches the base handler; all other messages do.
            if (m.Msg != WM_ERASEBKGND)
            {
                base.WndProc(ref m);
            }
        }

    }
}
