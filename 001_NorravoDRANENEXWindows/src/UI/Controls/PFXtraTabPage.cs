using DevExpress.XtraTab;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// A wrapper class for the 3rd party control - DevExpress's XtraTabPage.
    /// The wrapper class is being created so that we can easily change the
    /// 3rd party in one spot.
    /// </summary>
    public class PFXtraTabPage : XtraTabPage
    {
        /// <summary>
        /// default constructor.
        /// </summary>
        public PFXtraTabPage()
            : base()
        {
        }
    }
}
