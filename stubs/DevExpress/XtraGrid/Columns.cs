// Stand-in for the DevExpress WinForms suite: grid columns, their options and sort info, built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public enum FilterPopupMode { Default, List, CheckedList, DateSmart }

    public class OptionsColumn
    {
        bool allowSize = true;
        DefaultBoolean allowSort = DefaultBoolean.Default;
        internal GridColumn Owner;

        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get { return allowSize; } set { allowSize = value; } }
        // Default and True let a header click sort the column; False does not.
        public DefaultBoolean AllowSort
        {
            get { return allowSort; }
            set { allowSort = value; if (value == DefaultBoolean.False && Owner != null) Owner.SortOrder = ColumnSortOrder.None; }
        }
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class OptionsColumnFilter
    {
        public FilterPopupMode FilterPopupMode { get; set; }
        public bool AllowFilter { get; set; } = true;
    }

    // One column of a grid view: where its values come from (FieldName of the row objects, or the view's
    // CustomUnboundColumnData event when UnboundType is not Bound), how it is shown and sorted.
    public class GridColumn
    {
        string fieldName = "", caption;
        bool visible;
        int visibleIndex = -1, width = 75, groupIndex = -1, sortIndex = -1;
        ColumnSortOrder sortOrder = ColumnSortOrder.None;
        UnboundColumnType unboundType = UnboundColumnType.Bound;
        ColumnSortMode sortMode = ColumnSortMode.Default;
        RepositoryItem columnEdit;
        readonly OptionsColumn optionsColumn = new OptionsColumn();
        readonly OptionsColumnFilter optionsFilter = new OptionsColumnFilter();
        readonly AppearanceObject appearanceCell = new AppearanceObject();
        readonly AppearanceObject appearanceHeader = new AppearanceObject();

        public GridColumn() { optionsColumn.Owner = this; }

        // The view the column belongs to (null until it is added to a view's Columns).
        public GridView View { get; internal set; }

        public string Name { get; set; } = "";
        public object Tag { get; set; }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? ""; OnDataChanged(); }
        }

        // The header text: Caption when set, otherwise the field name.
        public string Caption
        {
            get { return caption ?? fieldName; }
            set { caption = value; OnLayoutChanged(); }
        }

        public string GetCaption() { return Caption; }

        public UnboundColumnType UnboundType
        {
            get { return unboundType; }
            set { unboundType = value; OnDataChanged(); }
        }

        public bool IsUnbound { get { return unboundType != UnboundColumnType.Bound; } }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; OnLayoutChanged(); }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                if (View != null) View.SetColumnVisible(this, value, -1);
                else { visible = value; if (!value) visibleIndex = -1; }
            }
        }

        // Position among the visible columns; -1 hides the column, any other value shows it at that position.
        public int VisibleIndex
        {
            get { return visible ? visibleIndex : -1; }
            set
            {
                if (View != null) View.SetColumnVisible(this, value >= 0, value);
                else { visible = value >= 0; visibleIndex = value < 0 ? -1 : value; }
            }
        }

        internal void SetVisibleState(bool visible, int index) { this.visible = visible; visibleIndex = visible ? index : -1; }
        internal int DesiredVisibleIndex { get { return visibleIndex; } }

        public int Width
        {
            get { return width; }
            set
            {
                int w = Math.Max(MinWidth, value);
                if (MaxWidth > 0) w = Math.Min(w, MaxWidth);
                width = w;
                OnLayoutChanged();
            }
        }

        public int MinWidth { get; set; } = 20;

        // 0 means no limit.
        public int MaxWidth { get; set; }

        public ColumnSortMode SortMode
        {
            get { return sortMode; }
            set { sortMode = value; if (sortOrder != ColumnSortOrder.None && View != null) View.RefreshData(); }
        }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                if (sortOrder == value) return;
                if (View != null) View.SetColumnSortOrder(this, value, false);
                else { sortOrder = value; sortIndex = value == ColumnSortOrder.None ? -1 : Math.Max(sortIndex, 0); }
            }
        }

        // Position of the column in the view's SortInfo; -1 when the column is not sorted.
        public int SortIndex
        {
            get { return View != null ? View.SortInfo.IndexOf(this) : sortIndex; }
            set
            {
                if (View != null) View.SetColumnSortIndex(this, value);
                else { sortIndex = value; if (value < 0) sortOrder = ColumnSortOrder.None; else if (sortOrder == ColumnSortOrder.None) sortOrder = ColumnSortOrder.Ascending; }
            }
        }

        internal void SetSortState(ColumnSortOrder order) { sortOrder = order; }
        internal int PendingSortIndex { get { return sortIndex; } }

        // Level at which the view groups its rows by this column; -1 when the column does not group.
        public int GroupIndex
        {
            get { return groupIndex; }
            set { if (groupIndex == value) return; groupIndex = value; OnDataChanged(); }
        }

        public ColumnFilterMode FilterMode { get; set; }

        public OptionsColumn OptionsColumn { get { return optionsColumn; } }
        public OptionsColumnFilter OptionsFilter { get { return optionsFilter; } }
        public AppearanceObject AppearanceCell { get { return appearanceCell; } }
        public AppearanceObject AppearanceHeader { get { return appearanceHeader; } }

        public int AbsoluteIndex { get { return View != null ? View.Columns.IndexOf(this) : -1; } }

        void OnLayoutChanged() { if (View != null) View.LayoutChanged(); }
        void OnDataChanged() { if (View != null) View.RefreshData(); }

        public override string ToString() { return Caption; }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>, ICollection
    {
        readonly GridView view;
        readonly List<GridColumn> items = new List<GridColumn>();

        public GridColumnCollection(GridView view) { this.view = view; }

        public int Count { get { return items.Count; } }
        public GridColumn this[int index] { get { return items[index]; } }

        // The column with this field name, or null.
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

        public GridColumn ColumnByFieldName(string fieldName) { return items.Find(c => c.FieldName == fieldName); }
        public GridColumn ColumnByName(string name) { return items.Find(c => c.Name == name); }

        // Adds a new, hidden column and returns it.
        public GridColumn Add()
        {
            GridColumn c = new GridColumn();
            Add(c);
            return c;
        }

        public void Add(GridColumn column)
        {
            if (column == null || items.Contains(column)) return;
            if (column.View != null && column.View != view) column.View.Columns.Remove(column);
            items.Add(column);
            view.OnColumnAdded(column);
        }

        public GridColumn AddField(string fieldName)
        {
            GridColumn c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
            Add(c);
            return c;
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            GridColumn c = AddField(fieldName);
            c.Caption = caption;
            c.Visible = true;
            return c;
        }

        public void AddRange(GridColumn[] columns)
        {
            if (columns == null) return;
            view.BeginDataUpdate();
            try { foreach (GridColumn c in columns) Add(c); }
            finally { view.EndDataUpdate(); }
        }

        public void Remove(GridColumn column)
        {
            if (column == null || !items.Remove(column)) return;
            view.OnColumnRemoved(column);
        }

        public void Clear()
        {
            view.BeginDataUpdate();
            try { foreach (GridColumn c in items.ToArray()) Remove(c); }
            finally { view.EndDataUpdate(); }
        }

        public bool Contains(GridColumn column) { return items.Contains(column); }
        public int IndexOf(GridColumn column) { return items.IndexOf(column); }

        public IEnumerator<GridColumn> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }

        void ICollection.CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; internal set; }
    }

    // The columns the view sorts by, first key first.
    public class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>
    {
        readonly List<GridColumnSortInfo> items = new List<GridColumnSortInfo>();

        public int Count { get { return items.Count; } }
        public GridColumnSortInfo this[int index] { get { return items[index]; } }

        public int IndexOf(GridColumn column) { return items.FindIndex(s => s.Column == column); }

        internal void Set(GridColumn column, ColumnSortOrder order, int index)
        {
            int i = IndexOf(column);
            GridColumnSortInfo info = i >= 0 ? items[i] : new GridColumnSortInfo(column, order);
            info.SortOrder = order;
            if (i >= 0) items.RemoveAt(i);
            if (order == ColumnSortOrder.None) return;
            if (index < 0 || index > items.Count) index = i >= 0 && i <= items.Count ? i : items.Count;
            items.Insert(index, info);
        }

        /// <summary>
        /// Internal in this stub. The DevExpress collection has public Clear, Add and
        /// ClearAndAddRange methods, so callers of the real grid can edit SortInfo directly. Here
        /// the sort can only change through a column's SortOrder or SortIndex.
        /// </summary>
        internal void Clear() { items.Clear(); }

        public IEnumerator<GridColumnSortInfo> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }
}
