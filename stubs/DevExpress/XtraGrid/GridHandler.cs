// Stand-in for the DevExpress WinForms suite: mouse and keyboard handling of the grid view, built on Windows Forms.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.Handler;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid.Handler
{
    // Focuses and selects rows on clicks and arrow keys, sorts on header clicks, resizes columns by their header
    // edge, expands group rows, scrolls on the wheel and raises PopupMenuShowing on a right click.
    public class GridHandler : BaseViewHandler
    {
        GridColumn pressedColumn, sizingColumn;
        int sizingStartX, sizingStartWidth;

        public GridHandler(GridView gridView) : base(gridView) { }

        public new GridView View { get { return (GridView)base.View; } }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            pressedColumn = null;
            sizingColumn = null;
            if (IsHandled(e)) return;
            GridView view = View;
            GridHitInfo hit = view.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Left)
            {
                if (hit.HitTest == GridHitTest.ColumnEdge && hit.Column.OptionsColumn.AllowSize && !hit.Column.OptionsColumn.FixedWidth)
                {
                    sizingColumn = hit.Column;
                    sizingStartX = e.X;
                    sizingStartWidth = hit.Column.Width;
                    return;
                }
                if (hit.InColumn)
                {
                    pressedColumn = hit.Column;
                    return;
                }
                if (hit.HitTest == GridHitTest.RowGroupButton)
                {
                    view.SetFocusedRow(hit.RowHandle, true);
                    view.SetRowExpanded(hit.RowHandle, !view.GetRowExpanded(hit.RowHandle));
                    return;
                }
                if (hit.InRow) SelectByMouse(hit.RowHandle, Control.ModifierKeys);
                if (hit.InRowCell && Control.ModifierKeys == Keys.None) ToggleCheckCell(hit.RowHandle, hit.Column);
            }
            else if (e.Button == MouseButtons.Right && hit.InRow && !view.IsRowSelected(hit.RowHandle))
                SelectByMouse(hit.RowHandle, Keys.None);
        }

        void SelectByMouse(int rowHandle, Keys modifiers)
        {
            GridView view = View;
            if (!view.OptionsSelection.MultiSelect) { view.SetFocusedRow(rowHandle, true); return; }
            if ((modifiers & Keys.Shift) == Keys.Shift)
            {
                int anchor = view.IsValidRowHandle(view.SelectionAnchor) ? view.SelectionAnchor : view.FocusedRowHandle;
                if ((modifiers & Keys.Control) != Keys.Control) view.ClearSelection();
                view.SetFocusedRow(rowHandle, false);
                view.SelectionAnchor = anchor;
                view.SelectRange(anchor, rowHandle);
            }
            else if ((modifiers & Keys.Control) == Keys.Control)
            {
                view.SetFocusedRow(rowHandle, false);
                view.SelectionAnchor = rowHandle;
                view.InvertRowSelection(rowHandle);
            }
            else view.SetFocusedRow(rowHandle, true);
        }

        // In an editable view a click on a check-box cell (a check editor, or a Boolean column without editor)
        // flips its value.
        void ToggleCheckCell(int rowHandle, GridColumn column)
        {
            GridView view = View;
            if (!view.OptionsBehavior.Editable || view.OptionsBehavior.ReadOnly || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly) return;
            object value = view.GetRowCellValue(rowHandle, column);
            bool isCheck = column.ColumnEdit is RepositoryItemCheckEdit
                || (column.ColumnEdit == null && (value is bool || column.UnboundType == UnboundColumnType.Boolean));
            if (!isCheck || !view.IsDataRow(rowHandle)) return;
            view.SetRowCellValue(rowHandle, column, !(value is bool && (bool)value));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            GridControl grid = View.GridControl;
            if (grid == null) return;
            if (sizingColumn != null)
            {
                sizingColumn.Width = Math.Max(sizingColumn.MinWidth, sizingStartWidth + e.X - sizingStartX);
                return;
            }
            if (e.Button != MouseButtons.None) return;
            GridHitInfo hit = View.CalcHitInfo(e.Location);
            bool edge = hit.HitTest == GridHitTest.ColumnEdge && hit.Column.OptionsColumn.AllowSize && !hit.Column.OptionsColumn.FixedWidth;
            grid.Cursor = edge ? Cursors.VSplit : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            GridView view = View;
            if (sizingColumn != null) { sizingColumn = null; return; }
            GridHitInfo hit = view.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Left && pressedColumn != null && hit.InColumn && hit.Column == pressedColumn && view.CanSortColumn(pressedColumn))
            {
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    view.SetColumnSortOrder(pressedColumn, ColumnSortOrder.None, false);
                else
                {
                    ColumnSortOrder next = pressedColumn.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
                    view.SetColumnSortOrder(pressedColumn, next, (Control.ModifierKeys & Keys.Shift) != Keys.Shift);
                }
            }
            pressedColumn = null;
            if (e.Button == MouseButtons.Right && !IsHandled(e))
            {
                GridMenuType type = hit.InColumnPanel ? GridMenuType.Column : hit.InGroupRow ? GridMenuType.Group : hit.InRow ? GridMenuType.Row : GridMenuType.User;
                view.RaisePopupMenuShowing(new PopupMenuShowingEventArgs(e.Location, hit, type));
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            GridView view = View;
            int lines = Math.Max(1, SystemInformation.MouseWheelScrollLines);
            view.TopRowVisibleIndex = Math.Max(0, view.TopRowVisibleIndex - Math.Sign(e.Delta) * lines);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            GridView view = View;
            if (view.GridControl == null) return;
            GridHitInfo hit = view.CalcHitInfo(view.GridControl.PointToClient(Control.MousePosition));
            if (hit.HitTest == GridHitTest.Row && hit.InGroupRow)
                view.SetRowExpanded(hit.RowHandle, !view.GetRowExpanded(hit.RowHandle));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            GridView view = View;
            bool shift = e.Shift, ctrl = e.Control;
            int page = Math.Max(1, view.ViewInfo.RowsPerPage - 1);
            switch (e.KeyCode)
            {
                case Keys.Up: view.MoveBy(-1, shift); break;
                case Keys.Down: view.MoveBy(1, shift); break;
                case Keys.PageUp: view.MoveBy(-page, shift); break;
                case Keys.PageDown: view.MoveBy(page, shift); break;
                case Keys.Home:
                    if (view.RowCount > 0) view.MoveTo(view.GetVisibleRowHandle(0), shift);
                    break;
                case Keys.End:
                    if (view.RowCount > 0) view.MoveTo(view.GetVisibleRowHandle(view.RowCount - 1), shift);
                    break;
                case Keys.Left:
                case Keys.Right:
                    if (view.IsGroupRow(view.FocusedRowHandle)) view.SetRowExpanded(view.FocusedRowHandle, e.KeyCode == Keys.Right);
                    else if (view.GridControl != null && view.GridControl.HScroll.Visible)
                    {
                        view.LeftCoord = Math.Max(0, view.LeftCoord + (e.KeyCode == Keys.Right ? 20 : -20));
                        view.LayoutChanged();
                    }
                    else return;
                    break;
                case Keys.Add:
                case Keys.Subtract:
                    if (!view.IsGroupRow(view.FocusedRowHandle)) return;
                    view.SetRowExpanded(view.FocusedRowHandle, e.KeyCode == Keys.Add);
                    break;
                case Keys.A:
                    if (!ctrl || !view.OptionsSelection.MultiSelect) return;
                    view.SelectAll();
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }
    }
}
