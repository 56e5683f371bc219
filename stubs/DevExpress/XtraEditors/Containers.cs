// Stand-in for the DevExpress WinForms suite: forms, containers, labels, buttons and list boxes of XtraEditors, built on Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// An empty Form in this stub, unlike the DevExpress XtraForm, which paints its frame and title
    /// bar with the current skin and look-and-feel.
    /// </summary>
    public class XtraForm : Form
    {
    }

    // A user control whose Appearance sets its colours and font.
    public class XtraUserControl : UserControl
    {
        readonly AppearanceObject appearance = new AppearanceObject();

        public AppearanceObject Appearance { get { return appearance; } }

        protected override void OnHandleCreated(EventArgs e)
        {
            EditorAppearance.Apply(this, appearance);
            base.OnHandleCreated(e);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            EditorAppearance.Apply(this, appearance);
            base.OnParentChanged(e);
        }
    }

    // A panel with a single-line border (BorderStyles.NoBorder: none).
    public class PanelControl : Panel, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        BorderStyles borderStyle;

        public PanelControl()
        {
            BorderStyle = BorderStyles.Default;
        }

        public AppearanceObject Appearance { get { return appearance; } }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }
        public void EndInit() { EditorAppearance.Apply(this, appearance); }

        protected override void OnHandleCreated(EventArgs e)
        {
            EditorAppearance.Apply(this, appearance);
            base.OnHandleCreated(e);
        }
    }

    // A group box; ShowCaption = false hides its caption, BorderStyles.NoBorder its frame.
    public class GroupControl : GroupBox, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        BorderStyles borderStyle;
        bool showCaption = true;

        public AppearanceObject Appearance { get { return appearance; } }

        public BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; Invalidate(); }
        }

        public bool ShowCaption
        {
            get { return showCaption; }
            set { showCaption = value; Invalidate(); }
        }

        public void BeginInit() { }
        public void EndInit() { EditorAppearance.Apply(this, appearance); }

        protected override void OnHandleCreated(EventArgs e)
        {
            EditorAppearance.Apply(this, appearance);
            base.OnHandleCreated(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (showCaption && borderStyle != BorderStyles.NoBorder)
            {
                base.OnPaint(e);
                return;
            }
            if (borderStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            else if (showCaption)
                TextRenderer.DrawText(e.Graphics, Text, Font, new Point(6, 0), Enabled ? ForeColor : SystemColors.GrayText);
        }
    }

    /// <summary>
    /// A plain SplitContainer in this stub. The DevExpress control's own members, such as
    /// SplitterPosition, Horizontal and the SplitGroupPanel panels, are not offered, so code
    /// written against them will not compile here.
    /// </summary>
    public class SplitContainerControl : SplitContainer
    {
    }

    public enum LabelAutoSizeMode { Horizontal, None, Vertical }

    // A label drawn with its Appearance (colours, font, alignment, wrapping, trimming). AutoSizeMode: Horizontal
    // sizes it to its text on one line, Vertical keeps its width and fits the height to the wrapped text, None keeps
    // its size.
    public class LabelControl : Label
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Horizontal;
        bool sizing;

        public LabelControl()
        {
            base.AutoSize = false;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public AppearanceObject Appearance { get { return appearance; } }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; FitToText(); }
        }

        // Both styles 001 uses (Default, NoBorder) draw a label without a frame.
        public new BorderStyles BorderStyle { get; set; }

        // The controller (a layout control) whose style the label follows; this stand-in keeps it only.
        public object StyleController { get; set; }

        Font TextFont { get { return appearance.Options.UseFont && appearance.Font != null ? appearance.Font : Font; } }

        TextFormatFlags GetFlags(bool wrap)
        {
            TextOptions options = appearance.TextOptions;
            TextFormatFlags flags = TextFormatFlags.NoPrefix;
            switch (options.HAlignment)
            {
                case HorzAlignment.Center: flags |= TextFormatFlags.HorizontalCenter; break;
                case HorzAlignment.Far: flags |= TextFormatFlags.Right; break;
            }
            switch (options.VAlignment)
            {
                case VertAlignment.Center: flags |= TextFormatFlags.VerticalCenter; break;
                case VertAlignment.Bottom: flags |= TextFormatFlags.Bottom; break;
            }
            if (wrap) flags |= TextFormatFlags.WordBreak;
            else flags |= TextFormatFlags.SingleLine;
            if (options.Trimming != Trimming.None && options.Trimming != Trimming.Default) flags |= TextFormatFlags.EndEllipsis;
            return flags;
        }

        bool Wraps
        {
            get
            {
                WordWrap w = appearance.TextOptions.WordWrap;
                return w == WordWrap.Wrap || (w == WordWrap.Default && autoSizeMode == LabelAutoSizeMode.Vertical);
            }
        }

        // Resizes the label to its text as AutoSizeMode says (not while docked, nor in a layout control, whose
        // items size their controls).
        void FitToText()
        {
            if (sizing || Dock != DockStyle.None || autoSizeMode == LabelAutoSizeMode.None || Parent is DevExpress.XtraLayout.LayoutControl) return;
            sizing = true;
            try
            {
                if (autoSizeMode == LabelAutoSizeMode.Horizontal)
                {
                    Size s = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, TextFont, new Size(int.MaxValue, int.MaxValue), GetFlags(false));
                    Size = new Size(s.Width + Padding.Horizontal, s.Height + Padding.Vertical);
                }
                else
                {
                    int width = Math.Max(1, Width - Padding.Horizontal);
                    Size s = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, TextFont, new Size(width, int.MaxValue), GetFlags(Wraps));
                    Height = s.Height + Padding.Vertical;
                }
            }
            finally { sizing = false; }
        }

        // Takes over the appearance's colours and refits the text; called before painting and on the events
        // after which the appearance is usually changed.
        void SyncAppearance()
        {
            if (appearance.Options.UseBackColor && BackColor != appearance.BackColor) BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor && ForeColor != appearance.ForeColor) ForeColor = appearance.ForeColor;
            FitToText();
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitToText(); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitToText(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (autoSizeMode == LabelAutoSizeMode.Vertical) FitToText(); }
        protected override void OnHandleCreated(EventArgs e) { SyncAppearance(); base.OnHandleCreated(e); }
        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); SyncAppearance(); Invalidate(); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); SyncAppearance(); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            SyncAppearance();
            Rectangle bounds = new Rectangle(Padding.Left, Padding.Top,
                ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, Text, TextFont, bounds, color, GetFlags(Wraps));
        }
    }

    // A push button whose Appearance sets its colours and font.
    public class SimpleButton : Button
    {
        readonly AppearanceObject appearance = new AppearanceObject();

        public AppearanceObject Appearance { get { return appearance; } }

        protected override void OnHandleCreated(EventArgs e)
        {
            EditorAppearance.Apply(this, appearance);
            base.OnHandleCreated(e);
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public new ListBoxItemCollection Items { get { return (ListBoxItemCollection)base.Items; } }

        protected override ObjectCollection CreateItemCollection() { return new ListBoxItemCollection(this); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // A list of CheckedListBoxItems with check boxes. An item shows its Description, else the DisplayMember
    // property of its Value, else its Value; the user cannot change the check of an item that is not Enabled.
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        readonly CheckedListBoxItemCollection items = new CheckedListBoxItemCollection();
        BorderStyles borderStyle;

        public CheckedListBoxControl()
        {
            FormattingEnabled = true;
            items.Attach(this);
            BorderStyle = BorderStyles.Default;
        }

        public new CheckedListBoxItemCollection Items { get { return items; } }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            CheckedListBoxItem item = e.ListItem as CheckedListBoxItem;
            if (item != null)
            {
                object shown = item.Description;
                if (shown == null && item.Value != null && !string.IsNullOrEmpty(DisplayMember))
                {
                    PropertyDescriptor p = TypeDescriptor.GetProperties(item.Value).Find(DisplayMember, true);
                    if (p != null) shown = p.GetValue(item.Value);
                }
                if (shown == null) shown = item.Value;
                e.Value = shown == null ? "" : shown.ToString();
            }
            base.OnFormat(e);
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (!items.UpdatingList && ice.Index >= 0 && ice.Index < items.Count)
            {
                CheckedListBoxItem item = items[ice.Index];
                if (!item.Enabled) ice.NewValue = ice.CurrentValue;
                else item.SetCheckStateSilently(ice.NewValue);
            }
            base.OnItemCheck(ice);
        }
    }
}
