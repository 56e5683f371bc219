// Stand-in for the DevExpress WinForms suite: tree list event arguments, delegates and hit information, built on Windows Forms.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Menu
{
    // The part of the tree a context menu is asked for.
    public enum TreeListMenuType { User, Column, Node }
}

namespace DevExpress.XtraTreeList
{
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);
    public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; private set; }
    }

    // Raised before a node expands; a handler clears CanExpand to keep it collapsed.
    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node) { CanExpand = true; }
        public bool CanExpand { get; set; }
    }

    // Raised before a node collapses; a handler clears CanCollapse to keep it expanded.
    public class BeforeCollapseEventArgs : NodeEventArgs
    {
        public BeforeCollapseEventArgs(TreeListNode node) : base(node) { CanCollapse = true; }
        public bool CanCollapse { get; set; }
    }

    // Raised before the focus moves from OldNode to Node; a handler clears CanFocus to keep it where it is.
    public class BeforeFocusNodeEventArgs : NodeEventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; CanFocus = true; }
        public TreeListNode OldNode { get; private set; }
        public bool CanFocus { get; set; }
    }

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; private set; }
    }

    // Raised for each cell as it paints. A handler that draws the cell itself sets Handled, and the default
    // drawing (background and text) is skipped.
    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, TreeListNode node, TreeListColumn column,
            object cellValue, string cellText, AppearanceObject appearance, BaseEditViewInfo editViewInfo, bool focused)
        {
            Cache = cache; Bounds = bounds; Node = node; Column = column; CellValue = cellValue;
            CellText = cellText; Appearance = appearance; EditViewInfo = editViewInfo; Focused = focused;
        }

        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string CellText { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public BaseEditViewInfo EditViewInfo { get; private set; }
        public bool Focused { get; private set; }
        public bool Handled { get; set; }
    }

    // Raised when the user right-clicks the tree; Point is in the tree's client coordinates.
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(Point point, TreeListHitInfo hitInfo)
        {
            Point = point; HitInfo = hitInfo; Allow = true;
            MenuType = hitInfo.HitInfoType == HitInfoType.Column ? TreeListMenuType.Column
                     : hitInfo.Node != null ? TreeListMenuType.Node : TreeListMenuType.User;
        }
        public Point Point { get; private set; }
        public TreeListHitInfo HitInfo { get; private set; }
        public TreeListMenuType MenuType { get; private set; }
        public bool Allow { get; set; }
    }

    public enum HitInfoType
    {
        None, Empty, Column, RowIndicator, Row, RowIndent, Button, SelectImage, Cell, VScrollBar
    }

    // What lies under a point of the tree: the part hit, and the node and column there.
    public class TreeListHitInfo
    {
        public TreeListHitInfo(Point point) { MousePoint = point; HitInfoType = HitInfoType.None; }
        public Point MousePoint { get; private set; }
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public bool InRow { get { return Node != null; } }
    }
}
