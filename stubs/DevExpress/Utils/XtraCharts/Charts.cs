// Stand-in for the DevExpress WinForms suite: chart data (series, their points and labels) and a chart control holding them, built on Windows Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, Pie, Line, Area, Point }
    public enum SortingMode { None, Ascending, Descending }
    public enum SeriesPointKey { Argument, Value_1, Value_2, Value_3, Value_4 }
    public enum ResolveOverlappingMode { None, Default, HideOverlapped, JustifyAroundPoint, JustifyAllAroundPoint }

    // One point of a series: its argument and one or more values.
    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values)
        {
            Argument = Convert.ToString(argument, CultureInfo.CurrentCulture);
            Values = values != null ? (double[])values.Clone() : new double[0];
        }

        // Values that are not numbers are converted: numeric text is parsed, a date counts as its OLE date.
        public SeriesPoint(object argument, params object[] values)
        {
            Argument = Convert.ToString(argument, CultureInfo.CurrentCulture);
            Values = values == null ? new double[0] : values.Select(ToDouble).ToArray();
        }

        public string Argument { get; set; }
        public double[] Values { get; set; }
        public object Tag { get; set; }

        public double GetValue(int index) { return index < Values.Length ? Values[index] : double.NaN; }

        static double ToDouble(object v)
        {
            if (v == null || v is DBNull) return double.NaN;
            if (v is DateTime) return ((DateTime)v).ToOADate();
            if (v is TimeSpan) return ((TimeSpan)v).TotalDays;
            string s = v as string;
            if (s != null)
            {
                double d;
                if (double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return d;
                if (double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d)) return d;
                return double.NaN;
            }
            try { return Convert.ToDouble(v, CultureInfo.CurrentCulture); }
            catch (InvalidCastException) { return double.NaN; }
            catch (FormatException) { return double.NaN; }
        }
    }

    public class SeriesPointCollection : Collection<SeriesPoint>
    {
        public void AddRange(SeriesPoint[] points) { foreach (SeriesPoint p in points) Add(p); }
    }

    // How the labels of a series' points are shown.
    public class SeriesLabelBase
    {
        public bool Visible { get; set; } = true;
        public ResolveOverlappingMode ResolveOverlappingMode { get; set; }
    }

    // A named row of points shown with one view (bars, pie slices, ...).
    public class Series
    {
        readonly SeriesPointCollection points = new SeriesPointCollection();
        readonly SeriesLabelBase label = new SeriesLabelBase();

        public Series() : this("", ViewType.Bar) { }
        public Series(string name, ViewType viewType) { Name = name; View = viewType; Visible = true; }

        public string Name { get; set; }
        public ViewType View { get; set; }
        public bool Visible { get; set; }
        public object Tag { get; set; }
        public SeriesPointCollection Points { get { return points; } }
        public SeriesLabelBase Label { get { return label; } }
        public SortingMode SeriesPointsSorting { get; set; }
        public SeriesPointKey SeriesPointsSortingKey { get; set; }

        // The points in the order they are shown, following SeriesPointsSorting and SeriesPointsSortingKey.
        public IList<SeriesPoint> GetSortedPoints()
        {
            if (SeriesPointsSorting == SortingMode.None) return points.ToList();
            Comparison<SeriesPoint> cmp;
            if (SeriesPointsSortingKey == SeriesPointKey.Argument)
                cmp = (a, b) => string.Compare(a.Argument, b.Argument, StringComparison.CurrentCulture);
            else
            {
                int index = (int)SeriesPointsSortingKey - (int)SeriesPointKey.Value_1;
                cmp = (a, b) => a.GetValue(index).CompareTo(b.GetValue(index));
            }
            List<SeriesPoint> sorted = points.ToList();
            // stable: equal keys keep their order
            List<KeyValuePair<int, SeriesPoint>> indexed = sorted.Select((p, i) => new KeyValuePair<int, SeriesPoint>(i, p)).ToList();
            indexed.Sort((x, y) =>
            {
                int c = cmp(x.Value, y.Value);
                if (SeriesPointsSorting == SortingMode.Descending) c = -c;
                return c != 0 ? c : x.Key.CompareTo(y.Key);
            });
            return indexed.Select(kv => kv.Value).ToList();
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        public void AddRange(Series[] series) { foreach (Series s in series) Add(s); }
    }

    // A label placed on an axis at a given axis value.
    public class CustomAxisLabel
    {
        public CustomAxisLabel() { Name = ""; Visible = true; }
        public CustomAxisLabel(string name, object axisValue) { Name = name; AxisValue = axisValue; Visible = true; }

        public string Name { get; set; }
        public object AxisValue { get; set; }
        public bool Visible { get; set; }

        // The axis value in its invariant text form.
        public string AxisValueSerializable
        {
            get { return Convert.ToString(AxisValue, CultureInfo.InvariantCulture); }
            set { AxisValue = value; }
        }
    }

    // The chart control keeps its series; drawing them is not part of this stand-in yet (it paints its background).
    public class ChartControl : Control
    {
        readonly SeriesCollection series = new SeriesCollection();

        public ChartControl() { BackColor = Color.White; SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }

        public SeriesCollection Series { get { return series; } }
    }
}
