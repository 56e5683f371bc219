/*
 * Registers the view name "CustomGridView" with the grid, so CustomGridControl can create the view
 * by name. It also supplies the matching view, view-info and handler objects. The view is cast
 * with as, so for any other view type CreateViewInfo and CreateHandler pass null on to the
 * constructors.
 */
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Base.Handler;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    public class CustomGridViewInfoRegistrator : GridInfoRegistrator
    {
        public override string ViewName { get { return "CustomGridView"; } }
        public override BaseView CreateView(GridControl grid)
        {
            return new CustomGridView(grid);
        }
        public override BaseViewInfo CreateViewInfo(BaseView view)
        {
            return new CustomGridViewInfo(view as CustomGridView);
        }
        public override BaseViewHandler CreateHandler(BaseView view)
        {
            return new CustomGridHandler(view as CustomGridView);
        }
    }
}
