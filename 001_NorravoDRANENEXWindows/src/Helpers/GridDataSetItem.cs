using System.Collections.Generic;

namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// One row of a GridDataSet: one cell per column, at the column's DataIndex.
    /// </summary>
    public class GridDataSetItem
    {
        private readonly List<GridDataSetValue> values = new List<GridDataSetValue>();

        /// <summary>
        /// The row's cells in the order they were added.
        /// </summary>
        public List<GridDataSetValue> Values
        {
            get { return this.values; }
        }
    }
}
