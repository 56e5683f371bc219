using DevExpress.XtraEditors;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// A wrapper class for the 3rd party control - DevExpress's SimpleButton.
    /// The wrapper class is being created so that we can easily change the
    /// 3rd party in one spot.
    /// </summary>
    public class PFSimpleButton : SimpleButton
    {
        /// <summary>
        /// default constructor.
        /// </summary>
        public PFSimpleButton()
            : base()
        {
        }
    }
}
