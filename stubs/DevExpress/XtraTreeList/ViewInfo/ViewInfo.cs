// Stand-in for the DevExpress WinForms suite: tree list layout information (rows and cells on screen), built on Windows Forms.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.ViewInfo
{
    // One cell of a row on screen.
    public class CellInfo
    {
        public CellInfo(TreeListColumn column, Rectangle bounds) { Column = column; Bounds = bounds; }
        public TreeListColumn Column { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    // One row on screen: its node, its bounds and the parts it is drawn in.
    public class RowInfo
    {
        readonly List<CellInfo> cells = new List<CellInfo>();

        public RowInfo(TreeListNode node, Rectangle bounds) { Node = node; Bounds = bounds; }

        public TreeListNode Node { get; private set; }
        public Rectangle Bounds { get; private set; }
        public Rectangle IndicatorBounds { get; internal set; }
        public Rectangle ButtonBounds { get; internal set; }
        public Rectangle IndentBounds { get; internal set; }
        public Rectangle SelectImageBounds { get; internal set; }
        public List<CellInfo> Cells { get { return cells; } }
    }

    // The rows now on screen, top to bottom.
    public class RowsInfo : IEnumerable<RowInfo>
    {
        readonly List<RowInfo> rows = new List<RowInfo>();

        public int Count { get { return rows.Count; } }
        public RowInfo this[int index] { get { return rows[index]; } }

        // The row of the node, or null when the node is not on screen.
        public RowInfo this[TreeListNode node]
        {
            get
            {
                foreach (RowInfo r in rows) if (r.Node == node) return r;
                return null;
            }
        }

        internal void Clear() { rows.Clear(); }
        internal void Add(RowInfo row) { rows.Add(row); }

        public IEnumerator<RowInfo> GetEnumerator() { return rows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return rows.GetEnumerator(); }
    }

    // Where the tree's parts are on screen; brought up to date before it is read.
    public class TreeListViewInfo
    {
        readonly TreeList treeList;
        readonly RowsInfo rowsInfo = new RowsInfo();

        public TreeListViewInfo(TreeList treeList) { this.treeList = treeList; }

        public TreeList TreeList { get { return treeList; } }
        public Rectangle ClientBounds { get; internal set; }
        public Rectangle ColumnPanelBounds { get; internal set; }
        public Rectangle RowsBounds { get; internal set; }
        public int RowHeight { get; internal set; }
        public List<CellInfo> ColumnsInfo { get; } = new List<CellInfo>();

        public RowsInfo RowsInfo { get { treeList.EnsureViewInfo(); return rowsInfo; } }
        internal RowsInfo RowsCore { get { return rowsInfo; } }
    }
}
