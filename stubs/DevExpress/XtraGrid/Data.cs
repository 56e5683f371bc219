// Stand-in for the DevExpress WinForms suite: data-layer enums and selection events used by the grid, built on Windows Forms.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    // Sort direction of a column.
    public enum ColumnSortOrder { None, Ascending, Descending }

    // The type of the values an unbound column holds; Bound means the column reads its field from the data source.
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, int.MinValue) { }

        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        // Add/Remove for one row (ControllerRow is its row handle), Refresh when the whole selection changed.
        public CollectionChangeAction Action { get; private set; }
        public int ControllerRow { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
