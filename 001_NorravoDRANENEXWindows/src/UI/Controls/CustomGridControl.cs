/*
 * Makes a grid whose default view is a CustomGridView. It registers CustomGridViewInfoRegistrator
 * alongside the built-in views, so the name "CustomGridView" can be resolved when the default view
 * is created.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    public class CustomGridControl : GridControl
    {
        protected override BaseView CreateDefaultView()
        {
            return CreateView("CustomGridView");
        }
        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);
            collection.Add(new CustomGridViewInfoRegistrator());
        }
    }
}
