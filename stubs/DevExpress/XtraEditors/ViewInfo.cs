// Stand-in for the DevExpress WinForms suite: the view info of an editor (where it shows its content), built on Windows Forms.
using System.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    // Where an editor (or an editor drawn in a grid or tree cell) shows its content.
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item, Rectangle contentRect)
        {
            Item = item;
            ContentRect = contentRect;
        }

        internal RepositoryItem Item { get; private set; }
        public Rectangle ContentRect { get; private set; }
    }
}
