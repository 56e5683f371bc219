// Stand-in for the DevExpress WinForms suite: the grid view (rows from the data source, columns, sorting, grouping, focus and selection), built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    /// <summary>
    /// This stub's enum has only four menu kinds; DevExpress's GridMenuType also has others, such
    /// as Summary and Footer, so code that names those will not compile against this stub.
    /// </summary>
    public enum GridMenuType { User, Column, Row, Group }

    public class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
        public bool AutoUpdateTotalSummary { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool UseTabKey { get; set; } = true;
    }

    public class GridOptionsSelection : ColumnViewOptionsSelection
    {
        // When true the focused cell of the focused row is drawn in its own colours.
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        // When true selected rows are drawn in plain colours while the grid does not have the input focus.
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public class GridOptionsView : ColumnViewOptionsView
    {
        bool columnAutoWidth = true, showIndicator = true;
        DefaultBoolean showHorz = DefaultBoolean.Default, showVert = DefaultBoolean.Default;

        // When true the columns are stretched or shrunk to fill the grid's width.
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; Notify(); } }
        /// <summary>
        /// ShowDetailButtons, ShowGroupExpandCollapseButtons, ShowGroupPanel, ShowColumnHeaders and
        /// ShowPreviewRowLines are plain properties in this stub and do not call Notify. Setting
        /// them does not lay the view out again until something else calls LayoutChanged, whereas
        /// in DevExpress changing a view option updates the view at once.
        /// </summary>
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        // A narrow column at the left of the rows that marks the focused row.
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; Notify(); } }
        public DefaultBoolean ShowHorizontalLines { get { return showHorz; } set { showHorz = value; Notify(); } }
        public DefaultBoolean ShowVerticalLines { get { return showVert; } set { showVert = value; Notify(); } }
        public DefaultBoolean ShowPreviewRowLines { get; set; } = DefaultBoolean.Default;

        void Notify() { if (Changed != null) Changed(); }
    }

    public class ColumnHeaderCustomDrawEventArgs : CustomDrawEventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, GridColumn column, ObjectPainter painter, GridColumnInfoArgs info)
            : base(cache, info.Bounds, info.Appearance)
        {
            Column = column;
            Painter = painter;
            Info = info;
        }
        // Null for the empty header area right of the last column.
        public GridColumn Column { get; private set; }
        public ObjectPainter Painter { get; private set; }
        public GridColumnInfoArgs Info { get; private set; }
    }

    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

    // Raised when the user asks for a context menu (right click) on the view; Point is in grid client coordinates.
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(Point point, GridHitInfo hitInfo, GridMenuType menuType)
        {
            Point = point;
            HitInfo = hitInfo;
            MenuType = menuType;
            Allow = true;
        }
        public Point Point { get; private set; }
        public GridHitInfo HitInfo { get; private set; }
        public GridMenuType MenuType { get; private set; }
        public bool Allow { get; set; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    // A table of rows and columns over the grid's DataSource (an IList, IListSource such as a DataTable, or a
    // BindingSource). Row handles: data rows are numbered 0..DataRowCount-1 in the view's sorted order; group rows
    // have negative handles (-1, -2, ...); GridControl.InvalidRowHandle means no row.
    public class GridView : BaseView
    {
        readonly GridColumnCollection columns;
        readonly GridColumnSortInfoCollection sortInfo = new GridColumnSortInfoCollection();
        readonly List<GridColumn> visibleColumns = new List<GridColumn>();
        readonly GridOptionsBehavior optionsBehavior = new GridOptionsBehavior();
        readonly GridOptionsCustomization optionsCustomization = new GridOptionsCustomization();
        readonly GridOptionsFilter optionsFilter = new GridOptionsFilter();
        readonly ColumnViewOptionsFind optionsFind = new ColumnViewOptionsFind();
        readonly OptionsLayoutGrid optionsLayout = new OptionsLayoutGrid();
        readonly GridOptionsMenu optionsMenu = new GridOptionsMenu();
        readonly GridOptionsNavigation optionsNavigation = new GridOptionsNavigation();
        readonly GridOptionsSelection optionsSelection = new GridOptionsSelection();
        readonly GridOptionsView optionsView = new GridOptionsView();

        object dataSource;
        IList list;
        IBindingList bindingList;
        PropertyDescriptorCollection listProperties;
        readonly Dictionary<Type, PropertyDescriptorCollection> typeProperties = new Dictionary<Type, PropertyDescriptorCollection>();

        int[] order = new int[0];          // row handle -> list index
        int[] handleOf = new int[0];       // list index -> row handle
        readonly List<GroupRow> groups = new List<GroupRow>();   // group k has handle -(k + 1)
        readonly List<int> visibleRows = new List<int>();        // visible index -> row handle
        readonly Dictionary<int, int> visibleIndexOf = new Dictionary<int, int>();
        readonly HashSet<string> expandedGroups = new HashSet<string>();
        readonly HashSet<int> selectedRows = new HashSet<int>();     // list indices of selected data rows
        readonly HashSet<int> selectedGroups = new HashSet<int>();   // handles of selected group rows
        int focusedRowHandle = GridControl.InvalidRowHandle;
        int selectionAnchor = GridControl.InvalidRowHandle;
        int dataUpdateCount;
        bool refreshPending, inRebuild;
        internal int TopRowIndex, LeftCoord;

        sealed class GroupRow
        {
            public int Handle, Level;
            public GridColumn Column;
            public object Value;
            public string Key;
            public GroupRow Parent;
            public readonly List<int> Children = new List<int>();
            public int FirstDataHandle, DataRowCount;
            public bool Expanded;
        }

        public GridView() : this(null) { }

        public GridView(GridControl grid)
        {
            columns = new GridColumnCollection(this);
            optionsSelection.Changed = OnMultiSelectChanged;
            optionsView.Changed = LayoutChanged;
            optionsBehavior.Editable = true;
            if (grid != null) GridControl = grid;
        }

        protected internal override string ViewName { get { return "GridView"; } }

        internal override BaseInfoRegistrator CreateDefaultRegistrator() { return new GridInfoRegistrator(); }

        // Layout info of the view, made by the registrator of its kind.
        protected internal virtual GridViewInfo ViewInfo { get { return (GridViewInfo)BaseViewInfoCore; } }

        public GridColumnCollection Columns { get { return columns; } }
        public GridColumnSortInfoCollection SortInfo { get { return sortInfo; } }
        public GridColumn[] VisibleColumns { get { return visibleColumns.ToArray(); } }
        internal List<GridColumn> VisibleColumnList { get { return visibleColumns; } }

        public GridOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        public GridOptionsCustomization OptionsCustomization { get { return optionsCustomization; } }
        public GridOptionsFilter OptionsFilter { get { return optionsFilter; } }
        public ColumnViewOptionsFind OptionsFind { get { return optionsFind; } }
        public OptionsLayoutGrid OptionsLayout { get { return optionsLayout; } }
        public GridOptionsMenu OptionsMenu { get { return optionsMenu; } }
        public GridOptionsNavigation OptionsNavigation { get { return optionsNavigation; } }
        public GridOptionsSelection OptionsSelection { get { return optionsSelection; } }
        public GridOptionsView OptionsView { get { return optionsView; } }

        DrawFocusRectStyle focusRectStyle = DrawFocusRectStyle.CellFocus;
        public DrawFocusRectStyle FocusRectStyle
        {
            get { return focusRectStyle; }
            set { focusRectStyle = value; Invalidate(); }
        }

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        #region data source

        public object DataSource { get { return dataSource; } }

        internal override void SetDataSource(object value)
        {
            if (bindingList != null) bindingList.ListChanged -= OnListChanged;
            dataSource = value;
            list = ResolveList(value);
            bindingList = list as IBindingList;
            if (bindingList != null) bindingList.ListChanged += OnListChanged;
            ITypedList typed = list as ITypedList;
            listProperties = typed != null ? typed.GetItemProperties(null) : null;
            typeProperties.Clear();
            int prev = focusedRowHandle;
            dataUpdateCount++;
            try { if (list != null && columns.Count == 0) PopulateColumns(); }
            finally { dataUpdateCount--; refreshPending = false; }
            selectedRows.Clear();
            selectedGroups.Clear();
            expandedGroups.Clear();
            focusedRowHandle = GridControl.InvalidRowHandle;
            Rebuild(false);
            TopRowIndex = 0;
            LeftCoord = 0;
            if (RowCount > 0) focusedRowHandle = visibleRows[0];
            if (optionsSelection.MultiSelect && IsDataRow(focusedRowHandle)) selectedRows.Add(order[focusedRowHandle]);
            selectionAnchor = focusedRowHandle;
            if (prev != focusedRowHandle) RaiseFocusedRowChanged(prev, focusedRowHandle);
            RaiseSelectionChanged(new SelectionChangedEventArgs());
            OnDataController_DataSourceChanged(this, EventArgs.Empty);
        }

        internal override void ReleaseDataSource()
        {
            if (bindingList != null) bindingList.ListChanged -= OnListChanged;
            bindingList = null;
        }

        static IList ResolveList(object source)
        {
            if (source == null) return null;
            IListSource listSource = source as IListSource;
            if (listSource != null)
            {
                IList l = listSource.GetList();
                if (listSource.ContainsListCollection && l != null && l.Count > 0)
                {
                    // A set of lists (e.g. a DataSet): show its first list.
                    IListSource inner = l[0] as IListSource;
                    if (inner != null) return inner.GetList();
                    IList innerList = l[0] as IList;
                    if (innerList != null) return innerList;
                }
                return l;
            }
            IList direct = source as IList;
            if (direct != null) return direct;
            IEnumerable e = source as IEnumerable;
            if (e != null)
            {
                ArrayList copy = new ArrayList();
                foreach (object o in e) copy.Add(o);
                return copy;
            }
            return new ArrayList { source };
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorChanged
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
            {
                ITypedList typed = list as ITypedList;
                listProperties = typed != null ? typed.GetItemProperties(null) : null;
            }
            if (e.ListChangedType == ListChangedType.ItemChanged) Invalidate();
            else RefreshData();
        }

        // Called when the data source of the view changed; the base lays the view out anew.
        protected internal virtual void OnDataController_DataSourceChanged(object sender, EventArgs e)
        {
            LayoutChanged();
        }

        // One visible column for each field of the data source's rows.
        public void PopulateColumns()
        {
            if (list == null) return;
            PropertyDescriptorCollection props = listProperties ?? ListBindingHelper.GetListItemProperties(list);
            BeginDataUpdate();
            try
            {
                columns.Clear();
                foreach (PropertyDescriptor pd in props)
                {
                    if (typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(string) && pd.PropertyType != typeof(byte[])) continue;
                    GridColumn c = columns.AddField(pd.Name);
                    c.Caption = pd.DisplayName;
                    c.Visible = true;
                }
            }
            finally { EndDataUpdate(); }
        }

        PropertyDescriptor FindProperty(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            if (listProperties != null)
            {
                PropertyDescriptor pd = listProperties.Find(fieldName, true);
                if (pd != null) return pd;
            }
            PropertyDescriptorCollection props;
            Type t = row.GetType();
            if (row is ICustomTypeDescriptor) props = TypeDescriptor.GetProperties(row);
            else if (!typeProperties.TryGetValue(t, out props))
            {
                props = TypeDescriptor.GetProperties(t);
                typeProperties[t] = props;
            }
            return props.Find(fieldName, true);
        }

        int ListCount { get { return list != null ? list.Count : 0; } }

        object GetListRow(int listIndex)
        {
            return list != null && listIndex >= 0 && listIndex < list.Count ? list[listIndex] : null;
        }

        // The value of a column in a data-source row: the row's field, or for an unbound column the value handed
        // over by CustomUnboundColumnData.
        object GetListValue(int listIndex, GridColumn column)
        {
            object row = GetListRow(listIndex);
            if (column == null) return null;
            if (column.IsUnbound)
            {
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, listIndex, row, null, true);
                if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, e);
                return e.Value;
            }
            PropertyDescriptor pd = FindProperty(row, column.FieldName);
            return pd != null ? pd.GetValue(row) : null;
        }

        void SetListValue(int listIndex, GridColumn column, object value)
        {
            object row = GetListRow(listIndex);
            if (column == null || row == null) return;
            if (column.IsUnbound)
            {
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, listIndex, row, value, false);
                if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, e);
                return;
            }
            PropertyDescriptor pd = FindProperty(row, column.FieldName);
            if (pd == null || pd.IsReadOnly) return;
            if (value != null && !pd.PropertyType.IsInstanceOfType(value))
            {
                Type target = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                try { value = Convert.ChangeType(value, target, CultureInfo.CurrentCulture); }
                catch (Exception) { return; }
            }
            pd.SetValue(row, value);
        }

        #endregion

        #region rows: sorting, grouping, handles

        public void BeginDataUpdate() { dataUpdateCount++; }

        public void EndDataUpdate()
        {
            if (dataUpdateCount > 0) dataUpdateCount--;
            if (dataUpdateCount == 0 && refreshPending) RefreshData();
        }

        public void BeginSort() { BeginDataUpdate(); }
        public void EndSort() { EndDataUpdate(); }

        // Re-reads the rows of the data source and sorts and groups them again; focus stays on the same row
        // when the number of rows did not change, otherwise on the same position.
        public override void RefreshData()
        {
            if (dataUpdateCount > 0 || IsInitializing || inRebuild) { refreshPending = true; return; }
            refreshPending = false;
            int prevFocus = focusedRowHandle;
            int prevCount = order.Length;
            int focusedListIndex = IsDataRow(prevFocus) ? order[prevFocus] : -1;
            string focusedGroupKey = IsGroupRow(prevFocus) ? groups[-prevFocus - 1].Key : null;
            Rebuild(true);
            int n = order.Length;
            int focus = GridControl.InvalidRowHandle;
            if (focusedGroupKey != null)
            {
                GroupRow g = groups.Find(x => x.Key == focusedGroupKey);
                if (g != null) focus = g.Handle;
            }
            else if (focusedListIndex >= 0 && n == prevCount && focusedListIndex < n) focus = handleOf[focusedListIndex];
            else if (prevFocus >= 0) focus = Math.Min(prevFocus, n - 1);
            if (!IsValidRowHandle(focus) && RowCount > 0) focus = visibleRows[0];
            if (!IsValidRowHandle(focus)) focus = GridControl.InvalidRowHandle;
            focusedRowHandle = focus;
            bool selectionReset = false;
            if (n != prevCount)
            {
                selectedRows.Clear();
                selectedGroups.Clear();
                if (optionsSelection.MultiSelect && IsDataRow(focus)) selectedRows.Add(order[focus]);
                selectionAnchor = focus;
                selectionReset = true;
            }
            else selectedGroups.RemoveWhere(h => !IsGroupRow(h));
            LayoutChanged();
            if (focus != prevFocus) RaiseFocusedRowChanged(prevFocus, focus);
            if (selectionReset) RaiseSelectionChanged(new SelectionChangedEventArgs());
        }

        void Rebuild(bool keepExpanded)
        {
            inRebuild = true;
            try
            {
                int n = ListCount;
                order = new int[n];
                for (int i = 0; i < n; i++) order[i] = i;
                handleOf = (int[])order.Clone();
                if (!keepExpanded) expandedGroups.Clear();
                groups.Clear();
                selectedRows.RemoveWhere(i => i >= n);

                List<GridColumn> groupColumns = GroupedColumns();
                List<KeyValuePair<GridColumn, ColumnSortOrder>> keys = new List<KeyValuePair<GridColumn, ColumnSortOrder>>();
                foreach (GridColumn c in groupColumns)
                    keys.Add(new KeyValuePair<GridColumn, ColumnSortOrder>(c, c.SortOrder == ColumnSortOrder.Descending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending));
                foreach (GridColumnSortInfo s in sortInfo)
                    if (!groupColumns.Contains(s.Column) && columns.Contains(s.Column)) keys.Add(new KeyValuePair<GridColumn, ColumnSortOrder>(s.Column, s.SortOrder));

                Dictionary<GridColumn, object[]> values = new Dictionary<GridColumn, object[]>();
                if (keys.Count > 0 && n > 0)
                {
                    foreach (KeyValuePair<GridColumn, ColumnSortOrder> k in keys)
                    {
                        object[] v = new object[n];
                        bool byText = k.Key.SortMode == ColumnSortMode.DisplayText;
                        for (int i = 0; i < n; i++)
                        {
                            object raw = GetListValue(i, k.Key);
                            v[i] = byText ? GetDisplayText(k.Key, i, i, raw, false) : raw;
                        }
                        values[k.Key] = v;
                    }
                    if (n > 1)
                    {
                        CustomColumnSortEventArgs args = new CustomColumnSortEventArgs();
                        int[] sorted = (int[])order.Clone();
                        Array.Sort(sorted, (a, b) => CompareListRows(a, b, keys, values, args));
                        order = sorted;
                        for (int h = 0; h < n; h++) handleOf[order[h]] = h;
                    }
                }
                if (groupColumns.Count > 0 && n > 0)
                {
                    List<int> top = new List<int>();
                    BuildGroups(null, 0, 0, n, groupColumns, values, top);
                    visibleRows.Clear();
                    foreach (int h in top) AddVisible(h);
                }
                else
                {
                    visibleRows.Clear();
                    for (int h = 0; h < n; h++) visibleRows.Add(h);
                }
                visibleIndexOf.Clear();
                for (int i = 0; i < visibleRows.Count; i++) visibleIndexOf[visibleRows[i]] = i;
            }
            finally { inRebuild = false; }
        }

        List<GridColumn> GroupedColumns()
        {
            List<GridColumn> g = new List<GridColumn>();
            foreach (GridColumn c in columns) if (c.GroupIndex >= 0) g.Add(c);
            g.Sort((a, b) => a.GroupIndex.CompareTo(b.GroupIndex));
            return g;
        }

        int CompareListRows(int a, int b, List<KeyValuePair<GridColumn, ColumnSortOrder>> keys, Dictionary<GridColumn, object[]> values, CustomColumnSortEventArgs args)
        {
            if (a == b) return 0;
            foreach (KeyValuePair<GridColumn, ColumnSortOrder> k in keys)
            {
                int r = CompareValues(k.Key, k.Value, a, b, values[k.Key][a], values[k.Key][b], args);
                if (r != 0) return r;
            }
            return a.CompareTo(b);
        }

        int CompareValues(GridColumn column, ColumnSortOrder sortOrder, int a, int b, object v1, object v2, CustomColumnSortEventArgs args)
        {
            int r;
            if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                args.Column = column;
                args.Value1 = v1;
                args.Value2 = v2;
                args.ListSourceRowIndex1 = a;
                args.ListSourceRowIndex2 = b;
                args.RowObject1 = GetListRow(a);
                args.RowObject2 = GetListRow(b);
                args.SortOrder = sortOrder;
                args.Result = 0;
                args.Handled = false;
                CustomColumnSort(this, args);
                r = args.Handled ? args.Result : CompareObjects(v1, v2);
            }
            else r = CompareObjects(v1, v2);
            return sortOrder == ColumnSortOrder.Descending ? -r : r;
        }

        static int CompareObjects(object v1, object v2)
        {
            bool n1 = v1 == null || v1 is DBNull, n2 = v2 == null || v2 is DBNull;
            if (n1 || n2) return n1 == n2 ? 0 : (n1 ? -1 : 1);
            string s1 = v1 as string;
            if (s1 != null) return string.Compare(s1, v2 as string ?? v2.ToString(), StringComparison.CurrentCulture);
            if (v1.GetType() == v2.GetType() && v1 is IComparable) return ((IComparable)v1).CompareTo(v2);
            if (IsNumber(v1) && IsNumber(v2)) return Convert.ToDecimal(v1).CompareTo(Convert.ToDecimal(v2));
            return string.Compare(v1.ToString(), v2.ToString(), StringComparison.CurrentCulture);
        }

        static bool IsNumber(object v)
        {
            return v is int || v is long || v is short || v is byte || v is uint || v is ulong || v is ushort || v is sbyte
                || v is decimal || v is double || v is float;
        }

        void BuildGroups(GroupRow parent, int level, int start, int end, List<GridColumn> groupColumns, Dictionary<GridColumn, object[]> values, List<int> into)
        {
            GridColumn col = groupColumns[level];
            object[] v = values[col];
            int i = start;
            while (i < end)
            {
                int j = i + 1;
                while (j < end && CompareObjects(v[order[j]], v[order[i]]) == 0) j++;
                GroupRow g = new GroupRow
                {
                    Handle = -(groups.Count + 1),
                    Level = level,
                    Column = col,
                    Value = GetListValue(order[i], col),
                    Parent = parent,
                    FirstDataHandle = i,
                    DataRowCount = j - i
                };
                g.Key = (parent != null ? parent.Key + "\u0001" : "") + Convert.ToString(v[order[i]], CultureInfo.InvariantCulture);
                g.Expanded = expandedGroups.Contains(g.Key);
                groups.Add(g);
                into.Add(g.Handle);
                if (level + 1 < groupColumns.Count) BuildGroups(g, level + 1, i, j, groupColumns, values, g.Children);
                else for (int h = i; h < j; h++) g.Children.Add(h);
                i = j;
            }
        }

        void AddVisible(int handle)
        {
            visibleRows.Add(handle);
            if (handle >= 0) return;
            GroupRow g = groups[-handle - 1];
            if (!g.Expanded) return;
            foreach (int child in g.Children) AddVisible(child);
        }

        void RebuildVisibleRows()
        {
            if (groups.Count == 0) return;
            visibleRows.Clear();
            foreach (GroupRow g in groups) if (g.Parent == null) AddVisible(g.Handle);
            visibleIndexOf.Clear();
            for (int i = 0; i < visibleRows.Count; i++) visibleIndexOf[visibleRows[i]] = i;
            if (IsValidRowHandle(focusedRowHandle) && !IsRowVisible(focusedRowHandle))
            {
                int h = GetParentRowHandle(focusedRowHandle);
                while (IsGroupRow(h) && !IsRowVisible(h)) h = GetParentRowHandle(h);
                FocusedRowHandle = h;
            }
        }

        bool IsRowVisible(int handle) { return visibleIndexOf.ContainsKey(handle); }

        // Number of data rows (rows of the data source).
        public int DataRowCount { get { return order.Length; } }

        // Number of rows shown: group rows and the data rows of expanded groups.
        public int RowCount { get { return visibleRows.Count; } }

        public bool IsDataRow(int rowHandle) { return rowHandle >= 0 && rowHandle < order.Length; }

        public bool IsGroupRow(int rowHandle) { return rowHandle < 0 && rowHandle >= -groups.Count; }

        public bool IsValidRowHandle(int rowHandle) { return IsDataRow(rowHandle) || IsGroupRow(rowHandle); }

        // The handle of the row at this position among the rows shown.
        public int GetVisibleRowHandle(int visibleIndex)
        {
            return visibleIndex >= 0 && visibleIndex < visibleRows.Count ? visibleRows[visibleIndex] : GridControl.InvalidRowHandle;
        }

        // Position of the row among the rows shown, -1 when it is not shown (inside a collapsed group).
        public int GetVisibleIndex(int rowHandle)
        {
            int i;
            return visibleIndexOf.TryGetValue(rowHandle, out i) ? i : -1;
        }

        // The handle of the data row that holds this row of the data source.
        public int GetRowHandle(int listSourceRowIndex)
        {
            return listSourceRowIndex >= 0 && listSourceRowIndex < handleOf.Length ? handleOf[listSourceRowIndex] : GridControl.InvalidRowHandle;
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            return IsDataRow(rowHandle) ? order[rowHandle] : GridControl.InvalidRowHandle;
        }

        // The row object of a data row; for a group row, its first data row.
        public object GetRow(int rowHandle)
        {
            if (IsGroupRow(rowHandle)) rowHandle = groups[-rowHandle - 1].FirstDataHandle;
            return IsDataRow(rowHandle) ? GetListRow(order[rowHandle]) : null;
        }

        public object GetFocusedRow() { return GetRow(focusedRowHandle); }

        public int GetFocusedDataSourceRowIndex() { return GetDataSourceRowIndex(focusedRowHandle); }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null) return null;
            if (IsGroupRow(rowHandle))
            {
                GroupRow g = groups[-rowHandle - 1];
                return g.Column == column ? g.Value : null;
            }
            return IsDataRow(rowHandle) ? GetListValue(order[rowHandle], column) : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName) { return GetRowCellValue(rowHandle, columns.ColumnByFieldName(fieldName)); }

        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(focusedRowHandle, column); }

        /// <summary>
        /// In this stub the value is written without raising CellValueChanging or CellValueChanged,
        /// since the view declares neither event; DevExpress raises CellValueChanged after
        /// SetRowCellValue.
        /// </summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsDataRow(rowHandle) || column == null) return;
            SetListValue(order[rowHandle], column, value);
            if (column.SortOrder != ColumnSortOrder.None || column.GroupIndex >= 0) RefreshData();
            else RefreshRow(rowHandle);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, columns.ColumnByFieldName(fieldName), value); }

        // The text a cell shows: the value as text, or what CustomColumnDisplayText makes of it.
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null) return "";
            if (IsGroupRow(rowHandle))
            {
                GroupRow g = groups[-rowHandle - 1];
                return GetDisplayText(g.Column, rowHandle, -1, g.Value, true);
            }
            if (!IsDataRow(rowHandle)) return "";
            int li = order[rowHandle];
            return GetDisplayText(column, rowHandle, li, GetListValue(li, column), false);
        }

        string GetDisplayText(GridColumn column, int rowHandle, int listIndex, object value, bool forGroup)
        {
            string text = column.ColumnEdit != null && !(value is Image) ? column.ColumnEdit.GetDisplayText(value) : FormatValue(value);
            if (CustomColumnDisplayText != null)
            {
                CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, rowHandle, listIndex, value, text, forGroup);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText ?? "";
            }
            return text;
        }

        static string FormatValue(object value)
        {
            if (value == null || value is DBNull) return "";
            if (value is Image) return "";
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public int GetChildRowCount(int rowHandle)
        {
            return IsGroupRow(rowHandle) ? groups[-rowHandle - 1].Children.Count : 0;
        }

        public int GetChildRowHandle(int rowHandle, int childIndex)
        {
            if (!IsGroupRow(rowHandle)) return GridControl.InvalidRowHandle;
            List<int> children = groups[-rowHandle - 1].Children;
            return childIndex >= 0 && childIndex < children.Count ? children[childIndex] : GridControl.InvalidRowHandle;
        }

        public int GetParentRowHandle(int rowHandle)
        {
            if (IsGroupRow(rowHandle))
            {
                GroupRow p = groups[-rowHandle - 1].Parent;
                return p != null ? p.Handle : GridControl.InvalidRowHandle;
            }
            if (!IsDataRow(rowHandle)) return GridControl.InvalidRowHandle;
            GroupRow owner = null;
            foreach (GroupRow g in groups)
                if (rowHandle >= g.FirstDataHandle && rowHandle < g.FirstDataHandle + g.DataRowCount && (owner == null || g.Level > owner.Level)) owner = g;
            return owner != null ? owner.Handle : GridControl.InvalidRowHandle;
        }

        public int GetRowLevel(int rowHandle)
        {
            if (IsGroupRow(rowHandle)) return groups[-rowHandle - 1].Level;
            return IsDataRow(rowHandle) && groups.Count > 0 ? GroupedColumns().Count : 0;
        }

        internal int GroupLevelCount { get { return groups.Count > 0 ? GroupedColumns().Count : 0; } }

        public bool GetRowExpanded(int rowHandle) { return IsGroupRow(rowHandle) && groups[-rowHandle - 1].Expanded; }

        public void SetRowExpanded(int rowHandle, bool expanded)
        {
            if (!IsGroupRow(rowHandle)) return;
            GroupRow g = groups[-rowHandle - 1];
            if (g.Expanded == expanded) return;
            g.Expanded = expanded;
            if (expanded) expandedGroups.Add(g.Key); else expandedGroups.Remove(g.Key);
            RebuildVisibleRows();
            LayoutChanged();
        }

        public void ExpandGroupRow(int rowHandle) { SetRowExpanded(rowHandle, true); }
        public void CollapseGroupRow(int rowHandle) { SetRowExpanded(rowHandle, false); }

        public void ExpandAllGroups()
        {
            foreach (GroupRow g in groups) { g.Expanded = true; expandedGroups.Add(g.Key); }
            RebuildVisibleRows();
            LayoutChanged();
        }

        public void CollapseAllGroups()
        {
            foreach (GroupRow g in groups) g.Expanded = false;
            expandedGroups.Clear();
            RebuildVisibleRows();
            LayoutChanged();
        }

        // The text of a group row: the grouping column's caption and the group's value.
        public virtual string GetGroupRowDisplayText(int rowHandle)
        {
            if (!IsGroupRow(rowHandle)) return "";
            GroupRow g = groups[-rowHandle - 1];
            return g.Column.Caption + ": " + GetDisplayText(g.Column, rowHandle, -1, g.Value, true);
        }

        #endregion

        #region columns and sorting

        internal void OnColumnAdded(GridColumn column)
        {
            column.View = this;
            if (column.Visible)
            {
                int index = column.DesiredVisibleIndex;
                if (index < 0 || index > visibleColumns.Count) index = visibleColumns.Count;
                visibleColumns.Insert(index, column);
                RenumberVisibleColumns();
            }
            if (column.SortOrder != ColumnSortOrder.None) sortInfo.Set(column, column.SortOrder, column.PendingSortIndex);
            if (column.SortOrder != ColumnSortOrder.None || column.GroupIndex >= 0 || column.IsUnbound) RefreshData();
            else LayoutChanged();
        }

        internal void OnColumnRemoved(GridColumn column)
        {
            visibleColumns.Remove(column);
            RenumberVisibleColumns();
            bool sorted = sortInfo.IndexOf(column) >= 0 || column.GroupIndex >= 0;
            sortInfo.Set(column, ColumnSortOrder.None, -1);
            column.View = null;
            if (sorted) RefreshData(); else LayoutChanged();
        }

        internal void SetColumnVisible(GridColumn column, bool visible, int index)
        {
            visibleColumns.Remove(column);
            if (visible)
            {
                if (index < 0 || index > visibleColumns.Count) index = visibleColumns.Count;
                visibleColumns.Insert(index, column);
            }
            else column.SetVisibleState(false, -1);
            RenumberVisibleColumns();
            LayoutChanged();
        }

        void RenumberVisibleColumns()
        {
            for (int i = 0; i < visibleColumns.Count; i++) visibleColumns[i].SetVisibleState(true, i);
        }

        internal void SetColumnSortOrder(GridColumn column, ColumnSortOrder value, bool clearOthers)
        {
            if (clearOthers)
            {
                foreach (GridColumnSortInfo s in new List<GridColumnSortInfo>(sortInfo))
                    if (s.Column != column) s.Column.SetSortState(ColumnSortOrder.None);
                List<GridColumnSortInfo> keep = new List<GridColumnSortInfo>(sortInfo);
                foreach (GridColumnSortInfo s in keep) if (s.Column != column) sortInfo.Set(s.Column, ColumnSortOrder.None, -1);
            }
            column.SetSortState(value);
            sortInfo.Set(column, value, -1);
            RefreshData();
        }

        internal void SetColumnSortIndex(GridColumn column, int index)
        {
            ColumnSortOrder o = index < 0 ? ColumnSortOrder.None : (column.SortOrder == ColumnSortOrder.None ? ColumnSortOrder.Ascending : column.SortOrder);
            column.SetSortState(o);
            sortInfo.Set(column, o, index);
            RefreshData();
        }

        public void ClearSorting()
        {
            foreach (GridColumnSortInfo s in sortInfo) s.Column.SetSortState(ColumnSortOrder.None);
            sortInfo.Clear();
            RefreshData();
        }

        // Whether a header click may sort this column.
        internal bool CanSortColumn(GridColumn column)
        {
            return column != null && optionsCustomization.AllowSort && column.OptionsColumn.AllowSort != DefaultBoolean.False;
        }

        #endregion

        #region focus and selection

        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set { SetFocusedRow(value, true); }
        }

        // Moves the focus to a row; with selectOnly the selection becomes that row alone (MultiSelect).
        internal void SetFocusedRow(int rowHandle, bool selectOnly)
        {
            if (!IsValidRowHandle(rowHandle)) rowHandle = GridControl.InvalidRowHandle;
            int prev = focusedRowHandle;
            if (rowHandle != prev)
            {
                focusedRowHandle = rowHandle;
                MakeRowVisible(rowHandle);
            }
            if (selectOnly && optionsSelection.MultiSelect)
            {
                selectionAnchor = rowHandle;
                SelectOnly(rowHandle);
            }
            if (rowHandle != prev)
            {
                Invalidate();
                RaiseFocusedRowChanged(prev, rowHandle);
                if (!optionsSelection.MultiSelect) RaiseSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Refresh, rowHandle));
            }
        }

        internal int SelectionAnchor { get { return selectionAnchor; } set { selectionAnchor = value; } }

        void SelectOnly(int rowHandle)
        {
            bool same = (IsDataRow(rowHandle) && selectedRows.Count == 1 && selectedGroups.Count == 0 && selectedRows.Contains(order[rowHandle]))
                || (IsGroupRow(rowHandle) && selectedGroups.Count == 1 && selectedRows.Count == 0 && selectedGroups.Contains(rowHandle))
                || (!IsValidRowHandle(rowHandle) && selectedRows.Count == 0 && selectedGroups.Count == 0);
            if (same) return;
            selectedRows.Clear();
            selectedGroups.Clear();
            if (IsDataRow(rowHandle)) selectedRows.Add(order[rowHandle]);
            else if (IsGroupRow(rowHandle)) selectedGroups.Add(rowHandle);
            Invalidate();
            RaiseSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Refresh, rowHandle));
        }

        void OnMultiSelectChanged()
        {
            selectedRows.Clear();
            selectedGroups.Clear();
            if (optionsSelection.MultiSelect && IsDataRow(focusedRowHandle)) selectedRows.Add(order[focusedRowHandle]);
            Invalidate();
        }

        public bool IsRowSelected(int rowHandle)
        {
            if (!optionsSelection.MultiSelect) return rowHandle == focusedRowHandle && IsValidRowHandle(rowHandle);
            if (IsDataRow(rowHandle)) return selectedRows.Contains(order[rowHandle]);
            return IsGroupRow(rowHandle) && selectedGroups.Contains(rowHandle);
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        // Handles of the selected rows in the order they are shown; without MultiSelect, the focused row.
        public int[] GetSelectedRows()
        {
            if (!optionsSelection.MultiSelect)
                return IsValidRowHandle(focusedRowHandle) ? new[] { focusedRowHandle } : new int[0];
            List<int> handles = new List<int>();
            foreach (int li in selectedRows) if (li < handleOf.Length) handles.Add(handleOf[li]);
            handles.AddRange(selectedGroups);
            handles.Sort((a, b) =>
            {
                int va = GetVisibleIndex(a), vb = GetVisibleIndex(b);
                if (va < 0) va = int.MaxValue;
                if (vb < 0) vb = int.MaxValue;
                return va != vb ? va.CompareTo(vb) : a.CompareTo(b);
            });
            return handles.ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return;
            if (!optionsSelection.MultiSelect) { FocusedRowHandle = rowHandle; return; }
            bool added = IsDataRow(rowHandle) ? selectedRows.Add(order[rowHandle]) : selectedGroups.Add(rowHandle);
            if (!added) return;
            RefreshRow(rowHandle);
            RaiseSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Add, rowHandle));
        }

        public void UnselectRow(int rowHandle)
        {
            if (!optionsSelection.MultiSelect || !IsValidRowHandle(rowHandle)) return;
            bool removed = IsDataRow(rowHandle) ? selectedRows.Remove(order[rowHandle]) : selectedGroups.Remove(rowHandle);
            if (!removed) return;
            RefreshRow(rowHandle);
            RaiseSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Remove, rowHandle));
        }

        public void InvertRowSelection(int rowHandle)
        {
            if (IsRowSelected(rowHandle)) UnselectRow(rowHandle); else SelectRow(rowHandle);
        }

        // Selects the rows shown between the two rows, both included.
        public void SelectRange(int startRowHandle, int endRowHandle)
        {
            if (!optionsSelection.MultiSelect) return;
            int a = GetVisibleIndex(startRowHandle), b = GetVisibleIndex(endRowHandle);
            if (a < 0 || b < 0) return;
            if (a > b) { int t = a; a = b; b = t; }
            bool changed = false;
            for (int i = a; i <= b; i++)
            {
                int h = visibleRows[i];
                changed |= IsDataRow(h) ? selectedRows.Add(order[h]) : selectedGroups.Add(h);
            }
            if (!changed) return;
            Invalidate();
            RaiseSelectionChanged(new SelectionChangedEventArgs());
        }

        public void ClearSelection()
        {
            if (selectedRows.Count == 0 && selectedGroups.Count == 0) return;
            selectedRows.Clear();
            selectedGroups.Clear();
            Invalidate();
            RaiseSelectionChanged(new SelectionChangedEventArgs());
        }

        public void SelectAll()
        {
            if (!optionsSelection.MultiSelect) return;
            for (int i = 0; i < order.Length; i++) selectedRows.Add(i);
            foreach (GroupRow g in groups) selectedGroups.Add(g.Handle);
            Invalidate();
            RaiseSelectionChanged(new SelectionChangedEventArgs());
        }

        void RaiseFocusedRowChanged(int prev, int focused)
        {
            if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, focused));
        }

        void RaiseSelectionChanged(SelectionChangedEventArgs e)
        {
            if (SelectionChanged != null) SelectionChanged(this, e);
        }

        public void MoveFirst() { if (RowCount > 0) FocusedRowHandle = visibleRows[0]; }
        public void MoveLast() { if (RowCount > 0) FocusedRowHandle = visibleRows[RowCount - 1]; }
        public void MoveNext() { MoveBy(1, false); }
        public void MovePrev() { MoveBy(-1, false); }

        // Moves the focus by a number of shown rows; with extend the selection grows from the anchor row.
        internal void MoveBy(int delta, bool extend)
        {
            if (RowCount == 0) return;
            int vi = GetVisibleIndex(focusedRowHandle);
            int target = vi < 0 ? 0 : Math.Max(0, Math.Min(RowCount - 1, vi + delta));
            MoveTo(visibleRows[target], extend);
        }

        internal void MoveTo(int rowHandle, bool extend)
        {
            if (extend && optionsSelection.MultiSelect)
            {
                int anchor = IsValidRowHandle(selectionAnchor) ? selectionAnchor : focusedRowHandle;
                SetFocusedRow(rowHandle, false);
                selectionAnchor = anchor;
                selectedRows.Clear();
                selectedGroups.Clear();
                SelectRange(anchor, rowHandle);
                Invalidate();
            }
            else SetFocusedRow(rowHandle, true);
        }

        // Scrolls so that the row is shown.
        public void MakeRowVisible(int rowHandle)
        {
            int vi = GetVisibleIndex(rowHandle);
            if (vi < 0) return;
            int page = ViewInfo.RowsPerPage;
            if (page <= 0) return;
            if (vi < TopRowIndex) TopRowIndex = vi;
            else if (vi >= TopRowIndex + page) TopRowIndex = vi - page + 1;
            else return;
            LayoutChanged();
        }

        public int TopRowVisibleIndex
        {
            get { return TopRowIndex; }
            set { TopRowIndex = Math.Max(0, value); LayoutChanged(); }
        }

        #endregion

        #region layout, painting, events

        public override void LayoutChanged()
        {
            if (IsInitializing || GridControl == null || !IsMainView) return;
            ViewInfo.Calc();
            Invalidate();
        }

        internal override void OnScroll()
        {
            GridControl g = GridControl;
            if (g == null || ViewInfo.UpdatingScrollBars) return;
            TopRowIndex = g.VScroll.Visible ? g.VScroll.Value : 0;
            LeftCoord = g.HScroll.Visible ? g.HScroll.Value : 0;
            LayoutChanged();
        }

        internal override void OnMainViewChanged(bool isMain)
        {
            if (!isMain) return;
            LayoutChanged();
        }

        protected override void OnEndInit()
        {
            if (refreshPending) RefreshData();
            else LayoutChanged();
        }

        public void RefreshRow(int rowHandle)
        {
            if (GridControl == null || !IsMainView) return;
            GridRowInfo ri = ViewInfo.GetRowInfo(rowHandle);
            if (ri != null) GridControl.Invalidate(ri.Bounds);
        }

        // Repaints the rows; with updateData the rows are first re-read from the data source (RefreshData).
        public void RefreshRows(bool updateData, bool keepFocus)
        {
            if (updateData)
            {
                int focus = focusedRowHandle;
                RefreshData();
                if (keepFocus && IsValidRowHandle(focus)) FocusedRowHandle = focus;
            }
            else Invalidate();
        }

        public GridHitInfo CalcHitInfo(Point pt) { return ViewInfo.CalcHitInfo(pt); }
        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

        internal override void Draw(GraphicsCache cache, Rectangle clip) { new GridPainter(this).Draw(cache, clip); }

        internal bool RaiseCustomDrawCell(RowCellCustomDrawEventArgs e)
        {
            if (CustomDrawCell != null) CustomDrawCell(this, e);
            return e.Handled;
        }

        internal bool RaiseCustomDrawColumnHeader(ColumnHeaderCustomDrawEventArgs e)
        {
            if (CustomDrawColumnHeader != null) CustomDrawColumnHeader(this, e);
            return e.Handled;
        }

        internal bool RaiseCustomDrawGroupRow(RowObjectCustomDrawEventArgs e)
        {
            if (CustomDrawGroupRow != null) CustomDrawGroupRow(this, e);
            return e.Handled;
        }

        internal void RaisePopupMenuShowing(PopupMenuShowingEventArgs e)
        {
            if (PopupMenuShowing != null) PopupMenuShowing(this, e);
        }

        // Draws a check box centred in bounds; Indeterminate draws the mixed state, disabled draws it greyed.
        protected virtual void DrawCheckBox(Graphics g, Rectangle bounds, CheckState state, bool disabled)
        {
            GridPainter.DrawCheck(g, bounds, state, disabled);
        }

        #endregion
    }
}
