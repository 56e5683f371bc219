// Stand-in for the DevExpress WinForms suite: layout, hit testing and painting of the grid view, built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Drawing
{
    // Paint info of a column header (Column is null for the empty header area right of the last column).
    // InnerElements are drawn inside the header after its caption (the sort glyph).
    public class GridColumnInfoArgs : ObjectInfoArgs
    {
        readonly DrawElementInfoCollection innerElements = new DrawElementInfoCollection();

        public GridColumnInfoArgs(GridColumn column)
        {
            Column = column;
            Appearance = new AppearanceObject();
        }

        public GridColumn Column { get; private set; }
        public string Caption { get; set; }
        public AppearanceObject Appearance { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
        public DrawElementInfoCollection InnerElements { get { return innerElements; } }
    }

    // Draws a column header: raised background, caption, inner elements.
    public class GridColumnHeaderPainter : ObjectPainter
    {
        public override void DrawObject(ObjectInfoArgs e)
        {
            GridColumnInfoArgs info = e as GridColumnInfoArgs;
            if (info == null || e.Cache == null) { base.DrawObject(e); return; }
            Rectangle r = info.Bounds;
            if (r.Width <= 0 || r.Height <= 0) return;
            Graphics g = info.Cache.Graphics;
            Color back = info.Appearance.BackColor.IsEmpty ? SystemColors.Control : info.Appearance.BackColor;
            info.Paint.FillRectangle(g, info.Cache.GetSolidBrush(back), r);
            ControlPaint.DrawBorder3D(g, r, Border3DStyle.RaisedInner);
            Rectangle text = Rectangle.Inflate(r, -4, -1);
            int glyphSpace = 0;
            foreach (DrawElementInfo d in info.InnerElements) if (d.Visible && d.ElementInfo != null) glyphSpace = Math.Max(glyphSpace, d.ElementInfo.Bounds.Width + 4);
            text.Width -= glyphSpace;
            GridPainter.DrawText(info.Cache, info.Appearance, info.Caption, text, SystemColors.ControlText);
            foreach (DrawElementInfo d in info.InnerElements)
            {
                if (!d.Visible || d.ElementPainter == null || d.ElementInfo == null) continue;
                d.ElementInfo.Cache = info.Cache;
                d.ElementPainter.DrawObject(d.ElementInfo);
            }
        }
    }

    public class SortedShapeObjectInfoArgs : ObjectInfoArgs
    {
        public ColumnSortOrder SortOrder { get; set; }
    }

    // The small triangle that shows a header's sort direction.
    public class SortedShapeObjectPainter : ObjectPainter
    {
        public override void DrawObject(ObjectInfoArgs e)
        {
            SortedShapeObjectInfoArgs info = e as SortedShapeObjectInfoArgs;
            if (info == null || e.Cache == null || info.SortOrder == ColumnSortOrder.None) return;
            Rectangle r = info.Bounds;
            Point[] pts = info.SortOrder == ColumnSortOrder.Ascending
                ? new[] { new Point(r.Left, r.Bottom), new Point(r.Right, r.Bottom), new Point(r.Left + r.Width / 2, r.Top) }
                : new[] { new Point(r.Left, r.Top), new Point(r.Right, r.Top), new Point(r.Left + r.Width / 2, r.Bottom) };
            e.Cache.Graphics.FillPolygon(e.Cache.GetSolidBrush(SystemColors.ControlDark), pts);
        }
    }

    // Draws a group row: background, expand button, group text.
    public class GridGroupRowPainter : ObjectPainter
    {
        public override void DrawObject(ObjectInfoArgs e)
        {
            GridGroupRowInfo info = e as GridGroupRowInfo;
            if (info == null || e.Cache == null) { base.DrawObject(e); return; }
            Graphics g = info.Cache.Graphics;
            Color back = info.Appearance.BackColor.IsEmpty ? SystemColors.Control : info.Appearance.BackColor;
            info.Paint.FillRectangle(g, info.Cache.GetSolidBrush(back), info.Bounds);
            if (info.ShowButton)
            {
                Rectangle b = info.ButtonBounds;
                g.FillRectangle(info.Cache.GetSolidBrush(SystemColors.Window), b);
                g.DrawRectangle(info.Cache.GetPen(SystemColors.ControlDark), b.X, b.Y, b.Width - 1, b.Height - 1);
                int cy = b.Y + b.Height / 2, cx = b.X + b.Width / 2;
                Pen p = info.Cache.GetPen(SystemColors.ControlText);
                g.DrawLine(p, b.X + 2, cy, b.Right - 3, cy);
                if (!info.Expanded) g.DrawLine(p, cx, b.Y + 2, cx, b.Bottom - 3);
            }
            Rectangle text = Rectangle.FromLTRB(info.ButtonBounds.Right + 4, info.Bounds.Top, info.Bounds.Right - 2, info.Bounds.Bottom);
            GridPainter.DrawText(info.Cache, info.Appearance, info.GroupText, text, SystemColors.ControlText);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    using DevExpress.XtraGrid.Drawing;

    /// <summary>
    /// The enum lacks hit kinds that DevExpress's GridHitTest has, such as RowIndicator, GroupPanel
    /// and Footer. A point on a row's indicator therefore reports Row here, where DevExpress
    /// reports RowIndicator.
    /// </summary>
    public enum GridHitTest { None, ColumnPanel, Column, ColumnEdge, Row, RowCell, RowGroupButton, EmptyRow, VScrollBar, HScrollBar }

    // What lies under a point of the grid.
    public class GridHitInfo
    {
        public GridHitInfo() { RowHandle = GridControl.InvalidRowHandle; }

        public Point HitPoint { get; internal set; }
        public GridHitTest HitTest { get; internal set; }
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; }

        public bool InColumn { get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnEdge; } }
        public bool InColumnPanel { get { return InColumn || HitTest == GridHitTest.ColumnPanel; } }
        public bool InRow { get { return HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowGroupButton; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InGroupRow { get; internal set; }
        public bool IsValid { get { return HitTest != GridHitTest.None; } }
    }

    // One cell of a data row shown in the grid.
    public class GridCellInfo
    {
        public GridCellInfo(GridColumn column, int rowHandle, Rectangle bounds)
        {
            Column = column;
            RowHandle = rowHandle;
            Bounds = bounds;
        }
        public GridColumn Column { get; private set; }
        public int RowHandle { get; private set; }
        public Rectangle Bounds { get; internal set; }
        public GridRowInfo RowInfo { get; internal set; }
    }

    // One row shown in the grid; Bounds are in grid client coordinates.
    public class GridRowInfo : ObjectInfoArgs
    {
        public GridRowInfo(int rowHandle, int visibleIndex, Rectangle bounds)
        {
            RowHandle = rowHandle;
            VisibleIndex = visibleIndex;
            Bounds = bounds;
            Appearance = new AppearanceObject();
        }
        public int RowHandle { get; private set; }
        public int VisibleIndex { get; private set; }
        public int Level { get; internal set; }
        // The whole width of the row, indicator and group indent included.
        public Rectangle RowBounds { get; internal set; }
        public virtual bool IsGroupRow { get { return false; } }
        public AppearanceObject Appearance { get; internal set; }
    }

    public class GridDataRowInfo : GridRowInfo
    {
        readonly List<GridCellInfo> cells = new List<GridCellInfo>();
        public GridDataRowInfo(int rowHandle, int visibleIndex, Rectangle bounds) : base(rowHandle, visibleIndex, bounds) { }
        public List<GridCellInfo> Cells { get { return cells; } }
    }

    // A group row: its text (settable by custom draw handlers before the default painter runs) and the bounds of its
    // expand/collapse button.
    public class GridGroupRowInfo : GridRowInfo
    {
        public GridGroupRowInfo(int rowHandle, int visibleIndex, Rectangle bounds) : base(rowHandle, visibleIndex, bounds) { }
        public override bool IsGroupRow { get { return true; } }
        public string GroupText { get; set; }
        public Rectangle ButtonBounds { get; internal set; }
        public bool ShowButton { get; internal set; }
        public bool Expanded { get; internal set; }
        public GridColumn Column { get; internal set; }
        public object EditValue { get; internal set; }
    }

    // The rows shown, top to bottom. The indexer gives null for a position with no row.
    public class GridRowInfoCollection : IEnumerable<GridRowInfo>
    {
        readonly List<GridRowInfo> rows = new List<GridRowInfo>();

        public int Count { get { return rows.Count; } }

        public GridRowInfo this[int index] { get { return index >= 0 && index < rows.Count ? rows[index] : null; } }

        public GridRowInfo FindRow(int rowHandle) { return rows.Find(r => r.RowHandle == rowHandle); }

        internal void Add(GridRowInfo row) { rows.Add(row); }
        internal void Clear() { rows.Clear(); }

        public IEnumerator<GridRowInfo> GetEnumerator() { return rows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return rows.GetEnumerator(); }
    }

    // Layout of a grid view: header, rows and cells for the grid's size and scroll position.
    public class GridViewInfo : BaseViewInfo
    {
        internal const int GroupIndent = 16;
        internal const int IndicatorWidth = 12;
        readonly GridRowInfoCollection rowsInfo = new GridRowInfoCollection();
        readonly List<GridColumnInfoArgs> columnsInfo = new List<GridColumnInfoArgs>();
        int[] columnWidths = new int[0];

        public GridViewInfo(GridView gridView) : base(gridView) { }

        public new GridView View { get { return (GridView)base.View; } }

        public GridRowInfoCollection RowsInfo { get { EnsureReady(); return rowsInfo; } }
        public List<GridColumnInfoArgs> ColumnsInfo { get { EnsureReady(); return columnsInfo; } }

        // Area of the header row and of the rows below it.
        public Rectangle ViewRects { get { return Bounds; } }
        public Rectangle ColumnPanelBounds { get; private set; }
        public Rectangle RowsBounds { get; private set; }
        public int RowHeight { get; private set; }
        public int ColumnPanelHeight { get; private set; }
        public int RowsPerPage { get; private set; }
        public int TotalColumnsWidth { get; private set; }
        internal bool UpdatingScrollBars { get; private set; }

        void EnsureReady() { if (!IsReady && View != null && View.GridControl != null) Calc(); }

        public override void Calc()
        {
            GridView view = View;
            GridControl grid = view != null ? view.GridControl : null;
            rowsInfo.Clear();
            columnsInfo.Clear();
            if (grid == null) { IsReady = false; return; }
            Font font = grid.Font;
            // Row height comes from the grid font alone, with no regard for a row height set on
            // the view. In DevExpress, GridView.RowHeight can fix the height of data rows.
            RowHeight = Math.Max(16, font.Height + 4);
            ColumnPanelHeight = view.OptionsView.ShowColumnHeaders ? font.Height + 8 : 0;
            List<GridColumn> cols = view.VisibleColumnList;
            int indicator = view.OptionsView.ShowIndicator ? IndicatorWidth : 0;
            int groupOffset = view.GroupLevelCount * GroupIndent;

            // Only the column header row and the rows beneath it are laid out. DevExpress also
            // reserves space for the group panel, footer and other areas when the matching
            // OptionsView switches are on, and the group panel is shown by default.
            Rectangle client = grid.ClientRectangle;
            int vw = SystemInformation.VerticalScrollBarWidth, hh = SystemInformation.HorizontalScrollBarHeight;
            bool needV = false, needH = false;
            Rectangle avail = client;
            for (int pass = 0; pass < 3; pass++)
            {
                avail = new Rectangle(client.X, client.Y, Math.Max(0, client.Width - (needV ? vw : 0)), Math.Max(0, client.Height - (needH ? hh : 0)));
                columnWidths = CalcColumnWidths(cols, avail.Width - indicator - groupOffset);
                int total = indicator + groupOffset;
                foreach (int w in columnWidths) total += w;
                TotalColumnsWidth = total;
                RowsPerPage = Math.Max(1, (avail.Height - ColumnPanelHeight) / RowHeight);
                bool v = view.RowCount > RowsPerPage;
                bool h = !view.OptionsView.ColumnAutoWidth && total > avail.Width;
                if (v == needV && h == needH) break;
                needV = v;
                needH = h;
            }
            Bounds = avail;
            view.TopRowIndex = Math.Max(0, Math.Min(view.TopRowIndex, view.RowCount - RowsPerPage));
            view.LeftCoord = needH ? Math.Max(0, Math.Min(view.LeftCoord, TotalColumnsWidth - avail.Width)) : 0;
            UpdatingScrollBars = true;
            try { grid.UpdateScrollBars(needV, view.RowCount, RowsPerPage, view.TopRowIndex, needH, TotalColumnsWidth, avail.Width, view.LeftCoord); }
            finally { UpdatingScrollBars = false; }

            int left = avail.X - view.LeftCoord;
            int rowWidth = Math.Max(TotalColumnsWidth, avail.Width);
            ColumnPanelBounds = new Rectangle(avail.X, avail.Y, avail.Width, ColumnPanelHeight);
            RowsBounds = Rectangle.FromLTRB(avail.X, avail.Y + ColumnPanelHeight, avail.Right, avail.Bottom);

            int x = left + indicator + groupOffset;
            for (int i = 0; i < cols.Count; i++)
            {
                GridColumnInfoArgs ci = new GridColumnInfoArgs(cols[i]);
                ci.Bounds = new Rectangle(x, avail.Y, columnWidths[i], ColumnPanelHeight);
                columnsInfo.Add(ci);
                x += columnWidths[i];
            }

            int y = RowsBounds.Top;
            for (int vi = view.TopRowIndex; vi < view.RowCount && y < RowsBounds.Bottom; vi++)
            {
                int handle = view.GetVisibleRowHandle(vi);
                Rectangle rb = new Rectangle(left, y, rowWidth, RowHeight);
                rowsInfo.Add(CreateRowInfo(handle, vi, rb, left + indicator));
                y += RowHeight;
            }
            IsReady = true;
        }

        int[] CalcColumnWidths(List<GridColumn> cols, int available)
        {
            int[] w = new int[cols.Count];
            int total = 0;
            for (int i = 0; i < cols.Count; i++) { w[i] = cols[i].Width; total += w[i]; }
            if (!View.OptionsView.ColumnAutoWidth || cols.Count == 0 || total <= 0 || available <= 0) return w;
            // Stretch or shrink the columns that are not of fixed width so that all fill the available width.
            int fixedTotal = 0;
            for (int i = 0; i < cols.Count; i++) if (cols[i].OptionsColumn.FixedWidth) fixedTotal += w[i];
            int flexTotal = total - fixedTotal, room = available - fixedTotal;
            if (flexTotal <= 0 || room <= 0) return w;
            int used = 0, last = -1;
            for (int i = 0; i < cols.Count; i++)
            {
                if (cols[i].OptionsColumn.FixedWidth) continue;
                w[i] = Math.Max(cols[i].MinWidth, (int)((long)cols[i].Width * room / flexTotal));
                if (cols[i].MaxWidth > 0) w[i] = Math.Min(w[i], cols[i].MaxWidth);
                used += w[i];
                last = i;
            }
            if (last >= 0 && used != room) w[last] = Math.Max(cols[last].MinWidth, w[last] + room - used);
            return w;
        }

        GridRowInfo CreateRowInfo(int handle, int visibleIndex, Rectangle bounds, int contentLeft)
        {
            GridView view = View;
            int level = view.GetRowLevel(handle);
            if (view.IsGroupRow(handle))
            {
                int indent = contentLeft + level * GroupIndent;
                GridGroupRowInfo g = new GridGroupRowInfo(handle, visibleIndex, Rectangle.FromLTRB(indent, bounds.Top, bounds.Right, bounds.Bottom));
                g.RowBounds = bounds;
                g.Level = level;
                g.Expanded = view.GetRowExpanded(handle);
                g.ShowButton = view.OptionsView.ShowGroupExpandCollapseButtons;
                g.ButtonBounds = new Rectangle(indent + 4, bounds.Top + (bounds.Height - 11) / 2, 11, 11);
                g.GroupText = view.GetGroupRowDisplayText(handle);
                return g;
            }
            GridDataRowInfo d = new GridDataRowInfo(handle, visibleIndex, bounds);
            d.RowBounds = bounds;
            d.Level = level;
            foreach (GridColumnInfoArgs ci in columnsInfo)
            {
                GridCellInfo cell = new GridCellInfo(ci.Column, handle, new Rectangle(ci.Bounds.X, bounds.Y, ci.Bounds.Width, bounds.Height));
                cell.RowInfo = d;
                d.Cells.Add(cell);
            }
            return d;
        }

        public GridRowInfo GetRowInfo(int rowHandle)
        {
            EnsureReady();
            return rowsInfo.FindRow(rowHandle);
        }

        // The cell of a row and column. For a row scrolled out of sight the bounds are where the row would be.
        public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column)
        {
            EnsureReady();
            if (column == null || !View.IsDataRow(rowHandle)) return null;
            GridDataRowInfo row = rowsInfo.FindRow(rowHandle) as GridDataRowInfo;
            if (row != null) return row.Cells.Find(c => c.Column == column);
            int vi = View.GetVisibleIndex(rowHandle);
            GridColumnInfoArgs ci = columnsInfo.Find(c => c.Column == column);
            if (vi < 0 || ci == null) return null;
            int y = RowsBounds.Top + (vi - View.TopRowIndex) * RowHeight;
            return new GridCellInfo(column, rowHandle, new Rectangle(ci.Bounds.X, y, ci.Bounds.Width, RowHeight));
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            EnsureReady();
            GridHitInfo hit = new GridHitInfo { HitPoint = pt };
            GridControl grid = View.GridControl;
            if (grid == null) return hit;
            if (grid.VScroll.Visible && grid.VScroll.Bounds.Contains(pt)) { hit.HitTest = GridHitTest.VScrollBar; return hit; }
            if (grid.HScroll.Visible && grid.HScroll.Bounds.Contains(pt)) { hit.HitTest = GridHitTest.HScrollBar; return hit; }
            if (!Bounds.Contains(pt)) return hit;
            if (ColumnPanelBounds.Contains(pt))
            {
                hit.HitTest = GridHitTest.ColumnPanel;
                foreach (GridColumnInfoArgs ci in columnsInfo)
                {
                    if (!ci.Bounds.Contains(pt)) continue;
                    hit.Column = ci.Column;
                    hit.HitTest = pt.X >= ci.Bounds.Right - 4 ? GridHitTest.ColumnEdge : GridHitTest.Column;
                    break;
                }
                return hit;
            }
            foreach (GridRowInfo ri in rowsInfo)
            {
                if (pt.Y < ri.Bounds.Top || pt.Y >= ri.Bounds.Bottom) continue;
                hit.RowHandle = ri.RowHandle;
                hit.HitTest = GridHitTest.Row;
                GridGroupRowInfo g = ri as GridGroupRowInfo;
                if (g != null)
                {
                    hit.InGroupRow = true;
                    if (g.ShowButton && Rectangle.Inflate(g.ButtonBounds, 2, 2).Contains(pt)) hit.HitTest = GridHitTest.RowGroupButton;
                    return hit;
                }
                foreach (GridCellInfo cell in ((GridDataRowInfo)ri).Cells)
                {
                    if (pt.X < cell.Bounds.Left || pt.X >= cell.Bounds.Right) continue;
                    hit.Column = cell.Column;
                    hit.HitTest = GridHitTest.RowCell;
                    break;
                }
                return hit;
            }
            hit.HitTest = GridHitTest.EmptyRow;
            return hit;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Drawing;

    // Paints a grid view from its layout info, raising the custom-draw events for headers, group rows and cells.
    internal class GridPainter
    {
        static readonly ObjectPainter headerPainter = new GridColumnHeaderPainter();
        static readonly ObjectPainter groupPainter = new GridGroupRowPainter();
        static readonly ObjectPainter sortPainter = new SortedShapeObjectPainter();
        readonly GridView view;

        public GridPainter(GridView view) { this.view = view; }

        public void Draw(GraphicsCache cache, Rectangle clip)
        {
            GridViewInfo vi = view.ViewInfo;
            if (!vi.IsReady) vi.Calc();
            GridControl grid = view.GridControl;
            Graphics g = cache.Graphics;
            Rectangle bounds = vi.Bounds;
            g.FillRectangle(cache.GetSolidBrush(grid.BackColor), bounds);
            Region oldClip = g.Clip;
            try
            {
                g.SetClip(bounds, System.Drawing.Drawing2D.CombineMode.Intersect);
                if (vi.ColumnPanelHeight > 0) DrawHeaders(cache, vi);
                foreach (GridRowInfo ri in vi.RowsInfo)
                {
                    if (!ri.Bounds.IntersectsWith(clip)) continue;
                    ri.Cache = cache;
                    GridGroupRowInfo group = ri as GridGroupRowInfo;
                    if (group != null) DrawGroupRow(cache, group);
                    else DrawDataRow(cache, vi, (GridDataRowInfo)ri);
                }
                if (!grid.Enabled)
                    using (Brush b = new SolidBrush(Color.FromArgb(60, SystemColors.Control))) g.FillRectangle(b, bounds);
            }
            finally
            {
                g.Clip = oldClip;
                oldClip.Dispose();
            }
        }

        void DrawHeaders(GraphicsCache cache, GridViewInfo vi)
        {
            int right = vi.ColumnPanelBounds.Left;
            if (view.OptionsView.ShowIndicator)
            {
                Rectangle ind = new Rectangle(vi.ColumnPanelBounds.Left - view.LeftCoord, vi.ColumnPanelBounds.Top, GridViewInfo.IndicatorWidth, vi.ColumnPanelHeight);
                cache.Graphics.FillRectangle(cache.GetSolidBrush(SystemColors.Control), ind);
                ControlPaint.DrawBorder3D(cache.Graphics, ind, Border3DStyle.RaisedInner);
                right = ind.Right;
            }
            foreach (GridColumnInfoArgs ci in vi.ColumnsInfo)
            {
                GridColumn col = ci.Column;
                ci.Cache = cache;
                ci.Caption = col.OptionsColumn.ShowCaption ? col.Caption : "";
                ci.Appearance = HeaderAppearance(col);
                ci.SortOrder = col.SortOrder;
                ci.InnerElements.Clear();
                if (col.SortOrder != ColumnSortOrder.None)
                {
                    SortedShapeObjectInfoArgs glyph = new SortedShapeObjectInfoArgs { SortOrder = col.SortOrder };
                    glyph.Bounds = new Rectangle(ci.Bounds.Right - 13, ci.Bounds.Top + (ci.Bounds.Height - 5) / 2, 8, 5);
                    ci.InnerElements.Add(new DrawElementInfo(sortPainter, glyph));
                }
                ColumnHeaderCustomDrawEventArgs e = new ColumnHeaderCustomDrawEventArgs(cache, col, headerPainter, ci);
                if (!view.RaiseCustomDrawColumnHeader(e)) headerPainter.DrawObject(ci);
                right = Math.Max(right, ci.Bounds.Right);
            }
            if (right < vi.ColumnPanelBounds.Right)
            {
                GridColumnInfoArgs empty = new GridColumnInfoArgs(null);
                empty.Cache = cache;
                empty.Caption = "";
                empty.Bounds = Rectangle.FromLTRB(right, vi.ColumnPanelBounds.Top, vi.ColumnPanelBounds.Right, vi.ColumnPanelBounds.Bottom);
                ColumnHeaderCustomDrawEventArgs e = new ColumnHeaderCustomDrawEventArgs(cache, null, headerPainter, empty);
                if (!view.RaiseCustomDrawColumnHeader(e)) headerPainter.DrawObject(empty);
            }
        }

        /// <summary>
        /// Header colours and font come from the column's AppearanceHeader or from system defaults.
        /// The view's own appearances, such as Appearance.HeaderPanel, are not merged in, unlike
        /// DevExpress, which combines view and column appearances.
        /// </summary>
        static AppearanceObject HeaderAppearance(GridColumn col)
        {
            AppearanceObject a = new AppearanceObject();
            AppearanceObject src = col.AppearanceHeader;
            a.BackColor = src.Options.UseBackColor ? src.BackColor : SystemColors.Control;
            a.ForeColor = src.Options.UseForeColor ? src.ForeColor : SystemColors.ControlText;
            a.Font = src.Options.UseFont ? src.Font : col.View.GridControl.Font;
            CopyTextOptions(src, a);
            return a;
        }

        static void CopyTextOptions(AppearanceObject src, AppearanceObject dst)
        {
            if (!src.Options.UseTextOptions) return;
            dst.Options.UseTextOptions = true;
            dst.TextOptions.HAlignment = src.TextOptions.HAlignment;
            dst.TextOptions.VAlignment = src.TextOptions.VAlignment;
            dst.TextOptions.WordWrap = src.TextOptions.WordWrap;
            dst.TextOptions.Trimming = src.TextOptions.Trimming;
        }

        void DrawIndicator(GraphicsCache cache, GridRowInfo row)
        {
            if (!view.OptionsView.ShowIndicator) return;
            Rectangle ind = new Rectangle(row.RowBounds.X, row.RowBounds.Y, GridViewInfo.IndicatorWidth, row.RowBounds.Height);
            cache.Graphics.FillRectangle(cache.GetSolidBrush(SystemColors.Control), ind);
            cache.Graphics.DrawLine(cache.GetPen(SystemColors.ControlDark), ind.Right - 1, ind.Top, ind.Right - 1, ind.Bottom);
            if (row.RowHandle != view.FocusedRowHandle) return;
            int cy = ind.Y + ind.Height / 2;
            cache.Graphics.FillPolygon(cache.GetSolidBrush(SystemColors.ControlText), new[] { new Point(ind.X + 3, cy - 4), new Point(ind.X + 3, cy + 4), new Point(ind.X + 8, cy) });
        }

        void DrawGroupRow(GraphicsCache cache, GridGroupRowInfo info)
        {
            DrawIndicator(cache, info);
            bool selected = view.IsRowSelected(info.RowHandle) && ShowSelection();
            // Group rows get fixed system colours and a bold grid font. The view's
            // Appearance.GroupRow is not consulted, as it would be in DevExpress.
            AppearanceObject a = new AppearanceObject();
            a.BackColor = selected ? SystemColors.Highlight : SystemColors.Control;
            a.ForeColor = selected ? SystemColors.HighlightText : SystemColors.ControlText;
            a.Font = new Font(view.GridControl.Font, FontStyle.Bold);
            info.Appearance = a;
            // The text is made anew for each paint, so a handler that changes it works on the plain text.
            info.GroupText = view.GetGroupRowDisplayText(info.RowHandle);
            RowObjectCustomDrawEventArgs e = new RowObjectCustomDrawEventArgs(cache, info.RowHandle, groupPainter, info, a);
            if (!view.RaiseCustomDrawGroupRow(e)) groupPainter.DrawObject(info);
            DrawHorizontalLine(cache, info.Bounds);
            DrawFocus(cache, info);
            a.Font.Dispose();
        }

        bool ShowSelection()
        {
            return view.GridControl.Focused || view.GridControl.ContainsFocus || !view.OptionsSelection.EnableAppearanceHideSelection;
        }

        void DrawDataRow(GraphicsCache cache, GridViewInfo vi, GridDataRowInfo row)
        {
            Graphics g = cache.Graphics;
            int handle = row.RowHandle;
            bool selected = view.IsRowSelected(handle);
            bool focused = handle == view.FocusedRowHandle;
            bool highlight = selected && ShowSelection();
            Color rowBack = highlight ? SystemColors.Highlight : (selected ? SystemColors.Control : SystemColors.Window);
            Color rowFore = highlight ? SystemColors.HighlightText : SystemColors.WindowText;
            row.Appearance.BackColor = rowBack;
            row.Appearance.ForeColor = rowFore;
            g.FillRectangle(cache.GetSolidBrush(rowBack), row.Bounds);
            DrawIndicator(cache, row);
            foreach (GridCellInfo cell in row.Cells)
            {
                GridColumn col = cell.Column;
                AppearanceObject a = CellAppearance(col, highlight, rowBack, rowFore);
                object value = view.GetRowCellValue(handle, col);
                string text = view.GetRowCellDisplayText(handle, col);
                RowCellCustomDrawEventArgs e = new RowCellCustomDrawEventArgs(cache, cell.Bounds, a, handle, col, value, text);
                if (!view.RaiseCustomDrawCell(e)) DrawCellContent(cache, col, a, cell.Bounds, value, e.DisplayText, highlight);
                if (view.OptionsView.ShowVerticalLines != DefaultBoolean.False)
                    g.DrawLine(cache.GetPen(SystemColors.ControlLight), cell.Bounds.Right - 1, cell.Bounds.Top, cell.Bounds.Right - 1, cell.Bounds.Bottom - 1);
            }
            DrawHorizontalLine(cache, row.Bounds);
            DrawFocus(cache, row);
        }

        void DrawHorizontalLine(GraphicsCache cache, Rectangle r)
        {
            if (view.OptionsView.ShowHorizontalLines == DefaultBoolean.False) return;
            cache.Graphics.DrawLine(cache.GetPen(SystemColors.ControlLight), r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
        }

        void DrawFocus(GraphicsCache cache, GridRowInfo row)
        {
            // Any style other than None frames the whole row here. In DevExpress, the CellFocus
            // style frames only the focused cell.
            if (view.FocusRectStyle == DrawFocusRectStyle.None || row.RowHandle != view.FocusedRowHandle || !view.GridControl.Focused) return;
            Rectangle r = row.Bounds;
            r.Width = Math.Min(r.Width, view.ViewInfo.Bounds.Right - r.X);
            ControlPaint.DrawFocusRectangle(cache.Graphics, Rectangle.Inflate(r, -1, -1));
        }

        /// <summary>
        /// Cell colours come only from the column's AppearanceCell and the row's selection state.
        /// DevExpress also merges the view's row appearances, such as Appearance.Row, FocusedRow
        /// and SelectedRow, and raises RowStyle and RowCellStyle.
        /// </summary>
        AppearanceObject CellAppearance(GridColumn col, bool highlight, Color rowBack, Color rowFore)
        {
            AppearanceObject src = col.AppearanceCell;
            AppearanceObject a = new AppearanceObject();
            a.BackColor = !highlight && src.Options.UseBackColor ? src.BackColor : rowBack;
            a.ForeColor = !highlight && src.Options.UseForeColor ? src.ForeColor : rowFore;
            a.Font = src.Options.UseFont ? src.Font : view.GridControl.Font;
            CopyTextOptions(src, a);
            return a;
        }

        static void DrawCellContent(GraphicsCache cache, GridColumn col, AppearanceObject a, Rectangle bounds, object value, string text, bool highlight)
        {
            Graphics g = cache.Graphics;
            if (!highlight && col.AppearanceCell.Options.UseBackColor) g.FillRectangle(a.GetBackBrush(cache), bounds);
            Rectangle content = Rectangle.Inflate(bounds, -2, 0);
            // Only check and image combo editors paint their own cells here, and every other
            // repository item falls back to plain display text. DevExpress paints each cell
            // through its column editor's painter.
            RepositoryItem edit = col.ColumnEdit;
            if (edit is RepositoryItemCheckEdit || edit is RepositoryItemImageComboBox)
            {
                edit.DrawCell(g, content, value, a.Font, a.ForeColor);
                return;
            }
            if (edit == null && (value is bool || col.UnboundType == UnboundColumnType.Boolean))
            {
                CheckState state = value is bool ? ((bool)value ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
                DrawCheck(g, bounds, state, false);
                return;
            }
            Image image = value as Image;
            if (image != null)
            {
                Size s = image.Size;
                if (s.Height > bounds.Height) s = new Size(s.Width * bounds.Height / Math.Max(1, s.Height), bounds.Height);
                g.DrawImage(image, new Rectangle(bounds.X + (bounds.Width - s.Width) / 2, bounds.Y + (bounds.Height - s.Height) / 2, s.Width, s.Height));
                return;
            }
            DrawText(cache, a, text, content, SystemColors.WindowText);
        }

        // Draws text with an appearance's font, colour and text options (left, vertically centred, one line with an
        // ellipsis unless the options say otherwise).
        internal static void DrawText(GraphicsCache cache, AppearanceObject a, string text, Rectangle r, Color defaultFore)
        {
            if (string.IsNullOrEmpty(text) || r.Width <= 0 || r.Height <= 0) return;
            TextOptions o = a.TextOptions;
            bool own = a.Options.UseTextOptions;
            using (StringFormat f = new StringFormat())
            {
                HorzAlignment h = own ? o.HAlignment : HorzAlignment.Default;
                VertAlignment v = own ? o.VAlignment : VertAlignment.Default;
                f.Alignment = h == HorzAlignment.Center ? StringAlignment.Center : h == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
                f.LineAlignment = v == VertAlignment.Top ? StringAlignment.Near : v == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
                if (!own || o.WordWrap != WordWrap.Wrap) f.FormatFlags |= StringFormatFlags.NoWrap;
                f.Trimming = StringTrimming.EllipsisCharacter;
                f.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
                Color fore = a.ForeColor.IsEmpty ? defaultFore : a.ForeColor;
                cache.Graphics.DrawString(text, a.Font, cache.GetSolidBrush(fore), r, f);
            }
        }

        internal static void DrawCheck(Graphics g, Rectangle bounds, CheckState state, bool disabled)
        {
            const int size = 13;
            Rectangle box = new Rectangle(bounds.X + (bounds.Width - size) / 2, bounds.Y + (bounds.Height - size) / 2, size - 1, size - 1);
            Color border = disabled ? SystemColors.ControlDark : SystemColors.ControlDarkDark;
            Color mark = disabled ? SystemColors.GrayText : SystemColors.ControlText;
            using (Brush back = new SolidBrush(disabled ? SystemColors.Control : SystemColors.Window)) g.FillRectangle(back, box);
            using (Pen p = new Pen(border)) g.DrawRectangle(p, box);
            if (state == CheckState.Indeterminate)
            {
                using (Brush b = new SolidBrush(SystemColors.ControlDark)) g.FillRectangle(b, Rectangle.Inflate(box, -3, -3));
            }
            else if (state == CheckState.Checked)
            {
                using (Pen p = new Pen(mark, 2))
                    g.DrawLines(p, new[] { new Point(box.X + 3, box.Y + 6), new Point(box.X + 5, box.Y + 9), new Point(box.X + 10, box.Y + 3) });
            }
        }
    }
}
