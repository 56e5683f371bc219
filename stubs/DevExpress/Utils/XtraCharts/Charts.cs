// Stand-in for the DevExpress WinForms suite: chart data (series, their points and labels) and a chart control that draws them (bars, pie slices, axes, legend), built on Windows Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// Only five view kinds exist here, and DrawBars draws Line, Area and Point series as bars as
    /// well. XtraCharts' ViewType has many more members, and it draws line, area and point views as
    /// lines, filled areas and markers.
    /// </summary>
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
        /// <summary>
        /// This mode is stored but never read: labels are drawn where they fall, overlapping or
        /// not. XtraCharts instead moves or hides overlapping labels according to this mode.
        /// </summary>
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
        // Raised after a series is added, replaced or removed (the chart redraws).
        internal event EventHandler Changed;

        public void AddRange(Series[] series) { foreach (Series s in series) Add(s); }

        protected override void InsertItem(int index, Series item) { base.InsertItem(index, item); OnChanged(); }
        protected override void SetItem(int index, Series item) { base.SetItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }

        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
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

    public class CustomAxisLabelCollection : Collection<CustomAxisLabel>
    {
        public void AddRange(CustomAxisLabel[] labels) { foreach (CustomAxisLabel l in labels) Add(l); }
    }

    // An axis of an XY diagram. With custom labels, the axis shows each label's Name at its AxisValue
    // (arguments without a custom label show the argument itself).
    public class Axis
    {
        readonly CustomAxisLabelCollection customLabels = new CustomAxisLabelCollection();

        public Axis() { Visible = true; }

        public bool Visible { get; set; }
        public CustomAxisLabelCollection CustomLabels { get { return customLabels; } }
    }

    public class AxisX : Axis { }
    public class AxisY : Axis { }

    // The area the series are drawn in: XYDiagram for bars (with axes), SimpleDiagram for pies.
    public abstract class Diagram { }

    public class XYDiagram : Diagram
    {
        readonly AxisX axisX = new AxisX();
        readonly AxisY axisY = new AxisY();

        public AxisX AxisX { get { return axisX; } }
        public AxisY AxisY { get { return axisY; } }
    }

    public class SimpleDiagram : Diagram { }

    // The legend: series names (bars) or point arguments (pie) with their colours, right of the diagram.
    public class Legend
    {
        public Legend() { Visible = true; }

        public bool Visible { get; set; }
    }

    // What is under a point of the chart control.
    public class ChartHitInfo
    {
        internal ChartHitInfo(Series series, SeriesPoint point) { Series = series; SeriesPoint = point; }

        public bool InSeries { get { return Series != null; } }
        public bool InSeriesPoint { get { return SeriesPoint != null; } }
        public Series Series { get; private set; }
        public SeriesPoint SeriesPoint { get; private set; }
    }

    // An axis label about to be drawn: its text may be changed.
    public class AxisLabelItem
    {
        internal AxisLabelItem(Axis axis, object axisValue, string text) { Axis = axis; AxisValue = axisValue; Text = text; }

        public Axis Axis { get; private set; }
        // The argument text (X axis) or the value as a double (Y axis).
        public object AxisValue { get; private set; }
        public string Text { get; set; }
    }

    public class CustomDrawAxisLabelEventArgs : EventArgs
    {
        internal CustomDrawAxisLabelEventArgs(AxisLabelItem item) { Item = item; }

        public AxisLabelItem Item { get; private set; }
    }

    public delegate void CustomDrawAxisLabelEventHandler(object sender, CustomDrawAxisLabelEventArgs e);

    // The chart control draws its visible series: when the first one is a pie, that series as pie
    // slices with "argument: value" labels; otherwise all of them as bars, side by side for each
    // argument, over a value axis with grid lines and an argument axis. The legend is drawn right of it.
    public class ChartControl : Control
    {
        static readonly Color[] Palette =
        {
            Color.FromArgb(0x4F, 0x81, 0xBD), Color.FromArgb(0xC0, 0x50, 0x4D), Color.FromArgb(0x9B, 0xBB, 0x59),
            Color.FromArgb(0x80, 0x64, 0xA2), Color.FromArgb(0x4B, 0xAC, 0xC6), Color.FromArgb(0xF7, 0x96, 0x46),
            Color.FromArgb(0x2C, 0x4D, 0x75), Color.FromArgb(0x77, 0x2C, 0x2A), Color.FromArgb(0x5F, 0x75, 0x30),
            Color.FromArgb(0x4D, 0x3B, 0x62), Color.FromArgb(0x27, 0x6A, 0x7C), Color.FromArgb(0xB6, 0x57, 0x08)
        };

        readonly SeriesCollection series = new SeriesCollection();
        readonly XYDiagram xyDiagram = new XYDiagram();
        readonly SimpleDiagram simpleDiagram = new SimpleDiagram();
        readonly Legend legend = new Legend();
        // Where each point was drawn, in drawing order (for CalcHitInfo).
        readonly List<KeyValuePair<GraphicsPath, ChartHitInfo>> hitAreas = new List<KeyValuePair<GraphicsPath, ChartHitInfo>>();

        public ChartControl()
        {
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            series.Changed += (s, e) => Invalidate();
        }

        public SeriesCollection Series { get { return series; } }

        // A SimpleDiagram when the first visible series is a pie, else the XYDiagram (kept with its axes).
        public Diagram Diagram
        {
            // With no visible series this gives the XYDiagram rather than null. In XtraCharts,
            // Diagram stays null until a series is added to the chart.
            get
            {
                Series first = series.FirstOrDefault(s => s.Visible);
                return first != null && first.View == ViewType.Pie ? (Diagram)simpleDiagram : xyDiagram;
            }
        }

        public Legend Legend { get { return legend; } }

        public event CustomDrawAxisLabelEventHandler CustomDrawAxisLabel;

        /// <summary>
        /// Only drawn points are hit here; a point on the legend, an axis or a label gives an empty
        /// ChartHitInfo. XtraCharts' hit info also reports those chart elements.
        /// </summary>
        public ChartHitInfo CalcHitInfo(Point point)
        {
            for (int i = hitAreas.Count - 1; i >= 0; i--)
            {
                if (hitAreas[i].Key.IsVisible(point)) return hitAreas[i].Value;
            }
            return new ChartHitInfo(null, null);
        }

        public ChartHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) ClearHitAreas();
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ClearHitAreas();
            List<Series> visible = series.Where(s => s.Visible).ToList();
            Rectangle area = Rectangle.Inflate(ClientRectangle, -8, -8);
            if (visible.Count == 0 || area.Width < 20 || area.Height < 20) return;

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            bool pie = visible[0].View == ViewType.Pie;
            IList<SeriesPoint> piePoints = pie ? visible[0].GetSortedPoints().Where(p => IsDrawable(p.GetValue(0)) && p.GetValue(0) > 0).ToList() : null;
            if (legend.Visible)
            {
                List<KeyValuePair<string, Color>> entries = pie
                    ? piePoints.Select((p, i) => new KeyValuePair<string, Color>(p.Argument, Palette[i % Palette.Length])).ToList()
                    : visible.Select((s, i) => new KeyValuePair<string, Color>(s.Name, Palette[i % Palette.Length])).ToList();
                area = DrawLegend(g, area, entries);
            }
            // Only the first visible series is drawn as a pie, and any other visible series are
            // left out. XtraCharts' SimpleDiagram lays out one pie for each pie series.
            if (pie) DrawPie(g, area, visible[0], piePoints);
            else DrawBars(g, area, visible);
        }

        static bool IsDrawable(double v) { return !double.IsNaN(v) && !double.IsInfinity(v); }

        static string FormatValue(double v) { return Math.Round(v, 2).ToString(CultureInfo.CurrentCulture); }

        void ClearHitAreas()
        {
            foreach (KeyValuePair<GraphicsPath, ChartHitInfo> area in hitAreas) area.Key.Dispose();
            hitAreas.Clear();
        }

        void AddHitArea(GraphicsPath path, Series s, SeriesPoint p) { hitAreas.Add(new KeyValuePair<GraphicsPath, ChartHitInfo>(path, new ChartHitInfo(s, p))); }

        string AxisLabelText(Axis axis, object axisValue, string text)
        {
            if (CustomDrawAxisLabel == null) return text;
            CustomDrawAxisLabelEventArgs args = new CustomDrawAxisLabelEventArgs(new AxisLabelItem(axis, axisValue, text));
            CustomDrawAxisLabel(this, args);
            return args.Item.Text;
        }

        // Draws the legend at the right edge of area (at most a third of its width); returns what is left.
        Rectangle DrawLegend(Graphics g, Rectangle area, List<KeyValuePair<string, Color>> entries)
        {
            if (entries.Count == 0) return area;
            int lineHeight = Font.Height + 4;
            int textWidth = (int)Math.Ceiling(entries.Max(en => g.MeasureString(en.Key ?? "", Font).Width));
            int width = Math.Min(textWidth + lineHeight + 12, area.Width / 3);
            Rectangle box = new Rectangle(area.Right - width, area.Top, width, Math.Min(area.Height, entries.Count * lineHeight + 8));
            using (Pen border = new Pen(Color.Silver))
            using (Brush text = new SolidBrush(ForeColor))
            using (StringFormat format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap, LineAlignment = StringAlignment.Center })
            {
                g.DrawRectangle(border, box);
                for (int i = 0; i < entries.Count && 4 + (i + 1) * lineHeight <= box.Height; i++)
                {
                    int y = box.Top + 4 + i * lineHeight;
                    using (Brush marker = new SolidBrush(entries[i].Value))
                    {
                        g.FillRectangle(marker, box.Left + 4, y + 3, lineHeight - 6, lineHeight - 6);
                    }
                    g.DrawString(entries[i].Key ?? "", Font, text, new RectangleF(box.Left + lineHeight + 2, y, box.Width - lineHeight - 4, lineHeight), format);
                }
            }
            return new Rectangle(area.Left, area.Top, area.Width - width - 8, area.Height);
        }

        void DrawPie(Graphics g, Rectangle area, Series s, IList<SeriesPoint> points)
        {
            double total = points.Sum(p => p.GetValue(0));
            if (total <= 0) return;
            // Room around the pie for the labels.
            int margin = s.Label.Visible ? Math.Min(area.Width, area.Height) / 5 : 0;
            int diameter = Math.Min(area.Width, area.Height) - 2 * margin;
            if (diameter < 10) return;
            Rectangle pieBounds = new Rectangle(area.Left + (area.Width - diameter) / 2, area.Top + (area.Height - diameter) / 2, diameter, diameter);
            PointF center = new PointF(pieBounds.Left + diameter / 2f, pieBounds.Top + diameter / 2f);
            float start = -90;
            using (Pen edge = new Pen(BackColor))
            using (Brush text = new SolidBrush(ForeColor))
            {
                for (int i = 0; i < points.Count; i++)
                {
                    float sweep = (float)(points[i].GetValue(0) / total * 360);
                    using (Brush fill = new SolidBrush(Palette[i % Palette.Length]))
                    {
                        g.FillPie(fill, pieBounds, start, sweep);
                    }
                    g.DrawPie(edge, pieBounds, start, sweep);
                    GraphicsPath path = new GraphicsPath();
                    path.AddPie(pieBounds, start, Math.Max(sweep, 0.01f));
                    AddHitArea(path, s, points[i]);
                    if (s.Label.Visible)
                    {
                        double middle = (start + sweep / 2) * Math.PI / 180;
                        string label = points[i].Argument + ": " + FormatValue(points[i].GetValue(0));
                        SizeF size = g.MeasureString(label, Font);
                        float x = center.X + (float)Math.Cos(middle) * (diameter / 2f + 6);
                        float y = center.Y + (float)Math.Sin(middle) * (diameter / 2f + 6);
                        // Labels on the left side end at the pie, those on the right start at it.
                        if (Math.Cos(middle) < 0) x -= size.Width;
                        g.DrawString(label, Font, text, x, y - size.Height / 2);
                    }
                    start += sweep;
                }
            }
        }

        void DrawBars(Graphics g, Rectangle area, List<Series> visible)
        {
            // The arguments in the order they first appear; one slot on the argument axis each.
            List<string> arguments = new List<string>();
            foreach (Series s in visible)
            {
                foreach (SeriesPoint p in s.GetSortedPoints())
                {
                    if (!arguments.Contains(p.Argument)) arguments.Add(p.Argument);
                }
            }
            if (arguments.Count == 0) return;
            List<double> values = visible.SelectMany(s => s.Points).Select(p => p.GetValue(0)).Where(IsDrawable).ToList();
            double min = Math.Min(0, values.Count == 0 ? 0 : values.Min());
            double max = Math.Max(0, values.Count == 0 ? 0 : values.Max());
            if (max <= min) max = min + 1;
            double step = NiceStep((max - min) / 5);
            double axisMin = Math.Floor(min / step) * step;
            double axisMax = Math.Ceiling(max / step) * step;

            // Value axis labels decide the left margin, argument labels the bottom one.
            List<KeyValuePair<double, string>> yLabels = new List<KeyValuePair<double, string>>();
            for (double v = axisMin; v <= axisMax + step / 2; v += step)
            {
                double rounded = Math.Round(v, 10);
                // AxisY.CustomLabels is never read, so the value axis shows only its computed
                // steps. XtraCharts shows custom labels on either axis.
                yLabels.Add(new KeyValuePair<double, string>(rounded, xyDiagram.AxisY.Visible ? AxisLabelText(xyDiagram.AxisY, rounded, FormatValue(rounded)) : ""));
            }
            List<string> xLabels = arguments.Select(a =>
            {
                CustomAxisLabel custom = xyDiagram.AxisX.CustomLabels.FirstOrDefault(l => l.Visible && l.AxisValueSerializable == a);
                return xyDiagram.AxisX.Visible ? AxisLabelText(xyDiagram.AxisX, a, custom != null ? custom.Name : a) : "";
            }).ToList();
            int left = (int)Math.Ceiling(yLabels.Max(l => g.MeasureString(l.Value, Font).Width)) + 6;
            float slot = (float)(area.Width - left) / arguments.Count;
            float widest = xLabels.Max(l => g.MeasureString(l, Font).Width);
            // Argument labels wider than their slot are written upwards.
            bool vertical = widest > slot;
            int bottom = (vertical ? (int)Math.Min(Math.Ceiling(widest), area.Height / 3) : Font.Height) + 6;
            Rectangle plot = new Rectangle(area.Left + left, area.Top + Font.Height / 2, area.Width - left, area.Height - bottom - Font.Height / 2);
            if (plot.Width < 10 || plot.Height < 10) return;
            slot = (float)plot.Width / arguments.Count;
            Func<double, float> yOf = v => (float)(plot.Bottom - (v - axisMin) / (axisMax - axisMin) * plot.Height);

            using (Pen gridPen = new Pen(Color.Gainsboro))
            using (Pen axisPen = new Pen(Color.Gray))
            using (Brush text = new SolidBrush(ForeColor))
            using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            using (StringFormat under = new StringFormat { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
            using (StringFormat upwards = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
            {
                foreach (KeyValuePair<double, string> label in yLabels)
                {
                    float y = yOf(label.Key);
                    g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                    g.DrawString(label.Value, Font, text, new RectangleF(area.Left, y - Font.Height, left - 4, 2 * Font.Height), right);
                }
                for (int a = 0; a < arguments.Count; a++)
                {
                    float x = plot.Left + a * slot;
                    if (vertical)
                    {
                        GraphicsState state = g.Save();
                        g.TranslateTransform(x + slot / 2, plot.Bottom + 4);
                        g.RotateTransform(-90);
                        g.DrawString(xLabels[a], Font, text, new RectangleF(-(bottom - 4), -Font.Height / 2f, bottom - 4, Font.Height), upwards);
                        g.Restore(state);
                    }
                    else
                    {
                        g.DrawString(xLabels[a], Font, text, new RectangleF(x, plot.Bottom + 3, slot, Font.Height), under);
                    }
                }

                // Each argument's slot holds one bar per series, side by side, in 80% of its width.
                float barWidth = slot * 0.8f / visible.Count;
                float zero = yOf(0);
                for (int i = 0; i < visible.Count; i++)
                {
                    using (Brush fill = new SolidBrush(Palette[i % Palette.Length]))
                    {
                        foreach (SeriesPoint p in visible[i].Points)
                        {
                            double v = p.GetValue(0);
                            if (!IsDrawable(v)) continue;
                            float x = plot.Left + arguments.IndexOf(p.Argument) * slot + slot * 0.1f + i * barWidth;
                            float y = yOf(v);
                            RectangleF bar = new RectangleF(x, Math.Min(y, zero), Math.Max(barWidth - 1, 1), Math.Max(Math.Abs(zero - y), 1));
                            g.FillRectangle(fill, bar);
                            GraphicsPath path = new GraphicsPath();
                            path.AddRectangle(bar);
                            AddHitArea(path, visible[i], p);
                            if (visible[i].Label.Visible)
                            {
                                string label = FormatValue(v);
                                SizeF size = g.MeasureString(label, Font);
                                g.DrawString(label, Font, text, x + (barWidth - size.Width) / 2, v >= 0 ? bar.Top - size.Height : bar.Bottom);
                            }
                        }
                    }
                }
                g.DrawLine(axisPen, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(axisPen, plot.Left, zero, plot.Right, zero);
            }
        }

        // 1, 2 or 5 times a power of ten, at least raw.
        static double NiceStep(double raw)
        {
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double fraction = raw / power;
            return (fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 5 ? 5 : 10) * power;
        }
    }
}
