using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;


namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// A wrapper class for the 3rd part control - DevExpress's DateEdit.
    /// The wrapper class is being created so that we can easily change the
    /// 3rd party in one spot.
    /// </summary>
    public class PFDateEditControl : DateEdit
    {
        /// <summary>
        /// default constructor.
        /// </summary>
        public PFDateEditControl()
        {
        }
    }
}
