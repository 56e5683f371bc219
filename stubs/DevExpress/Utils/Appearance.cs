// Stand-in for the DevExpress WinForms suite: appearance settings (colours, font, text options, formats), built on Windows Forms.
using System;
using System.Drawing;
using System.Globalization;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }

    // Which of an appearance's own settings are in force; the others come from the parent appearance.
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }

        // The StringFormat these options describe.
        public StringFormat GetStringFormat()
        {
            StringFormat f = new StringFormat();
            f.Alignment = ToAlignment(HAlignment, StringAlignment.Near);
            f.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near
                : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap != WordWrap.Wrap)
                f.FormatFlags |= StringFormatFlags.NoWrap;
            switch (Trimming)
            {
                case Trimming.None: f.Trimming = StringTrimming.None; break;
                case Trimming.Character: f.Trimming = StringTrimming.Character; break;
                case Trimming.Word: f.Trimming = StringTrimming.Word; break;
                case Trimming.EllipsisWord: f.Trimming = StringTrimming.EllipsisWord; break;
                case Trimming.EllipsisPath: f.Trimming = StringTrimming.EllipsisPath; break;
                default: f.Trimming = StringTrimming.EllipsisCharacter; break;
            }
            return f;
        }

        static StringAlignment ToAlignment(HorzAlignment a, StringAlignment def)
        {
            switch (a)
            {
                case HorzAlignment.Near: return StringAlignment.Near;
                case HorzAlignment.Center: return StringAlignment.Center;
                case HorzAlignment.Far: return StringAlignment.Far;
                default: return def;
            }
        }

        public void Assign(TextOptions source)
        {
            HAlignment = source.HAlignment; VAlignment = source.VAlignment;
            WordWrap = source.WordWrap; Trimming = source.Trimming;
        }
    }

    // Colours, font and text options of one visual element. A value that is not set (its Use* flag is off)
    // comes from the parent appearance, or from the system defaults.
    public class AppearanceObject
    {
        Color backColor = Color.Empty, foreColor = Color.Empty;
        Font font;
        readonly AppearanceOptions options = new AppearanceOptions();
        readonly TextOptions textOptions = new TextOptions();

        public AppearanceObject() { }
        public AppearanceObject(AppearanceObject parent) { ParentAppearance = parent; }

        public AppearanceObject ParentAppearance { get; set; }
        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }

        public Color BackColor
        {
            get
            {
                if (options.UseBackColor || ParentAppearance == null) return backColor;
                return ParentAppearance.BackColor;
            }
            set { backColor = value; options.UseBackColor = !value.IsEmpty; }
        }

        public Color ForeColor
        {
            get
            {
                if (options.UseForeColor || ParentAppearance == null) return foreColor;
                return ParentAppearance.ForeColor;
            }
            set { foreColor = value; options.UseForeColor = !value.IsEmpty; }
        }

        public Font Font
        {
            get
            {
                if ((options.UseFont || ParentAppearance == null) && font != null) return font;
                if (ParentAppearance != null) return ParentAppearance.Font;
                return System.Windows.Forms.Control.DefaultFont;
            }
            set { font = value; options.UseFont = value != null; }
        }

        // The text options in force: the own ones when UseTextOptions is on, otherwise the parent's.
        public TextOptions GetTextOptions()
        {
            if (options.UseTextOptions || ParentAppearance == null) return textOptions;
            return ParentAppearance.GetTextOptions();
        }

        public StringFormat GetStringFormat() { return GetTextOptions().GetStringFormat(); }

        public Color GetBackColor(Color fallback) { Color c = BackColor; return c.IsEmpty ? fallback : c; }
        public Color GetForeColor(Color fallback) { Color c = ForeColor; return c.IsEmpty ? fallback : c; }

        public Brush GetBackBrush(GraphicsCache cache)
        {
            return cache.GetSolidBrush(GetBackColor(SystemColors.Window));
        }

        public Brush GetForeBrush(GraphicsCache cache)
        {
            return cache.GetSolidBrush(GetForeColor(SystemColors.WindowText));
        }

        public void FillRectangle(GraphicsCache cache, Rectangle bounds)
        {
            cache.FillRectangle(GetBackBrush(cache), bounds);
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            using (StringFormat f = GetStringFormat())
                cache.DrawString(text, Font, GetForeBrush(cache), bounds, f);
        }

        public void Assign(AppearanceObject source)
        {
            backColor = source.backColor; foreColor = source.foreColor; font = source.font;
            options.UseBackColor = source.options.UseBackColor;
            options.UseForeColor = source.options.UseForeColor;
            options.UseFont = source.options.UseFont;
            options.UseTextOptions = source.options.UseTextOptions;
            textOptions.Assign(source.textOptions);
        }
    }

    // How a value is turned into display text.
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString))
                return Convert.ToString(value, Format ?? CultureInfo.CurrentCulture);
            object v = value;
            if (v is string s)
            {
                if (FormatType == FormatType.Numeric)
                {
                    decimal d;
                    if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) v = d;
                }
                else if (FormatType == FormatType.DateTime)
                {
                    DateTime t;
                    if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out t)) v = t;
                }
            }
            string pattern = FormatString.Contains("{0") ? FormatString : "{0:" + FormatString + "}";
            try { return string.Format(Format ?? CultureInfo.CurrentCulture, pattern, v); }
            catch (FormatException) { return Convert.ToString(v, CultureInfo.CurrentCulture); }
        }
    }

    // What a view's saved layout keeps about its columns.
    public class OptionsColumnLayout
    {
        public bool AddNewColumns { get; set; } = true;
        public bool RemoveOldColumns { get; set; } = true;
        public bool StoreLayout { get; set; } = true;
    }

    // Mouse arguments whose handler may mark the click as dealt with, so the control does no default work.
    public class DXMouseEventArgs : System.Windows.Forms.MouseEventArgs
    {
        public DXMouseEventArgs(System.Windows.Forms.MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta) { }

        public bool Handled { get; set; }

        public static DXMouseEventArgs GetMouseArgs(System.Windows.Forms.MouseEventArgs e)
        {
            DXMouseEventArgs dx = e as DXMouseEventArgs;
            return dx ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }
    }
}
