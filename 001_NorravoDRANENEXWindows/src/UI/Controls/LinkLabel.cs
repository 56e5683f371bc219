/*
 * Makes a DevExpress label act like a hyperlink: hovering shows a hand cursor and underlines the
 * text, leaving restores both, and Activate/Deactivate set the underline from code.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using System.Drawing;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    class LinkLabel : LabelControl
    {
        public LinkLabel()
            : base()
        {
            this.MouseEnter += new EventHandler(OnMouseEnter);
            this.MouseLeave += new EventHandler(OnMouseLeave);
        }

        private void OnMouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            // The Font(Font, FontStyle) constructor replaces the whole style, so any bold or
            // italic is dropped rather than combined.
            this.Appearance.Font = new Font(this.Appearance.Font, FontStyle.Underline);
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            // Regular clears every style, including an underline set by Activate.
            this.Appearance.Font = new Font(this.Appearance.Font, FontStyle.Regular);
        }

        public void Activate()
        {
            this.Appearance.Font = new Font(this.Appearance.Font, FontStyle.Underline);
        }

        public void Deactivate()
        {
            this.Appearance.Font = new Font(this.Appearance.Font, FontStyle.Regular);
        }
    }
}
