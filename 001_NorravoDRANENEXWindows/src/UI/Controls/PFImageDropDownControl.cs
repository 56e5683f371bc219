using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// A wrapper class for the 3rd part control - DevExpress's ImageComboBoxEdit.
    /// The wrapper class is being created so that we can easily change the
    /// 3rd party in one spot.
    /// </summary>
    public class PFImageDropDownControl : ImageComboBoxEdit
    {
        /// <summary>
        /// default constructor.
        /// </summary>
        public PFImageDropDownControl()
        {
        }
    }
}
