/*
 * View-info object built for each CustomGridView by the registrator; it adds nothing to the base
 * grid layout.
 */
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    public class CustomGridViewInfo : GridViewInfo
    {
        public CustomGridViewInfo(GridView gridView)
            : base(gridView)
        {
        }
    }
}
