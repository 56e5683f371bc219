using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// One cell of a GridDataSet row: its value and what the grid needs besides it.
    /// </summary>
    public class GridDataSetValue
    {
        public GridDataSetValue()
        {
        }

        public GridDataSetValue(object value)
        {
            this.Value = value;
        }

        /// <summary>
        /// The cell's value (a label text, a number, a date or a bool).
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// True when the service sent no value for the cell; Value then holds only a filler and
        /// the grid shows the empty placeholder of EntityType (ChartHelper.GetEmptyValue).
        /// </summary>
        public bool IsEmpty { get; set; }

        /// <summary>
        /// The entity type of the measure the value belongs to (Invalid for label cells).
        /// </summary>
        public Reporting.EntityTypeId EntityType { get; set; }

        /// <summary>
        /// The row's host (its GUID) when the report names one; null otherwise.
        /// </summary>
        public SeriesPointExtraInfo ExtraInfo { get; set; }
    }
}
