namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// One value of a report's data as a chart point takes it, with whether the service sent it
    /// empty.
    /// </summary>
    public class ChartDataValue
    {
        public ChartDataValue(object value)
        {
            this.Value = value;
        }

        public object Value { get; set; }

        /// <summary>
        /// True when the service sent no value; Value then holds only a filler.
        /// </summary>
        public bool IsEmpty { get; set; }
    }
}
