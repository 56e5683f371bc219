// Stand-in for the DevExpress WinForms suite: tree list columns and their collection, built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    // Which user actions a column allows. The tree offers no in-place editing, moving or sorting by the
    // user, so these are kept only.
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    // One column of a tree list: nodes keep a value per column, shown in the column's cell.
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class TreeListColumn : Component
    {
        readonly TreeListOptionsColumn optionsColumn = new TreeListOptionsColumn();
        string caption = "", fieldName = "";
        int width = 75, minWidth = 20, visibleIndex = -1;
        bool visible;

        public TreeListColumn() { }

        public TreeList TreeList { get; internal set; }
        public string Name { get; set; } = "";
        public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; } }
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get { return optionsColumn; } }
        public int AbsoluteIndex { get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); } }

        public int MinWidth { get { return minWidth; } set { minWidth = Math.Max(0, value); Changed(); } }
        public int Width { get { return Math.Max(width, minWidth); } set { width = Math.Max(0, value); Changed(); } }

        // A column shows when Visible is set and its VisibleIndex is not negative; setting one sets the other.
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (visible && visibleIndex < 0) visibleIndex = TreeList == null ? 0 : TreeList.Columns.NextVisibleIndex();
                if (!visible) visibleIndex = -1;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                // The value is stored as given and no other column changes, so two columns can
                // share an index (GetVisibleColumns then orders them by collection position) and
                // gaps stay, unlike DevExpress, where setting VisibleIndex moves the column to
                // that place among the visible columns and renumbers the others.
                visibleIndex = value < 0 ? -1 : value;
                visible = visibleIndex >= 0;
                Changed();
            }
        }

        void Changed() { if (TreeList != null) TreeList.LayoutChanged(); }

        public override string ToString() { return string.IsNullOrEmpty(caption) ? fieldName : caption; }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        readonly TreeList owner;
        readonly List<TreeListColumn> columns = new List<TreeListColumn>();

        public TreeListColumnCollection(TreeList owner) { this.owner = owner; }

        public int Count { get { return columns.Count; } }
        public TreeListColumn this[int index] { get { return index >= 0 && index < columns.Count ? columns[index] : null; } }

        // The column with the given field name (or, failing that, name); null if there is none.
        public TreeListColumn this[string fieldName]
        {
            get
            {
                foreach (TreeListColumn c in columns)
                    if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
                foreach (TreeListColumn c in columns)
                    if (string.Equals(c.Name, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        public TreeListColumn Add()
        {
            TreeListColumn c = new TreeListColumn();
            Add(c);
            return c;
        }

        public void Add(TreeListColumn column)
        {
            if (column == null || columns.Contains(column)) return;
            if (column.TreeList != null && column.TreeList != owner) column.TreeList.Columns.Remove(column);
            columns.Add(column);
            column.TreeList = owner;
            owner.LayoutChanged();
        }

        public void AddRange(TreeListColumn[] columns)
        {
            if (columns == null) return;
            foreach (TreeListColumn c in columns) Add(c);
        }

        public void Remove(TreeListColumn column)
        {
            if (!columns.Remove(column)) return;
            column.TreeList = null;
            owner.LayoutChanged();
        }

        public void Clear()
        {
            foreach (TreeListColumn c in columns) c.TreeList = null;
            columns.Clear();
            owner.LayoutChanged();
        }

        public int IndexOf(TreeListColumn column) { return columns.IndexOf(column); }

        // The visible columns in VisibleIndex order.
        public List<TreeListColumn> GetVisibleColumns()
        {
            List<TreeListColumn> list = columns.FindAll(c => c.Visible && c.VisibleIndex >= 0);
            list.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex)
                                                                  : columns.IndexOf(a).CompareTo(columns.IndexOf(b)));
            return list;
        }

        internal int NextVisibleIndex()
        {
            int max = -1;
            foreach (TreeListColumn c in columns) if (c.Visible && c.VisibleIndex > max) max = c.VisibleIndex;
            return max + 1;
        }

        public IEnumerator<TreeListColumn> GetEnumerator() { return columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return columns.GetEnumerator(); }
    }
}
