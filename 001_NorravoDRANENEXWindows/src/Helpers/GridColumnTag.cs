using DevExpress.Data;
using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// What a report grid column carries in its Tag: where its cells are in the rows and how the
    /// column is shown, ordered and formatted.
    /// </summary>
    public class GridColumnTag
    {
        public GridColumnTag()
        {
            this.SortIndex = -1;
        }

        /// <summary>
        /// Position of the column's cell in GridDataSetItem.Values.
        /// </summary>
        public int DataIndex { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Position among the visible columns; int.MaxValue when the report asks for none (the
        /// column then comes after the placed ones, in the order it was added).
        /// </summary>
        public int VisibleIndex { get; set; }

        /// <summary>
        /// Position among the sorted columns; -1 when the column is not sorted.
        /// </summary>
        public int SortIndex { get; set; }

        public ColumnSortOrder SortOrder { get; set; }

        /// <summary>
        /// Kind of the column's values.
        /// </summary>
        public RPEntityValueType ValueType { get; set; }

        /// <summary>
        /// Unit of the column's values (size, percent, temperature ...), which chooses their format.
        /// </summary>
        public RPMeasureUnitType Unit { get; set; }
    }
}
