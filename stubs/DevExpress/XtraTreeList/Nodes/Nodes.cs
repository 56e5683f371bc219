// Stand-in for the DevExpress WinForms suite: tree list nodes and node collections, built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    // One node of a tree list: a value per column, images, child nodes and its expanded, focused and
    // selected state.
    public class TreeListNode
    {
        readonly Dictionary<TreeListColumn, object> values = new Dictionary<TreeListColumn, object>();
        readonly TreeListNodes nodes;
        int imageIndex = -1, selectImageIndex = -1;
        internal bool expanded;

        internal TreeListNode(TreeList treeList, int id)
        {
            TreeList = treeList;
            Id = id;
            nodes = new TreeListNodes(treeList, this);
        }

        // Unique within its tree for the tree's lifetime.
        public int Id { get; private set; }
        public TreeList TreeList { get; private set; }
        public object Tag { get; set; }
        public TreeListNodes Nodes { get { return nodes; } }
        public TreeListNode ParentNode { get; internal set; }
        internal TreeListNodes Owner { get; set; }

        public int Level { get { int l = 0; for (TreeListNode p = ParentNode; p != null; p = p.ParentNode) l++; return l; } }
        public bool HasChildren { get { return nodes.Count > 0; } }

        public TreeListNode RootNode
        {
            get { TreeListNode n = this; while (n.ParentNode != null) n = n.ParentNode; return n; }
        }

        public TreeListNode PrevNode { get { return Owner == null ? null : Owner[Owner.IndexOf(this) - 1]; } }
        public TreeListNode NextNode { get { return Owner == null ? null : Owner[Owner.IndexOf(this) + 1]; } }

        public bool IsDescendantOf(TreeListNode node)
        {
            for (TreeListNode p = ParentNode; p != null; p = p.ParentNode) if (p == node) return true;
            return false;
        }

        // Expanding and collapsing go through the tree, which raises BeforeExpand / BeforeCollapse.
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (Owner != null && TreeList != null) TreeList.SetNodeExpanded(this, value);
                else expanded = value;
            }
        }

        public bool Focused
        {
            get { return TreeList != null && TreeList.FocusedNode == this; }
            set { if (value && TreeList != null) TreeList.FocusedNode = this; }
        }

        // With MultiSelect off, selecting a node focuses it (raising BeforeFocusNode, FocusedNodeChanged and
        // AfterFocusNode); unselecting drops it from the selection and leaves the focus.
        public bool Selected
        {
            get { return TreeList != null && TreeList.Selection.Contains(this); }
            set { if (TreeList != null) TreeList.SetNodeSelected(this, value); }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { if (imageIndex != value) { imageIndex = value; Invalidate(); } }
        }

        public int SelectImageIndex
        {
            get { return selectImageIndex; }
            set { if (selectImageIndex != value) { selectImageIndex = value; Invalidate(); } }
        }

        // A column is given as a TreeListColumn, its absolute index or its field name.
        public object GetValue(object columnID)
        {
            TreeListColumn c = ResolveColumn(columnID);
            object v;
            return c != null && values.TryGetValue(c, out v) ? v : null;
        }

        public void SetValue(object columnID, object value)
        {
            TreeListColumn c = ResolveColumn(columnID);
            if (c == null) return;
            values[c] = value;
            Invalidate();
        }

        public object this[object columnID]
        {
            get { return GetValue(columnID); }
            set { SetValue(columnID, value); }
        }

        public string GetDisplayText(object columnID)
        {
            object v = GetValue(columnID);
            // Other values are turned to text with Convert.ToString alone, ignoring the column's
            // ColumnEdit and any display format, unlike DevExpress, which returns the text as the
            // column's editor would show it.
            return v == null || v is DBNull ? "" : Convert.ToString(v);
        }

        TreeListColumn ResolveColumn(object columnID)
        {
            TreeListColumn c = columnID as TreeListColumn;
            if (c != null || TreeList == null) return c;
            if (columnID is int) return TreeList.Columns[(int)columnID];
            string s = columnID as string;
            return s != null ? TreeList.Columns[s] : null;
        }

        void Invalidate() { if (TreeList != null && Owner != null) TreeList.InvalidateNode(this); }

        public override string ToString() { return GetDisplayText(0); }
    }

    // The child nodes of a node, or the top-level nodes of a tree.
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList, TreeListNode parentNode)
        {
            TreeList = treeList;
            ParentNode = parentNode;
        }

        public TreeList TreeList { get; private set; }
        public TreeListNode ParentNode { get; private set; }
        public int Count { get { return list.Count; } }
        public TreeListNode FirstNode { get { return this[0]; } }
        public TreeListNode LastNode { get { return this[list.Count - 1]; } }

        // Out of range gives null.
        public TreeListNode this[int index] { get { return index >= 0 && index < list.Count ? list[index] : null; } }

        // Appends a node whose column values come from nodeData (see TreeList.AppendNode).
        public TreeListNode Add(object nodeData) { return TreeList.AppendNode(nodeData, ParentNode, this); }

        public int IndexOf(TreeListNode node) { return list.IndexOf(node); }
        public bool Contains(TreeListNode node) { return list.Contains(node); }

        public void Remove(TreeListNode node)
        {
            if (node == null || node.Owner != this) return;
            TreeList.RemoveNode(node);
        }

        public void RemoveAt(int index) { Remove(this[index]); }

        public void Clear()
        {
            if (list.Count == 0) return;
            TreeList.BeginUpdate();
            try { while (list.Count > 0) Remove(list[list.Count - 1]); }
            finally { TreeList.EndUpdate(); }
        }

        public void CopyTo(TreeListNode[] array, int index) { list.CopyTo(array, index); }

        internal void InsertCore(int index, TreeListNode node)
        {
            if (index < 0 || index > list.Count) index = list.Count;
            list.Insert(index, node);
            node.Owner = this;
            node.ParentNode = ParentNode;
        }

        internal void RemoveCore(TreeListNode node)
        {
            list.Remove(node);
            node.Owner = null;
            node.ParentNode = null;
        }

        public IEnumerator<TreeListNode> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
