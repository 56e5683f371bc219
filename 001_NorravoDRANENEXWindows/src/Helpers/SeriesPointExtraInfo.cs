namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// What a chart point (its Tag) or a grid cell carries besides its value: the texts of its tool
    /// tip and the host it stands for.
    /// </summary>
    public class SeriesPointExtraInfo
    {
        /// <summary>
        /// The texts shown for a point.
        /// </summary>
        public class SeriesPointToolTip
        {
            /// <summary>
            /// The point's x label.
            /// </summary>
            public string Argument { get; set; }

            /// <summary>
            /// The point's value, formatted with its unit.
            /// </summary>
            public string Value { get; set; }

            /// <summary>
            /// A further line (e.g. the date, or the drive's free space); null or empty for none.
            /// </summary>
            public string Annotation { get; set; }

            /// <summary>
            /// The text of the point's label on the chart; null for the plain value.
            /// </summary>
            public string Label { get; set; }
        }

        public SeriesPointToolTip ToolTip { get; set; }

        /// <summary>
        /// GUID of the host the point stands for; null when the report names no host.
        /// </summary>
        public string HostGUID { get; set; }
    }
}
