using DevExpress.XtraEditors;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// A wrapper class for the 3rd part control - DevExpress's TextEdit.
    /// The wrapper class is being created so that we can easily change the
    /// 3rd party in one spot.
    /// </summary>
    public class PFTextBoxControl : TextEdit
    {
        /// <summary>
        /// default constructor.
        /// </summary>
        public PFTextBoxControl()
        {
            // use the control's own LookAndFeel with a flat style
            // instead of the default LookAndFeel.
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            // This only takes effect because the line above stops the editor from following the
            // application-wide default look and feel.
            this.LookAndFeel.SetFlatStyle();
        }
    }
}
