// Stand-in for the DevExpress WinForms suite: a property grid control (over the WinForms PropertyGrid), its rows and view infos, built on Windows Forms.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.ViewInfo;

namespace DevExpress.Utils.Serializing
{
    // Marks a property that a saved layout keeps.
    [AttributeUsage(AttributeTargets.Property)]
    public class XtraSerializablePropertyAttribute : Attribute { }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(string fieldName, object value) { FieldName = fieldName; Value = value; }
        public string FieldName { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraVerticalGrid
{
    public enum LayoutViewStyle { Bands, SingleRecordView, MultiRecordView }

    // Base of the vertical grids: rows of a record shown top to bottom; the view info for the layout style
    // is made by CreateViewInfo and remade by LayoutChanged.
    public class VGridControlBase : Control
    {
        LayoutViewStyle layoutStyle = LayoutViewStyle.Bands;
        BaseViewInfo viewInfo;
        readonly Collection<BaseRow> rows = new Collection<BaseRow>();

        public Collection<BaseRow> Rows { get { return rows; } }

        public LayoutViewStyle LayoutStyle
        {
            get { return layoutStyle; }
            set { if (layoutStyle != value) { layoutStyle = value; LayoutChanged(); } }
        }

        public virtual int RowHeaderMinWidth { get { return 10; } }
        public virtual int RecordMinWidth { get { return 10; } }

        public BaseViewInfo ViewInfo
        {
            get { if (viewInfo == null) viewInfo = CreateViewInfo(false); return viewInfo; }
        }

        protected virtual BaseViewInfo CreateViewInfo(bool isPrinting)
        {
            switch (layoutStyle)
            {
                case LayoutViewStyle.SingleRecordView: return new SingleRecordViewInfo(this, isPrinting);
                case LayoutViewStyle.MultiRecordView: return new MultiRecordViewInfo(this, isPrinting);
                default: return new BandsViewInfo(this, isPrinting);
            }
        }

        public virtual BaseRow CreateEditorRow() { return new EditorRow(); }

        // Remakes the view info and lays the control out again.
        public virtual void LayoutChanged()
        {
            viewInfo = CreateViewInfo(false);
            OnLayoutChanged();
            PerformLayout();
            Invalidate(true);
        }

        protected virtual void OnLayoutChanged() { }
    }

    // Shows the properties of SelectedObject in a WinForms PropertyGrid.
    public class PropertyGridControl : VGridControlBase
    {
        readonly PropertyGrid grid = new PropertyGrid();

        public PropertyGridControl()
        {
            grid.Dock = DockStyle.Fill;
            grid.ToolbarVisible = false;
            grid.HelpVisible = false;
            grid.PropertyValueChanged += (s, e) =>
            {
                if (CellValueChanged != null)
                    CellValueChanged(this, new CellValueChangedEventArgs(e.ChangedItem.PropertyDescriptor != null ? e.ChangedItem.PropertyDescriptor.Name : e.ChangedItem.Label, e.ChangedItem.Value));
            };
            Controls.Add(grid);
        }

        public event CellValueChangedEventHandler CellValueChanged;

        public object SelectedObject { get { return grid.SelectedObject; } set { grid.SelectedObject = value; } }

        public void RetrieveFields() { grid.Refresh(); }

        protected override void OnLayoutChanged()
        {
            int indent = ViewInfo != null ? ViewInfo.RowIndentWidth : 0;
            grid.MinimumSize = new Size(RowHeaderMinWidth + RecordMinWidth + indent, 0);
            grid.Refresh();
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    // A row of a vertical grid; its header info is made by CreateHeaderInfo.
    public class BaseRow
    {
        BaseRowHeaderInfo headerInfo;

        public BaseRow() : this("") { }
        public BaseRow(string fieldName) { FieldName = fieldName; Caption = fieldName; Visible = true; }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public bool Expanded { get; set; }
        public Collection<BaseRow> ChildRows { get; } = new Collection<BaseRow>();

        public BaseRowHeaderInfo HeaderInfo
        {
            get { if (headerInfo == null) headerInfo = CreateHeaderInfo(); return headerInfo; }
        }

        protected virtual BaseRowHeaderInfo CreateHeaderInfo() { return new BaseRowHeaderInfo(this); }
    }

    public class EditorRow : BaseRow
    {
        public EditorRow() { }
        public EditorRow(string fieldName) : base(fieldName) { }

        protected override BaseRowHeaderInfo CreateHeaderInfo() { return new EditorRowHeaderInfo(this); }
    }
}

namespace DevExpress.XtraVerticalGrid.ViewInfo
{
    // Sizes the view draws with.
    public class ViewRects
    {
        public Size treeButSize = new Size(9, 9);
    }

    public class BaseViewInfo
    {
        readonly ViewRects rc = new ViewRects();

        public BaseViewInfo(VGridControlBase grid, bool isPrinting) { Grid = grid; IsPrinting = isPrinting; }

        public VGridControlBase Grid { get; private set; }
        public bool IsPrinting { get; private set; }
        public ViewRects RC { get { return rc; } }

        // Width of one level of row indent: the expand button and a margin on each side.
        public virtual int RowIndentWidth { get { return rc.treeButSize.Width + 6; } }
    }

    public class SingleRecordViewInfo : BaseViewInfo
    {
        public SingleRecordViewInfo(VGridControlBase grid, bool isPrinting) : base(grid, isPrinting) { }
    }

    public class MultiRecordViewInfo : BaseViewInfo
    {
        public MultiRecordViewInfo(VGridControlBase grid, bool isPrinting) : base(grid, isPrinting) { }
    }

    public class BandsViewInfo : BaseViewInfo
    {
        public BandsViewInfo(VGridControlBase grid, bool isPrinting) : base(grid, isPrinting) { }
    }

    // Where the parts of a row header go: the indent for its level, then the expand button.
    public class BaseRowHeaderInfo
    {
        public BaseRowHeaderInfo(BaseRow row) { Row = row; }

        public BaseRow Row { get; private set; }
        public Rectangle Bounds { get; private set; }
        public Rectangle IndentBounds { get; protected set; }
        public Rectangle ExpandButtonRect { get; set; }

        public void CalcViewInfo(BaseViewInfo vi, Rectangle bounds, int level)
        {
            Bounds = bounds;
            IndentBounds = new Rectangle(bounds.X, bounds.Y, vi.RowIndentWidth * level, bounds.Height);
            CalcExpandButtonRect(vi);
        }

        // Centres the expand button in the indent slot after IndentBounds; rows without children have none.
        protected virtual void CalcExpandButtonRect(BaseViewInfo vi)
        {
            if (Row.ChildRows.Count == 0) { ExpandButtonRect = Rectangle.Empty; return; }
            Size b = vi.RC.treeButSize;
            int slot = vi.RowIndentWidth;
            ExpandButtonRect = new Rectangle(IndentBounds.Right + (slot - b.Width) / 2, IndentBounds.Top + (IndentBounds.Height - b.Height) / 2, b.Width, b.Height);
        }
    }

    public class EditorRowHeaderInfo : BaseRowHeaderInfo
    {
        public EditorRowHeaderInfo(BaseRow row) : base(row) { }
    }
}
