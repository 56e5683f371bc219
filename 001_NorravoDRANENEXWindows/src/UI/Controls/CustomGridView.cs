/*
 * Turns a DevExpress grid view into a read-only, multi-select list with an optional checkbox
 * column for marking single rows, group rows or all rows at once. Check state is kept in two
 * parallel lists, checkedList (row objects) and checkedRowHandles (their handles); in item-check
 * mode it is also mirrored onto each row's ICheckableItem.IsChecked. No check UI appears until
 * DisplayCheckColumn runs: it adds the unbound column and wires the click, key, paint and
 * unbound-data handlers, which route user actions into CheckSelectRow, CheckSelectGroup,
 * CheckSelectAll and ClearCheckSelection. Each change made through CheckSelectRow raises
 * RowCheckStateChanged and then ColumnCheckStateChanged. The view listens to its own row event so
 * that, when GroupCheck is set, one change spreads to all highlighted rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    public partial class CustomGridView : GridView
    {
        /// <summary>
        /// Checkbox editor used by the check column; AllowGrayed lets it hold an Indeterminate
        /// state as well as checked and unchecked.
        /// </summary>
        private RepositoryItemCheckEdit edit;
        /// <summary>
        /// Checked row objects, in the order they were checked. GetCheckSelectedRow indexes into
        /// this list and CheckSelectedCount is its size. GetRowCheckSelection tests membership with
        /// IndexOf, so a row's state follows its object rather than its handle.
        /// </summary>
        protected ArrayList checkedList;
        /// <summary>
        /// Holds the handle of each entry in checkedList at the same index. RefreshColumnCheck
        /// removes from both lists by index, so every add or remove must touch both lists together.
        /// </summary>
        protected List<int> checkedRowHandles;
        private const int CheckboxIndent = 4;
        /// <summary>
        /// Null while the check column is hidden. DisplayCheckColumn creates it once and sets it
        /// back to null on removal, and the click, draw and mouse handlers compare against it.
        /// </summary>
        protected GridColumn checkColumn;
        /// <summary>
        /// Set to false by the two-argument DisplayCheckColumn and to true by the overload taking
        /// fieldName. When true, check state is also written to ICheckableItem.IsChecked, and the
        /// lists are rebuilt from the items.
        /// </summary>
        private bool useItemCheckState;
        /// <summary>
        /// Re-entry guard for CustomGridView_RowCheckStateChanged: while CheckHighlighted is
        /// spreading one change, the row events it causes are ignored.
        /// </summary>
        private bool isGroupCheck;
        public CustomGridView()
            : this(null)
        {
        }
        /// <summary>
        /// Whether the column header draws and toggles an all-rows checkbox; it is replaced
        /// whenever a DisplayCheckColumn call creates the column.
        /// </summary>
        private bool showHeaderCheckbox = true;
        /// <summary>
        /// Sets the view up as a fixed, read-only list. Rows cannot be added, deleted or edited,
        /// and column moving, user filtering, grouping, menus, the find panel and layout storage
        /// are turned off. Several rows can be highlighted at once, which gives CheckHighlighted a
        /// set to act on.
        /// </summary>
        public CustomGridView(GridControl grid)
            : base(grid)
        {
            checkedList = new ArrayList();
            checkedRowHandles = new List<int>();
            edit = new RepositoryItemCheckEdit();
            edit.AllowGrayed = true;
            FocusRectStyle = DrawFocusRectStyle.None;
            (OptionsBehavior as ColumnViewOptionsBehavior).AllowAddRows = DefaultBoolean.False;
            (OptionsBehavior as ColumnViewOptionsBehavior).AllowDeleteRows = DefaultBoolean.False;
            OptionsBehavior.AutoUpdateTotalSummary = false;
            (OptionsBehavior as ColumnViewOptionsBehavior).Editable = false;
            (OptionsBehavior as ColumnViewOptionsBehavior).FocusLeaveOnTab = true;
            OptionsCustomization.AllowColumnMoving = false;
            OptionsCustomization.AllowFilter = false;
            OptionsCustomization.AllowGroup = false;
            OptionsCustomization.AllowQuickHideColumns = false;
            OptionsFilter.AllowColumnMRUFilterList = false;
            OptionsFilter.AllowFilterEditor = false;
            OptionsFilter.AllowMRUFilterList = false;
            OptionsFind.AllowFindPanel = false;
            OptionsLayout.Columns.AddNewColumns = false;
            OptionsLayout.Columns.RemoveOldColumns = false;
            OptionsLayout.Columns.StoreLayout = false;
            OptionsLayout.StoreDataSettings = false;
            OptionsLayout.StoreVisualOptions = false;
            OptionsMenu.EnableColumnMenu = false;
            OptionsMenu.EnableFooterMenu = false;
            OptionsMenu.EnableGroupPanelMenu = false;
            OptionsMenu.ShowAutoFilterRowItem = false;
            OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            OptionsMenu.ShowGroupSortSummaryItems = false;
            OptionsSelection.EnableAppearanceFocusedCell = false;
            OptionsSelection.EnableAppearanceHideSelection = false;
            (OptionsSelection as ColumnViewOptionsSelection).MultiSelect = true;
            OptionsSelection.UseIndicatorForSelection = false;
            OptionsView.ColumnAutoWidth = false;
            OptionsView.ShowDetailButtons = false;
            (OptionsView as ColumnViewOptionsView).ShowFilterPanelMode = ShowFilterPanelMode.Never;
            OptionsView.ShowGroupExpandCollapseButtons = false;
            OptionsView.ShowGroupPanel = false;
            OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            OptionsView.ShowIndicator = false;
            OptionsView.ShowPreviewRowLines = DefaultBoolean.False;
            OptionsView.ShowVerticalLines = DefaultBoolean.False;
            OptionsNavigation.UseTabKey = false;
            // The view handles its own row event so that, with GroupCheck on, one row's change is
            // copied to every highlighted row.
            RowCheckStateChanged += new EventHandler<RowCheckStateChangedEventArgs>(CustomGridView_RowCheckStateChanged);
            // Lets a click on a check cell leave an existing multi-row highlight intact.
            base.MouseDown += new MouseEventHandler(CustomGridView_MouseDown);
        }
        /// <summary>
        /// Must match the name that CustomGridControl.CreateDefaultView asks for and that
        /// CustomGridViewInfoRegistrator.ViewName registers.
        /// </summary>
        protected override string ViewName { get { return "CustomGridView"; } }
        public int GetRowHeight(int rowHandle)
        {
            // The row info is looked up by handle among the visible rows; rows that have no
            // info fall back to a fixed height of 17.
            GridRowInfo rowInfo = base.ViewInfo.RowsInfo.FindRow(rowHandle);
            if (rowInfo != null)
            {
                return rowInfo.Bounds.Height;
            }
            return 17;
        }
        public GridViewInfo GetGridViewInfo()
        {
            return base.ViewInfo;
        }
        /// <summary>
        /// Unselects each currently highlighted row, then highlights only rowHandle, so the
        /// selection ends up holding that one row.
        /// </summary>
        public void UnselectAllAndSelect(int rowHandle)
        {
            foreach (int i in GetSelectedRows())
            {
                UnselectRow(i);
            }
            SelectRow(rowHandle);
        }
        /// <summary>
        /// Raised after CheckSelectRow, CheckSelectAll, ClearCheckSelection and an item-check
        /// rebuild. Column is always 0, the only index GetColumnCheckSelectionState accepts.
        /// </summary>
        public event EventHandler<ColumnCheckStateChangedEventArgs> ColumnCheckStateChanged;
        /// <summary>
        /// Raised by the private CheckSelectRow for each row whose state actually changes, after
        /// both lists are updated; CheckSelectAll and ClearCheckSelection do not raise it.
        /// </summary>
        public event EventHandler<RowCheckStateChangedEventArgs> RowCheckStateChanged;
        /// <summary>
        /// Represents a flag indicating whether checking or unchecking a row
        /// applies the same check state to all highlighted rows.
        /// </summary>
        public bool GroupCheck { get; set; }
        /// <summary>
        /// A new data source changes which objects sit behind each handle. In item-check mode the
        /// lists are rebuilt from the items; in list mode they are left as they are.
        /// </summary>
        protected override void OnDataController_DataSourceChanged(object sender, EventArgs e)
        {
            base.OnDataController_DataSourceChanged(sender, e);
            RefreshColumnHeaderCheck();
        }
        /// <summary>
        /// Item-check mode only. Walks data row handles 0 to DataRowCount - 1, so every data row
        /// must be an ICheckableItem; otherwise the cast yields null and reading IsChecked throws.
        /// </summary>
        private void RefreshColumnHeaderCheck()
        {
            if (useItemCheckState)
            {
                checkedList.Clear();
                checkedRowHandles.Clear();
                for (int i = 0; i < DataRowCount; i++)
                {
                    if ((GetRow(i) as ICheckableItem).IsChecked)
                    {
                        checkedList.Add(GetRow(i));
                        checkedRowHandles.Add(i);
                    }
                }
                // The header checkbox depends on CheckSelectedCount, so listeners and the repaint
                // come after the rebuild.
                FireColumnCheckStateChangedEvent();
                Invalidate();
            }
        }
        /// <summary>
        /// Display or hide the check box column.
        /// </summary>
        /// <param name="show">True to display the check box column, false otherwise.</param>
        public void DisplayCheckColumn(bool show, bool showHeaderCheckbox)
        {
            // Showing the column while it already exists does nothing, so neither
            // showHeaderCheckbox nor the mode changes; to switch modes, hide the column first.
            // Each handler is added once per created column and removed with it. Removing with -=
            // and a new delegate works because delegates to the same method on the same object
            // compare equal.
            if (show)
            {
                if (checkColumn == null)
                {
                    checkColumn = Columns.Add();
                    checkColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
                    checkColumn.Visible = true;
                    checkColumn.VisibleIndex = 0;
                    checkColumn.FieldName = "CheckMarkSelection";
                    checkColumn.Name = "colCheckMarkSelection";
                    checkColumn.Caption = "Mark";
                    checkColumn.OptionsColumn.ShowCaption = false;
                    // Editing is off in this mode, so clicks on check cells are handled by
                    // View_Click rather than by the editor.
                    checkColumn.OptionsColumn.AllowEdit = false;
                    checkColumn.OptionsColumn.AllowSize = false;
                    // The column has no field in the data; its Boolean values come from
                    // view_CustomUnboundColumnData.
                    checkColumn.UnboundType = UnboundColumnType.Boolean;
                    checkColumn.Width = 16;
                    checkColumn.ColumnEdit = edit;
                    this.showHeaderCheckbox = showHeaderCheckbox;
                    Click += new EventHandler(View_Click);
                    CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(View_CustomDrawColumnHeader);
                    CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(View_CustomDrawGroupRow);
                    CustomUnboundColumnData += new CustomColumnDataEventHandler(view_CustomUnboundColumnData);
                    CustomDrawCell += new RowCellCustomDrawEventHandler(CustomGridView_CustomDrawCell);
                    KeyDown += new KeyEventHandler(view_KeyDown);
                    useItemCheckState = false;
                }
            }
            else
            {
                if (checkColumn != null)
                {
                    Click -= new EventHandler(View_Click);
                    CustomDrawColumnHeader -= new ColumnHeaderCustomDrawEventHandler(View_CustomDrawColumnHeader);
                    CustomDrawGroupRow -= new RowObjectCustomDrawEventHandler(View_CustomDrawGroupRow);
                    CustomUnboundColumnData -= new CustomColumnDataEventHandler(view_CustomUnboundColumnData);
                    CustomDrawCell -= new RowCellCustomDrawEventHandler(CustomGridView_CustomDrawCell);
                    KeyDown -= new KeyEventHandler(view_KeyDown);
                    Columns.Remove(checkColumn);
                    checkColumn = null;
                }
            }
            // Re-queries the data so the unbound column picks up the current check values, or is
            // gone after removal.
            RefreshData();
        }
        /// <summary>
        /// Display or hide the check box column.
        /// </summary>
        /// <param name="show">True to display the check box column, false otherwise.</param>
        public void DisplayCheckColumn(bool show, bool showHeaderCheckbox, string fieldName)
        {
            // Works like the two-argument overload, except that the cell editor is enabled and
            // item-check mode is chosen.
            if (show)
            {
                if (checkColumn == null)
                {
                    checkColumn = Columns.Add();
                    checkColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
                    checkColumn.Visible = true;
                    checkColumn.VisibleIndex = 0;
                    checkColumn.FieldName = "CheckMarkSelection";
                    checkColumn.Name = "colCheckMarkSelection";
                    checkColumn.Caption = "Mark";
                    checkColumn.OptionsColumn.ShowCaption = false;
                    // With editing allowed, values written by the editor reach
                    // view_CustomUnboundColumnData, which in this mode sets IsChecked directly.
                    checkColumn.OptionsColumn.AllowEdit = true;
                    checkColumn.OptionsColumn.AllowSize = false;
                    checkColumn.Width = 16;
                    checkColumn.ColumnEdit = edit;
                    checkColumn.UnboundType = UnboundColumnType.Boolean;
                    this.showHeaderCheckbox = showHeaderCheckbox;
                    Click += new EventHandler(View_Click);
                    CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(View_CustomDrawColumnHeader);
                    CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(View_CustomDrawGroupRow);
                    CustomUnboundColumnData += new CustomColumnDataEventHandler(view_CustomUnboundColumnData);
                    CustomDrawCell += new RowCellCustomDrawEventHandler(CustomGridView_CustomDrawCell);
                    KeyDown += new KeyEventHandler(view_KeyDown);
                    useItemCheckState = true;
                }
            }
            else
            {
                if (checkColumn != null)
                {
                    Click -= new EventHandler(View_Click);
                    CustomDrawColumnHeader -= new ColumnHeaderCustomDrawEventHandler(View_CustomDrawColumnHeader);
                    CustomDrawGroupRow -= new RowObjectCustomDrawEventHandler(View_CustomDrawGroupRow);
                    CustomUnboundColumnData -= new CustomColumnDataEventHandler(view_CustomUnboundColumnData);
                    CustomDrawCell -= new RowCellCustomDrawEventHandler(CustomGridView_CustomDrawCell);
                    KeyDown -= new KeyEventHandler(view_KeyDown);
                    Columns.Remove(checkColumn);
                    checkColumn = null;
                }
            }
            RefreshData();
        }
        public void RefreshColumnCheck()
        {
            // In item-check mode the items hold the state, so the lists are rebuilt from them
            // instead of pruned.
            if (useItemCheckState)
            {
                RefreshColumnHeaderCheck();
                return;
            }
            // Finds items that must be deleted from the check list.
            for (int i = 0; i < checkedRowHandles.Count; i++)
            {
                // An entry whose stored handle is no longer valid is dropped from both lists at
                // the same index, and i steps back to test the entry that slid into its place. For
                // example, handles [2, 7, 3] with 7 invalid become [2, 3], and 3 is tested next.
                // No event is raised here.
                if (!IsValidRowHandle(checkedRowHandles[i]))
                {
                    checkedRowHandles.RemoveAt(i);
                    checkedList.RemoveAt(i);
                    i--;
                }
            }
            Invalidate();
        }
        /// <summary>
        /// Gets the select state of a check column.
        /// </summary>
        /// <param name="index">The specified column index.</param>
        /// <returns>The check state of the check column.</returns>
        public CheckState GetColumnCheckSelectionState(int index)
        {
            // Only column 0 exists; any other index throws.
            if (index != 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            if (DataRowCount == 0)
            {
                return CheckState.Unchecked;
            }
            // Compares against all data rows, disabled ones included. With 5 rows and one of them
            // disabled, CheckSelectAll checks 4 and the header stays Indeterminate; 5 checked
            // gives Checked and 0 gives Unchecked.
            if (CheckSelectedCount == DataRowCount)
            {
                return CheckState.Checked;
            }
            else
            {
                if (CheckSelectedCount == 0)
                {
                    return CheckState.Unchecked;
                }
                else
                {
                    return CheckState.Indeterminate;
                }
            }
        }
        /// <summary>
        /// Gets the number of checked records.
        /// </summary>
        public int CheckSelectedCount
        {
            // Size of checkedList; in list mode, entries are pruned only by RefreshColumnCheck.
            get { return checkedList.Count; }
        }
        /// <summary>
        /// Gets a checked record with the specified index.
        /// </summary>
        /// <param name="index">The specified record index.</param>
        /// <returns></returns>
        public object GetCheckSelectedRow(int index)
        {
            // The index follows checking order, not row order; an index out of range throws from
            // ArrayList.
            return checkedList[index];
        }
        /// <summary>
        /// Gets the index of check selected row.
        /// </summary>
        public int GetCheckSelectionIndex(object row)
        {
            // Matches using the row object's Equals; -1 means the row is not checked.
            return checkedList.IndexOf(row);
        }
        /// <summary>
        /// Unchecks all records.
        /// </summary>
        public void ClearCheckSelection()
        {
            checkedList.Clear();
            checkedRowHandles.Clear();
            // In item-check mode, IsChecked is also cleared on every data row, including disabled
            // ones. Only the column event fires; there is no per-row RowCheckStateChanged, so
            // GroupCheck is not triggered.
            if (useItemCheckState)
            {
                for (int i = 0; i < DataRowCount; i++)
                {
                    (GetRow(i) as ICheckableItem).IsChecked = false;
                }
            }
            Invalidate();
            this.RefreshRows(false, false);
            FireColumnCheckStateChangedEvent();
        }
        /// <summary>
        /// Checks all records.
        /// </summary>
        public void CheckSelectAll()
        {
            // Rebuilt from scratch so no row is added twice. Rows whose Disabled is true stay
            // unchecked, and every data row must be an ICheckableItem.
            checkedList.Clear();
            checkedRowHandles.Clear();
            if (useItemCheckState)
            {
                for (int i = 0; i < DataRowCount; i++)
                {
                    if (((GetRow(i) as ICheckableItem).Disabled == false))
                    {
                        (GetRow(i) as ICheckableItem).IsChecked = true;
                        checkedList.Add(GetRow(i));
                        checkedRowHandles.Add(i);
                    }
                }
            }
            else
            {
                // In list mode IsChecked is not touched; only the lists record the checks.
                for (int i = 0; i < DataRowCount; i++)
                {
                    if (((GetRow(i) as ICheckableItem).Disabled == false))
                    {
                        checkedList.Add(GetRow(i));
                        checkedRowHandles.Add(i);
                    }
                }
            }
            // As with ClearCheckSelection, only the column event is raised.
            Invalidate();
            this.RefreshRows(false, false);
            FireColumnCheckStateChangedEvent();
        }
        /// <summary>
        /// Checks the group row with the specified row handle.
        /// </summary>
        /// <param name="rowHandle">The specified row handle.</param>
        /// <param name="select">True to check records, false to uncheck records.</param>
        public void CheckSelectGroup(int rowHandle, bool select)
        {
            // Returns early when the whole group already has the requested state; an Indeterminate
            // group is always processed.
            CheckState state = GetGroupRowCheckSelection(rowHandle);
            if ((state == CheckState.Checked & select) || (state == CheckState.Unchecked & !select))
            {
                return;
            }
            // Nested groups recurse. Data rows go through CheckSelectRow without repainting, so
            // each still raises both events, but the view is invalidated only once at the end.
            for (int i = 0; i < GetChildRowCount(rowHandle); i++)
            {
                int childRowHandle = GetChildRowHandle(rowHandle, i);
                if (IsGroupRow(childRowHandle))
                {
                    CheckSelectGroup(childRowHandle, select);
                }
                else
                {
                    CheckSelectRow(childRowHandle, select, false);
                }
            }
            Invalidate();
        }
        /// <summary>
        /// Checks the row with the specified row handle.
        /// </summary>
        /// <param name="rowHandle">The specified row handle.</param>
        /// <param name="select">True to check records, false to uncheck records.</param>
        public void CheckSelectRow(int rowHandle, bool select)
        {
            // The public form always refreshes the row and repaints.
            CheckSelectRow(rowHandle, select, true);
        }
        /// <summary>
        /// Inverts the check selection of the row with the specified row handle.
        /// </summary>
        /// <param name="rowHandle">The specified row handle.</param>
        public void InvertRowCheckSelection(int rowHandle)
        {
            // For a data row, a Checked row is unchecked and an Unchecked row is checked.
            if (IsDataRow(rowHandle))
            {
                CheckState state = GetRowCheckSelection(rowHandle);
                CheckSelectRow(rowHandle, !(state == CheckState.Checked));

            }
            // For a group, Checked becomes all unchecked, while Unchecked or Indeterminate becomes
            // all checked; for example, a group with 2 of 3 rows checked ends with all 3 checked.
            if (IsGroupRow(rowHandle))
            {
                CheckState state = GetGroupRowCheckSelection(rowHandle);
                CheckSelectGroup(rowHandle, !(state == CheckState.Checked));
            }
        }
        /// <summary>
        /// Gets the check selection state of the group row with the specified row handle.
        /// </summary>
        /// <param name="rowHandle">The specified row handle.</param>
        /// <returns>The check selectin state of the specified group row.</returns>
        public CheckState GetGroupRowCheckSelection(int rowHandle)
        {
            // An Indeterminate child adds to both counters, so one such child makes the parent
            // Indeterminate. For example, a Checked child and an Indeterminate child give
            // checkCount 2 and uncheckCount 1, which yields Indeterminate.
            int checkCount = 0;
            int uncheckCount = 0;
            for (int i = 0; i < GetChildRowCount(rowHandle); i++)
            {
                int childRowHandle = GetChildRowHandle(rowHandle, i);
                if (IsGroupRow(childRowHandle))
                {
                    CheckState childState = GetGroupRowCheckSelection(childRowHandle);
                    if (childState == CheckState.Checked)
                    {
                        checkCount++;
                    }
                    else
                    {
                        if (childState == CheckState.Unchecked)
                        {
                            uncheckCount++;
                        }
                        else
                        {
                            checkCount++;
                            uncheckCount++;
                        }
                    }
                }
                else
                {
                    CheckState childState = GetRowCheckSelection(childRowHandle);
                    if (childState == CheckState.Checked)
                    {
                        checkCount++;
                    }
                    else
                    {
                        if (childState == CheckState.Unchecked)
                        {
                            uncheckCount++;
                        }
                        else
                        {
                            checkCount++;
                            uncheckCount++;
                        }
                    }
                }
            }
            // A group with no children counts as Unchecked.
            if (checkCount == 0 & uncheckCount == 0)
            {
                return CheckState.Unchecked;
            }
            if (checkCount > 0 && uncheckCount == 0)
            {
                return CheckState.Checked;
            }
            else
            {
                if (checkCount == 0 && uncheckCount > 0)
                {
                    return CheckState.Unchecked;
                }
                else
                {
                    return CheckState.Indeterminate;
                }
            }
        }
        /// <summary>
        /// Gets the row check selection state of the specified row handle.
        /// </summary>
        /// <param name="rowHandle">The specfiied row handle.</param>
        /// <returns></returns>
        public CheckState GetRowCheckSelection(int rowHandle)
        {
            if (IsGroupRow(rowHandle))
            {
                return GetGroupRowCheckSelection(rowHandle);
            }
            else
            {
                // Data rows are only ever Checked or Unchecked, decided by whether the row object
                // is in checkedList; checkedRowHandles is not consulted.
                object row = GetRow(rowHandle);
                if (GetCheckSelectionIndex(row) == -1)
                {
                    return CheckState.Unchecked;
                }
                else
                {
                    return CheckState.Checked;
                }
            }
        }
        /// <summary>
        /// Checks the records with the specified row handle.
        /// </summary>
        /// <param name="rowHandle">The specifed row handle.</param>
        /// <param name="select">True to check the records, false to uncheck records.</param>
        /// <param name="invalidate">Ture to refresh control's client area, false otherwise.</param>
        private void CheckSelectRow(int rowHandle, bool select, bool invalidate)
        {
            // Returning when the row already has the requested state keeps duplicates out of both
            // lists and avoids raising events when nothing changed.
            CheckState state = GetRowCheckSelection(rowHandle);
            if ((state == CheckState.Checked & select) || (state == CheckState.Unchecked & !select))
            {
                return;
            }
            object row = GetRow(rowHandle);
            if (select)
            {
                if (useItemCheckState)
                {
                    (row as ICheckableItem).IsChecked = true;
                }
                // Both lists grow together, so their indexes stay aligned.
                checkedList.Add(row);
                checkedRowHandles.Add(rowHandle);
            }
            else
            {
                if (useItemCheckState)
                {
                    (row as ICheckableItem).IsChecked = false;
                }
                // Removes the first equal entry from each list.
                checkedList.Remove(row);
                checkedRowHandles.Remove(rowHandle);
            }
            // Raised after the lists change, so handlers see the new state. With GroupCheck set,
            // CheckHighlighted runs inside this call, before the column event below.
            FireRowCheckStateChangedEvent(rowHandle, select ? CheckState.Checked : CheckState.Unchecked);
            if (invalidate)
            {
                this.RefreshRow(rowHandle);
                Invalidate();
            }
            FireColumnCheckStateChangedEvent();
        }
        void CustomGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Acts only when the check column is shown, the left button is pressed and more than
            // one highlighted row is an item.
            if (checkColumn != null && e.Button == MouseButtons.Left && GetSelectedItems().Count > 1)
            {
                GridHitInfo info = base.CalcHitInfo(e.Location);
                // Marking the mouse-down as handled skips the grid's own processing of it, which
                // keeps the highlighted rows so that a toggle can still apply to all of them; the
                // event args must be DXMouseEventArgs.
                if (info.InRowCell && info.Column.Equals(checkColumn))
                {
                    (e as DXMouseEventArgs).Handled = true;
                }
            }
        }
        void view_KeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles every highlighted row together: all become checked if any is
            // unchecked, otherwise all become unchecked.
            if (e.KeyCode == Keys.Space)
            {
                CheckHighlighted(null);
            }
        }
        private void View_Click(object sender, EventArgs e)
        {
            GridHitInfo info;
            // Click carries no position, so the current cursor position is mapped into grid
            // coordinates and hit-tested.
            Point pt = base.GridControl.PointToClient(Control.MousePosition);
            info = CalcHitInfo(pt);
            // Clicks that hit no column do nothing.
            if (info.Column == null)
            {
                return;
            }
            if (info.Column == checkColumn)
            {
                // On a header click, if every enabled row is checked, everything is cleared;
                // otherwise all enabled rows are checked. For example, 4 of 4 enabled rows checked
                // clears all, while 3 of 4 checks all.
                if (info.InColumn && showHeaderCheckbox)
                {
                    if (CheckSelectedCount == this.EnabledRowsCount())
                    {
                        ClearCheckSelection();
                    }
                    else
                    {
                        CheckSelectAll();
                    }
                }
                // Disabled rows ignore clicks, and the clicked row must be an ICheckableItem.
                if (info.InRowCell && ((GetRow(info.RowHandle) as ICheckableItem).Disabled == false))
                {
                    InvertRowCheckSelection(info.RowHandle);
                }
            }
            // A click on a group row, anywhere except its expand button, toggles the whole group
            // unless that group row is disabled.
            if (info.InRow && IsGroupRow(info.RowHandle) && info.HitTest != GridHitTest.RowGroupButton && !IsRowDisabled(info.RowHandle))
            {
                InvertRowCheckSelection(info.RowHandle);
            }
        }
        private void View_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null)
            {
                return;
            }
            if (e.Column == checkColumn)
            {
                // Clearing the inner elements leaves only the plain header to paint before the
                // checkbox goes on top; the checkbox looks disabled when no row is enabled.
                // Handled stops the default header drawing.
                e.Info.InnerElements.Clear();
                e.Painter.DrawObject(e.Info);
                if (showHeaderCheckbox)
                {
                    DrawCheckBox(e.Graphics, e.Bounds, GetColumnCheckSelectionState(0), this.EnabledRowsCount() == 0);
                }
                e.Handled = true;
            }
        }
        private void View_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            // Nine leading spaces leave room for the checkbox drawn after the expand button;
            // TrimStart keeps the padding at nine even if the text already starts with spaces.
            info.GroupText = "         " + info.GroupText.TrimStart();
            e.Info.Paint.FillRectangle(e.Graphics, e.Appearance.GetBackBrush(e.Cache), e.Bounds);
            e.Painter.DrawObject(e.Info);
            Rectangle bounds = info.ButtonBounds;
            // The checkbox sits one button width plus 7 pixels to the right; a button at x 10 with
            // width 12 puts it at x 29.
            bounds.Offset(bounds.Width + 8 - 1, 0);
            DrawCheckBox(e.Graphics, bounds, GetGroupRowCheckSelection(e.RowHandle), IsRowDisabled(e.RowHandle));
            e.Handled = true;
        }
        private void CustomGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == null)
            {
                return;
            }
            if (e.Column == checkColumn)
            {
                // In item-check mode the cell shows the item's IsChecked; otherwise it shows the
                // check state kept in checkedList.
                CheckState state = CheckState.Unchecked;
                ICheckableItem item = (GetRow(e.RowHandle) as ICheckableItem);
                if (!useItemCheckState)
                {
                    state = GetRowCheckSelection(e.RowHandle);
                }
                else if (item != null)
                {
                    if (item.IsChecked)
                    {
                        state = CheckState.Checked;
                    }
                    else
                    {
                        state = CheckState.Unchecked;
                    }
                }
                // Disabled rows draw a disabled box, and Handled suppresses the editor's default
                // painting.
                DrawCheckBox(e.Graphics, e.Bounds, state, (GetRow(e.RowHandle) as ICheckableItem).Disabled);
                e.Handled = true;
            }
        }
        private void view_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // In item-check mode, IsChecked is read and written directly, so a written value does
            // not update the lists or raise events until they are rebuilt. Rows that are not
            // ICheckableItem get no value.
            if (e.Column == checkColumn)
            {
                if (useItemCheckState)
                {
                    if (e.Row is ICheckableItem)
                    {
                        if (e.IsGetData)
                        {
                            e.Value = (e.Row as ICheckableItem).IsChecked;
                        }
                        else
                        {
                            (e.Row as ICheckableItem).IsChecked = (bool)e.Value;
                        }
                    }
                }
                else
                {
                    // In list mode, the data-source index is mapped to a row handle and goes
                    // through CheckSelectRow, which keeps both lists and the events consistent.
                    if (e.IsGetData)
                    {
                        e.Value = (GetRowCheckSelection(GetRowHandle(e.ListSourceRowIndex)) == CheckState.Checked);
                    }
                    else
                    {
                        CheckSelectRow(GetRowHandle(e.ListSourceRowIndex), (bool)e.Value);
                    }
                }
            }
        }
        private void CustomGridView_RowCheckStateChanged(object sender, RowCheckStateChangedEventArgs e)
        {
            // isGroupCheck stops the row events raised by CheckHighlighted's own CheckSelectRow
            // calls from starting it again; finally resets the guard even if CheckHighlighted
            // throws.
            if (GroupCheck && !isGroupCheck)
            {
                try
                {
                    isGroupCheck = true;
                    CheckHighlighted(e.State == CheckState.Checked);
                }
                finally
                {
                    isGroupCheck = false;
                }
            }
        }

        private void CheckHighlighted(bool? state)
        {
            // Collects only the highlighted rows that are ICheckableItem.
            List<ICheckableItem> items = GetSelectedItems();
            bool check = false;
            // A null state means toggle: check all if any item is unchecked, otherwise uncheck
            // all. For example, three highlighted rows with one unchecked all become checked. With
            // nothing highlighted, check stays false and no item changes.
            if (state != null)
            {
                check = (bool)state;
            }
            else
            {
                if (items.Exists(h => h.IsChecked == false))
                {
                    check = true;
                }
                else
                {
                    check = false;
                }
            }
            // IsChecked is written in both modes, disabled items included.
            foreach (ICheckableItem item in items)
            {
                item.IsChecked = check;
            }
            // In list mode, each highlighted data row also passes through CheckSelectRow, which
            // adds or removes it and raises the events.
            if (!useItemCheckState)
            {
                foreach (int rowHandle in GetSelectedRows())
                {
                    if (IsDataRow(rowHandle))
                    {
                        CheckSelectRow(rowHandle, check, false);
                    }
                }
            }
            // In list mode checkedList is updated above; RefreshColumnCheck then rebuilds the
            // lists only in item-check mode.
            RefreshData();
            RefreshColumnCheck();
        }
        /// <summary>
        /// Get the selected items in the list.
        /// </summary>
        /// <returns></returns>
        private List<ICheckableItem> GetSelectedItems()
        {
            // Rows whose object is not an ICheckableItem are skipped.
            List<ICheckableItem> itemList = new List<ICheckableItem>();
            foreach (int rowHandle in GetSelectedRows())
            {
                ICheckableItem item = GetRow(rowHandle) as ICheckableItem;
                if (item != null)
                {
                    itemList.Add(item);
                }
            }
            return itemList;
        }

        /// <summary>
        /// Fires the column check state change event.
        /// </summary>
        protected void FireColumnCheckStateChangedEvent()
        {
            if (ColumnCheckStateChanged != null)
            {
                // The column index is always 0, matching GetColumnCheckSelectionState.
                ColumnCheckStateChanged(this, new ColumnCheckStateChangedEventArgs(0));
            }
        }
        /// <summary>
        /// Fires the row check state change event.
        /// </summary>
        protected void FireRowCheckStateChangedEvent(int rowHandle, CheckState state)
        {
            if (RowCheckStateChanged != null)
            {
                RowCheckStateChanged(this, new RowCheckStateChangedEventArgs(rowHandle, state));
            }
        }
        /// <summary>
        /// Walks visible row indexes up to RowCount, converts each to a handle, and counts the rows
        /// that are ICheckableItem with Disabled false. The header toggle and its disabled look
        /// depend on this count.
        /// </summary>
        private int EnabledRowsCount()
        {
            int count = 0;
            for (int i = 0; i < RowCount; i++)
            {
                ICheckableItem item = GetRow(GetRowHandle(i)) as ICheckableItem;
                if (item != null && item.Disabled == false)
                {
                    count++;
                }
            }
            return count;
        }
        /// <summary>
        /// A row that is not an ICheckableItem counts as enabled.
        /// </summary>
        private bool IsRowDisabled(int rowHandle)
        {
            ICheckableItem item = GetRow(rowHandle) as ICheckableItem;
            return item != null && item.Disabled;
        }

        #region EventArgs class
        /// <summary>
        /// Carries the index of the column whose header state may have changed; this view always
        /// passes 0.
        /// </summary>
        public class ColumnCheckStateChangedEventArgs : EventArgs
        {
            public int Column { get; private set; }
            public ColumnCheckStateChangedEventArgs(int column)
            {
                Column = column;
            }
        }

        /// <summary>
        /// Carries the row handle and its new state, which CheckSelectRow sets to Checked or
        /// Unchecked.
        /// </summary>
        public class RowCheckStateChangedEventArgs : EventArgs
        {
            public int RowHandle { get; private set; }
            public CheckState State { get; private set; }
            public RowCheckStateChangedEventArgs(int rowHandle, CheckState state)
            {
                RowHandle = rowHandle;
                State = state;
            }
        }
        #endregion
    }
}
