// Stand-in for the DevExpress WinForms suite: the base of grid views, their options, events, layout info and input handler, built on Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base.Handler;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class ColumnViewOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
        // When false no cell of the view can be changed by the user.
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        // When true the Tab key moves the input focus out of the grid.
        public bool FocusLeaveOnTab { get; set; }
    }

    public class ColumnViewOptionsSelection
    {
        internal Action Changed;
        bool multiSelect;
        // Lets the user select several rows (Ctrl/Shift with the mouse or the arrow keys).
        public bool MultiSelect
        {
            get { return multiSelect; }
            set { if (multiSelect == value) return; multiSelect = value; if (Changed != null) Changed(); }
        }
    }

    public class ColumnViewOptionsView
    {
        internal Action Changed;
        ShowFilterPanelMode showFilterPanelMode;
        public ShowFilterPanelMode ShowFilterPanelMode
        {
            get { return showFilterPanelMode; }
            set { showFilterPanelMode = value; if (Changed != null) Changed(); }
        }
    }

    public class ColumnViewOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
    }

    // A grid view: the part of a grid that lays out and paints its rows and reacts to input. The kind of view
    // (ViewName) names the registrator of the owning grid that makes its layout info and input handler.
    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        BaseViewInfo viewInfo;
        BaseViewHandler handler;
        int initCount;

        protected BaseView() { Name = ""; }

        public string Name { get; set; }
        public object Tag { get; set; }

        // The kind of view; a registrator with this name in the owning grid makes its layout info and handler.
        protected internal virtual string ViewName { get { return "BaseView"; } }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                GridControl old = gridControl;
                gridControl = value;
                viewInfo = null;
                handler = null;
                if (old != null)
                {
                    if (old.MainViewCore == this) old.MainView = null;
                    old.ViewCollection.Remove(this);
                }
                if (value != null) value.ViewCollection.Add(this);
                OnGridControlChanged();
            }
        }

        public bool IsMainView { get { return gridControl != null && gridControl.MainViewCore == this; } }

        public bool IsInitializing { get { return initCount > 0; } }

        internal BaseInfoRegistrator Registrator
        {
            get
            {
                BaseInfoRegistrator r = gridControl != null ? gridControl.AvailableViews[ViewName] : null;
                return r ?? CreateDefaultRegistrator();
            }
        }

        internal abstract BaseInfoRegistrator CreateDefaultRegistrator();

        // Layout info made by the registrator of this view kind.
        internal BaseViewInfo BaseViewInfoCore
        {
            get
            {
                if (viewInfo == null)
                {
                    viewInfo = Registrator.CreateViewInfo(this);
                    if (viewInfo == null || viewInfo.View != this) viewInfo = CreateDefaultRegistrator().CreateViewInfo(this);
                }
                return viewInfo;
            }
        }

        internal BaseViewHandler Handler
        {
            get
            {
                if (handler == null)
                {
                    handler = Registrator.CreateHandler(this);
                    if (handler == null || handler.View != this) handler = CreateDefaultRegistrator().CreateHandler(this);
                }
                return handler;
            }
        }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;

        internal void RaiseClick(EventArgs e) { if (Click != null) Click(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { if (DoubleClick != null) DoubleClick(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { if (KeyDown != null) KeyDown(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { if (KeyUp != null) KeyUp(this, e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { if (KeyPress != null) KeyPress(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { if (MouseDown != null) MouseDown(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { if (MouseUp != null) MouseUp(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { if (MouseMove != null) MouseMove(this, e); }

        // Repaints the view.
        public virtual void Invalidate()
        {
            if (gridControl != null && IsMainView) gridControl.Invalidate();
        }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) OnEndInit();
        }

        protected virtual void OnEndInit() { LayoutChanged(); }
        protected virtual void OnGridControlChanged() { }

        // Re-reads the rows from the data source.
        public abstract void RefreshData();

        // Recomputes the layout and repaints.
        public abstract void LayoutChanged();

        internal abstract void SetDataSource(object dataSource);
        // Stops listening to the data source without raising any event (the grid is being disposed).
        internal abstract void ReleaseDataSource();
        internal abstract void OnMainViewChanged(bool isMain);
        internal abstract void OnScroll();
        internal abstract void Draw(GraphicsCache cache, Rectangle clip);

        protected override void Dispose(bool disposing)
        {
            if (disposing && gridControl != null) GridControl = null;
            base.Dispose(disposing);
        }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    // Asks for (IsGetData) or hands over (IsSetData) the value of an unbound column in one data-source row.
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }
        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public object Row { get; private set; }
        public object Value { get; set; }
        public bool IsGetData { get; private set; }
        public bool IsSetData { get { return !IsGetData; } }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    // Lets a handler replace the text shown for a cell (or a group row's value).
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, int rowHandle, int listSourceRowIndex, object value, string displayText, bool isForGroupRow)
        {
            Column = column;
            RowHandle = rowHandle;
            ListSourceRowIndex = listSourceRowIndex;
            Value = value;
            DisplayText = displayText;
            IsForGroupRow = isForGroupRow;
        }
        public GridColumn Column { get; private set; }
        public int RowHandle { get; private set; }
        public int GroupRowHandle { get { return IsForGroupRow ? RowHandle : 0; } }
        public int ListSourceRowIndex { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
        public bool IsForGroupRow { get; private set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    // Raised for each comparison while sorting by a column whose SortMode is Custom. A handler that sets Handled
    // gives the ascending order of the two rows in Result (negative, 0, positive); the grid reverses it for a
    // descending sort.
    public class CustomColumnSortEventArgs : EventArgs
    {
        internal CustomColumnSortEventArgs() { }

        public GridColumn Column { get; internal set; }
        public object Value1 { get; internal set; }
        public object Value2 { get; internal set; }
        public object RowObject1 { get; internal set; }
        public object RowObject2 { get; internal set; }
        public int ListSourceRowIndex1 { get; internal set; }
        public int ListSourceRowIndex2 { get; internal set; }
        public ColumnSortOrder SortOrder { get; internal set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    // Base of the custom-draw arguments: where to draw, with which appearance and cache. A handler that sets
    // Handled has drawn the element itself; otherwise the view draws it as usual.
    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
        }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }

    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
            : base(cache, bounds, appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    // Custom draw of a whole row object (a group row): Painter.DrawObject(Info) draws it the default way.
    public class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowObjectCustomDrawEventArgs(GraphicsCache cache, int rowHandle, ObjectPainter painter, ObjectInfoArgs info, AppearanceObject appearance)
            : base(cache, info.Bounds, appearance)
        {
            RowHandle = rowHandle;
            Painter = painter;
            Info = info;
        }
        public int RowHandle { get; private set; }
        public ObjectPainter Painter { get; private set; }
        public ObjectInfoArgs Info { get; private set; }
    }

    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    // Layout of a view: where its parts are inside the grid's client area.
    public abstract class BaseViewInfo
    {
        protected BaseViewInfo(BaseView view) { View = view; }

        public BaseView View { get; private set; }
        public Rectangle Bounds { get; protected set; }
        public bool IsReady { get; protected set; }

        // Recomputes the layout for the grid's current size, data and scroll position.
        public abstract void Calc();
    }
}

namespace DevExpress.XtraGrid.Views.Base.Handler
{
    // Turns the grid's mouse and keyboard input into view events and view actions.
    public class BaseViewHandler
    {
        public BaseViewHandler(BaseView view) { View = view; }

        public BaseView View { get; private set; }

        internal void ProcessKeyDown(KeyEventArgs e) { OnKeyDown(e); }
        internal void ProcessKeyUp(KeyEventArgs e) { OnKeyUp(e); }
        internal void ProcessKeyPress(KeyPressEventArgs e) { OnKeyPress(e); }
        internal void ProcessMouseDown(MouseEventArgs e) { OnMouseDown(DXMouseEventArgs.GetMouseArgs(e)); }
        internal void ProcessMouseUp(MouseEventArgs e) { OnMouseUp(DXMouseEventArgs.GetMouseArgs(e)); }
        internal void ProcessMouseMove(MouseEventArgs e) { OnMouseMove(DXMouseEventArgs.GetMouseArgs(e)); }
        internal void ProcessMouseWheel(MouseEventArgs e) { OnMouseWheel(DXMouseEventArgs.GetMouseArgs(e)); }
        internal void ProcessClick(EventArgs e) { OnClick(e); }
        internal void ProcessDoubleClick(EventArgs e) { OnDoubleClick(e); }

        // Each of these raises the view's event of the same name; derived handlers add the view's own
        // reaction after calling the base, unless a handler of the event set Handled.
        protected virtual void OnKeyDown(KeyEventArgs e) { View.RaiseKeyDown(e); }
        protected virtual void OnKeyUp(KeyEventArgs e) { View.RaiseKeyUp(e); }
        protected virtual void OnKeyPress(KeyPressEventArgs e) { View.RaiseKeyPress(e); }
        protected virtual void OnMouseDown(MouseEventArgs e) { View.RaiseMouseDown(e); }
        protected virtual void OnMouseUp(MouseEventArgs e) { View.RaiseMouseUp(e); }
        protected virtual void OnMouseMove(MouseEventArgs e) { View.RaiseMouseMove(e); }
        protected virtual void OnMouseWheel(MouseEventArgs e) { }
        protected virtual void OnClick(EventArgs e) { View.RaiseClick(e); }
        protected virtual void OnDoubleClick(EventArgs e) { View.RaiseDoubleClick(e); }

        protected static bool IsHandled(MouseEventArgs e)
        {
            DXMouseEventArgs dx = e as DXMouseEventArgs;
            return dx != null && dx.Handled;
        }
    }
}
