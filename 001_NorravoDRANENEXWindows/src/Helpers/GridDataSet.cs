using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;

namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// A report's table as the grid shows it: its columns (each column's Tag is a GridColumnTag
    /// whose DataIndex is the position of the column's cell in every row) and its rows.
    /// </summary>
    public class GridDataSet
    {
        private readonly List<GridColumn> columns = new List<GridColumn>();
        private readonly List<GridDataSetItem> items = new List<GridDataSetItem>();

        /// <summary>
        /// The columns in the order they were added.
        /// </summary>
        public List<GridColumn> Columns
        {
            get { return this.columns; }
        }

        /// <summary>
        /// The rows in the order they were added.
        /// </summary>
        public List<GridDataSetItem> Items
        {
            get { return this.items; }
        }
    }
}
