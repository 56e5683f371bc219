// Stand-in for the DevExpress WinForms suite: painting helpers (GraphicsCache, XPaint, object painters and their info), built on Windows Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Paint
{
    // Low-level drawing on a Graphics.
    public class XPaint
    {
        static readonly XPaint graphics = new XPaint();
        public static XPaint Graphics { get { return graphics; } }

        public virtual void FillRectangle(System.Drawing.Graphics g, Brush brush, Rectangle r)
        {
            if (r.Width > 0 && r.Height > 0) g.FillRectangle(brush, r);
        }

        public virtual void DrawRectangle(System.Drawing.Graphics g, Pen pen, Rectangle r) { g.DrawRectangle(pen, r); }

        public virtual void DrawFocusRectangle(System.Drawing.Graphics g, Rectangle r, Color foreColor, Color backColor)
        {
            ControlPaint.DrawFocusRectangle(g, r, foreColor, backColor);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    using DevExpress.Utils.Paint;

    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    // A Graphics with brushes and pens kept for reuse while one paint pass lasts.
    public class GraphicsCache : IDisposable
    {
        readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();
        readonly Dictionary<Color, Pen> pens = new Dictionary<Color, Pen>();

        public GraphicsCache(Graphics g) { Graphics = g; Paint = XPaint.Graphics; }
        public GraphicsCache(PaintEventArgs e) : this(e.Graphics) { }

        public Graphics Graphics { get; private set; }
        public XPaint Paint { get; set; }

        public Brush GetSolidBrush(Color color)
        {
            SolidBrush b;
            if (!brushes.TryGetValue(color, out b)) { b = new SolidBrush(color); brushes[color] = b; }
            return b;
        }

        public Pen GetPen(Color color)
        {
            Pen p;
            if (!pens.TryGetValue(color, out p)) { p = new Pen(color); pens[color] = p; }
            return p;
        }

        public void FillRectangle(Brush brush, Rectangle r) { Paint.FillRectangle(Graphics, brush, r); }
        public void FillRectangle(Color color, Rectangle r) { FillRectangle(GetSolidBrush(color), r); }
        public void DrawRectangle(Pen pen, Rectangle r) { Paint.DrawRectangle(Graphics, pen, r); }

        public void DrawString(string text, Font font, Brush brush, Rectangle r, StringFormat format)
        {
            if (string.IsNullOrEmpty(text)) return;
            Graphics.DrawString(text, font, brush, r, format);
        }

        public SizeF CalcTextSize(string text, Font font, StringFormat format, int maxWidth)
        {
            return Graphics.MeasureString(text ?? "", font, maxWidth, format);
        }

        public void Dispose()
        {
            foreach (SolidBrush b in brushes.Values) b.Dispose();
            foreach (Pen p in pens.Values) p.Dispose();
            brushes.Clear(); pens.Clear();
        }
    }

    // What a painter needs to draw one element: where, in which state, with which cache.
    public class ObjectInfoArgs
    {
        XPaint paint;

        public ObjectInfoArgs() { }
        public ObjectInfoArgs(GraphicsCache cache) { Cache = cache; }
        public ObjectInfoArgs(GraphicsCache cache, Rectangle bounds, ObjectState state) { Cache = cache; Bounds = bounds; State = state; }

        public GraphicsCache Cache { get; set; }
        public Graphics Graphics { get { return Cache != null ? Cache.Graphics : null; } }
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
        public XPaint Paint
        {
            get { return paint ?? (Cache != null ? Cache.Paint : XPaint.Graphics); }
            set { paint = value; }
        }
    }

    // Info for an element drawn with an appearance (background, text colour, font).
    public class StyleObjectInfoArgs : ObjectInfoArgs
    {
        public StyleObjectInfoArgs() { Appearance = new AppearanceObject(); }
        public StyleObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance)
            : base(cache, bounds, ObjectState.Normal) { Appearance = appearance ?? new AppearanceObject(); }

        public AppearanceObject Appearance { get; set; }
    }

    // Info for a header (column or band caption) with extra elements drawn inside it (sort glyph, filter button, ...).
    public class HeaderObjectInfoArgs : StyleObjectInfoArgs
    {
        readonly DrawElementInfoCollection innerElements = new DrawElementInfoCollection();

        public string Caption { get; set; }
        public Rectangle CaptionRect { get; set; }
        public DrawElementInfoCollection InnerElements { get { return innerElements; } }
    }

    // One element drawn inside another: its painter and info.
    public class DrawElementInfo
    {
        public DrawElementInfo(ObjectPainter painter, ObjectInfoArgs info) { ElementPainter = painter; ElementInfo = info; Visible = true; }
        public ObjectPainter ElementPainter { get; set; }
        public ObjectInfoArgs ElementInfo { get; set; }
        public bool Visible { get; set; }
    }

    public class DrawElementInfoCollection : Collection<DrawElementInfo>
    {
        // Draws each visible element with its painter on the cache of the owner.
        public void Draw(ObjectInfoArgs owner)
        {
            foreach (DrawElementInfo d in this)
            {
                if (!d.Visible || d.ElementPainter == null || d.ElementInfo == null) continue;
                if (d.ElementInfo.Cache == null) d.ElementInfo.Cache = owner.Cache;
                d.ElementPainter.DrawObject(d.ElementInfo);
            }
        }
    }

    // Draws an element from its info: the background of its appearance and, for headers, the caption,
    // a raised border and the inner elements. Painters of particular elements override DrawObject.
    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e)
        {
            if (e == null || e.Cache == null) return;
            StyleObjectInfoArgs style = e as StyleObjectInfoArgs;
            Color back = style != null ? style.Appearance.GetBackColor(SystemColors.Control) : SystemColors.Control;
            e.Paint.FillRectangle(e.Graphics, e.Cache.GetSolidBrush(back), e.Bounds);
            HeaderObjectInfoArgs header = e as HeaderObjectInfoArgs;
            if (header == null) return;
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds, (e.State & ObjectState.Pressed) != 0 ? Border3DStyle.SunkenOuter : Border3DStyle.RaisedInner);
            Rectangle textRect = header.CaptionRect.IsEmpty ? Rectangle.Inflate(e.Bounds, -3, -1) : header.CaptionRect;
            header.Appearance.DrawString(e.Cache, header.Caption, textRect);
            header.InnerElements.Draw(e);
        }

        // The size the element needs for its content.
        public virtual Rectangle CalcObjectMinBounds(ObjectInfoArgs e)
        {
            HeaderObjectInfoArgs header = e as HeaderObjectInfoArgs;
            if (header == null || e.Graphics == null) return Rectangle.Empty;
            Size s = Size.Ceiling(e.Graphics.MeasureString(header.Caption ?? "", header.Appearance.Font));
            return new Rectangle(0, 0, s.Width + 6, s.Height + 2);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    // The drawing style a control uses: its own, or the application-wide Default one.
    public class UserLookAndFeel
    {
        static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel(null);
        LookAndFeelStyle style = LookAndFeelStyle.Skin;
        bool useDefault = true;

        public UserLookAndFeel(object ownerControl) { OwnerControl = ownerControl; }

        public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }
        public object OwnerControl { get; private set; }
        public event EventHandler StyleChanged;

        public LookAndFeelStyle Style { get { return style; } set { if (style != value) { style = value; OnStyleChanged(); } } }
        public bool UseDefaultLookAndFeel { get { return useDefault; } set { if (useDefault != value) { useDefault = value; OnStyleChanged(); } } }

        // The style in force: the own one, or the Default one while UseDefaultLookAndFeel is on.
        public LookAndFeelStyle ActiveStyle
        {
            get { return useDefault && this != defaultLookAndFeel ? defaultLookAndFeel.Style : style; }
        }

        public void SetFlatStyle() { Style = LookAndFeelStyle.Flat; }

        void OnStyleChanged()
        {
            if (StyleChanged != null) StyleChanged(this, EventArgs.Empty);
            System.Windows.Forms.Control c = OwnerControl as System.Windows.Forms.Control;
            if (c != null) c.Invalidate();
        }
    }

    public static class LookAndFeelHelper
    {
        // The colour a system colour has under the given look and feel. This stand-in draws every style with the
        // Windows palette, so a system colour resolves to its current value; other colours are returned as they are.
        public static Color GetSystemColor(UserLookAndFeel lookAndFeel, Color color)
        {
            if (color.IsSystemColor) return Color.FromArgb(color.ToArgb());
            return color;
        }
    }
}
