/*
 * Input handler that CustomGridViewInfoRegistrator attaches to each CustomGridView; key presses go
 * straight to the base grid handling.
 */
using DevExpress.XtraGrid.Views.Grid.Handler;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    public class CustomGridHandler : GridHandler
    {
        public CustomGridHandler(GridView gridView)
            : base(gridView)
        {

        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }
    }
}
