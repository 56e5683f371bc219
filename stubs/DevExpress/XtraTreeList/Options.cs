// Stand-in for the DevExpress WinForms suite: tree list options, appearances and node selection, built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    // Options are read by the tree as it lays out and paints; setting one redraws it.
    public abstract class TreeListOptionsBase
    {
        internal TreeList Owner;
        protected void Changed() { if (Owner != null) Owner.LayoutChanged(); }
        protected void Set<T>(ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            Changed();
        }
    }

    public class TreeListOptionsView : TreeListOptionsBase
    {
        bool showColumns = true, showFocusedFrame = true, showHorzLines = true, showVertLines = true, showIndicator = true, showButtons = true;
        public bool ShowColumns { get { return showColumns; } set { Set(ref showColumns, value); } }
        public bool ShowFocusedFrame { get { return showFocusedFrame; } set { Set(ref showFocusedFrame, value); } }
        public bool ShowHorzLines { get { return showHorzLines; } set { Set(ref showHorzLines, value); } }
        public bool ShowVertLines { get { return showVertLines; } set { Set(ref showVertLines, value); } }
        public bool ShowIndicator { get { return showIndicator; } set { Set(ref showIndicator, value); } }
        public bool ShowButtons { get { return showButtons; } set { Set(ref showButtons, value); } }
    }

    public class TreeListOptionsSelection : TreeListOptionsBase
    {
        bool enableAppearanceFocusedRow = true, enableAppearanceFocusedCell = true;
        public bool EnableAppearanceFocusedRow { get { return enableAppearanceFocusedRow; } set { Set(ref enableAppearanceFocusedRow, value); } }
        public bool EnableAppearanceFocusedCell { get { return enableAppearanceFocusedCell; } set { Set(ref enableAppearanceFocusedCell, value); } }
        // One node at a time: the selection is the focused node.
        public bool MultiSelect { get { return false; } }
    }

    public class TreeListOptionsBehavior : TreeListOptionsBase
    {
        // Drag-and-drop of nodes is not offered, so AutoChangeParent is kept only.
        public bool AutoChangeParent { get; set; } = true;
        // Kept only: the tree has no in-place editors whose keys could move the row focus.
        public bool AutoMoveRowFocus { get; set; }
    }

    // The tree shows no menus of its own (column and footer menus are not offered); the flags are kept.
    public class TreeListOptionsMenu : TreeListOptionsBase
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    // Printing is not offered; the flag is kept.
    public class TreeListOptionsPrint : TreeListOptionsBase
    {
        public bool PrintTree { get; set; } = true;
    }

    // Saving layouts is not offered; the flag is kept.
    public class OptionsLayoutTreeList
    {
        public bool AddNewColumns { get; set; } = true;
    }

    // Appearances of the tree's parts: rows, the focused row and the focused cell.
    public class TreeListAppearanceCollection
    {
        readonly AppearanceObject row = new AppearanceObject();
        readonly AppearanceObject focusedRow = new AppearanceObject();
        readonly AppearanceObject focusedCell = new AppearanceObject();
        readonly AppearanceObject headerPanel = new AppearanceObject();

        public AppearanceObject Row { get { return row; } }
        public AppearanceObject FocusedRow { get { return focusedRow; } }
        public AppearanceObject FocusedCell { get { return focusedCell; } }
        public AppearanceObject HeaderPanel { get { return headerPanel; } }
    }

    // The selected nodes (with MultiSelect off, the focused node only).
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> nodes = new List<TreeListNode>();

        public int Count { get { return nodes.Count; } }
        public TreeListNode this[int index] { get { return index >= 0 && index < nodes.Count ? nodes[index] : null; } }
        public bool Contains(TreeListNode node) { return nodes.Contains(node); }

        internal bool Set(TreeListNode node)
        {
            if (node == null) return Clear();
            if (nodes.Count == 1 && nodes[0] == node) return false;
            nodes.Clear();
            nodes.Add(node);
            return true;
        }
        internal bool Remove(TreeListNode node) { return nodes.Remove(node); }
        internal bool Clear()
        {
            if (nodes.Count == 0) return false;
            nodes.Clear();
            return true;
        }

        public IEnumerator<TreeListNode> GetEnumerator() { return nodes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return nodes.GetEnumerator(); }
    }
}
