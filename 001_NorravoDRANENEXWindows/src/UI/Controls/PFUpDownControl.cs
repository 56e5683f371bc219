using System;
using DevExpress.XtraEditors;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// A wrapper class for the 3rd party control - DevExpress's SpinEdit.
    /// The wrapper class is being created so that we can easily change the
    /// 3rd party in one spot.
    /// </summary>
    public class PFUpDownControl : SpinEdit
    {
        /// <summary>
        /// default constructor.
        /// </summary>
        public PFUpDownControl()
            : base()
        {
            //!!!!!!!!!!!!!!!!!!!!-- NOTICE --!!!!!!!!!!!!!!!!!!!!!!
            // due to the way we are populating our PFUpDown control
            // it is important to get as close to the data validation
            // happening as quickly as possible so that if a user
            // provides an invalid value the actual value shown will
            // bounce back to valid as quickly as possible....
            //!!!!!!!!!!!!!!!!!!!!-- NOTICE --!!!!!!!!!!!!!!!!!!!!!!
        }

        /// <summary>
        /// Validates the editor's value whenever its text changes.
        /// </summary>
        /// <param name="e">An System.EventArgs that contains the event data.</param>
        protected override void OnTextChanged(EventArgs e)
        {
            // Validation runs before the base handler raises TextChanged, so listeners already see
            // the corrected value after an out-of-range entry.
            this.DoValidate();
            base.OnTextChanged(e);
        }
    }
}
