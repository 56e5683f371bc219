using DevExpress.XtraEditors;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// A wrapper class for the 3rd party control - DevExpress's Xtra User Control.
    /// The wrapper class is being created so that we can easily change the
    /// 3rd party in one spot.
    /// </summary>
    public class PFXtraUserControl : XtraUserControl
    {
        /// <summary>
        /// default constructor.
        /// </summary>
        public PFXtraUserControl()
            : base()
        {
            //make the background transparent, so it looks the same
            //as the rest of the application behind it
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
        }
    }
}
