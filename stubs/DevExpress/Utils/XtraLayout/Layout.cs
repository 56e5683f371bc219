// Stand-in for the DevExpress WinForms suite: a layout control placing its items' controls at their stored positions, built on Windows Forms.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    // Spacing around a layout item; note the argument order: left, right, top, bottom.
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) : this() { Left = left; Right = right; Top = top; Bottom = bottom; }
        public Padding(int all) : this(all, all, all, all) { }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Width { get { return Left + Right; } }
        public int Height { get { return Top + Bottom; } }

        public Rectangle Deflate(Rectangle r)
        {
            return new Rectangle(r.X + Left, r.Y + Top, Math.Max(0, r.Width - Width), Math.Max(0, r.Height - Height));
        }
    }
}

namespace DevExpress.XtraLayout
{
    using Padding = DevExpress.XtraLayout.Utils.Padding;

    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    // An item of a layout: its place (relative to the client area of its group) and size.
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        Point location;
        Size size;

        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public bool AllowHotTrack { get; set; } = true;
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Padding Padding { get; set; } = new Padding(2);
        public LayoutControlGroup Parent { get; internal set; }

        public Point Location { get { return location; } set { location = value; Changed(); } }
        public Size Size { get { return size; } set { size = value; Changed(); } }

        public virtual LayoutControl Owner { get { return Parent != null ? Parent.Owner : null; } }

        // Places the item at the given bounds (in the layout control's client coordinates).
        internal abstract void Arrange(Rectangle bounds);

        internal void Changed() { LayoutControl owner = Owner; if (owner != null) owner.PerformLayout(); }

        public void BeginInit() { }
        public void EndInit() { Changed(); }
    }

    // An item that shows one control, with an optional text to its left.
    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;

        public Control Control { get { return control; } set { control = value; Changed(); } }
        public int TextToControlDistance { get; set; } = 5;
        public bool FillControlToClientArea { get; set; } = true;
        public bool TrimClientAreaToControl { get; set; } = true;

        internal Rectangle TextBounds { get; private set; }

        internal override void Arrange(Rectangle bounds)
        {
            Rectangle client = Padding.Deflate(bounds);
            TextBounds = Rectangle.Empty;
            if (TextVisible && !string.IsNullOrEmpty(Text))
            {
                int tw = TextSize.Width;
                TextBounds = new Rectangle(client.X, client.Y, tw, client.Height);
                client = new Rectangle(client.X + tw + TextToControlDistance, client.Y,
                    Math.Max(0, client.Width - tw - TextToControlDistance), client.Height);
            }
            if (control == null) return;
            if (FillControlToClientArea)
                control.Bounds = client;
            else
                control.Location = client.Location;
        }
    }

    // An item that only takes space.
    public class EmptySpaceItem : BaseLayoutItem
    {
        internal override void Arrange(Rectangle bounds) { }
    }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutControlGroup group;
        internal LayoutGroupItemCollection(LayoutControlGroup group) { this.group = group; }

        public void AddRange(BaseLayoutItem[] items) { foreach (BaseLayoutItem i in items) Add(i); }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            base.InsertItem(index, item); item.Parent = group; group.Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null; base.RemoveItem(index); group.Changed();
        }
    }

    // A group of items; its Padding separates its border from the items' area.
    public class LayoutControlGroup : BaseLayoutItem
    {
        readonly LayoutGroupItemCollection items;
        internal LayoutControl RootOwner;

        public LayoutControlGroup() { items = new LayoutGroupItemCollection(this); }

        public LayoutGroupItemCollection Items { get { return items; } }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; } = DefaultBoolean.Default;

        public override LayoutControl Owner { get { return RootOwner ?? base.Owner; } }

        // Items keep their stored places; an item that reaches the right or bottom edge of the group's area
        // stretches with the group (within its MaxSize when its constraints are custom).
        internal override void Arrange(Rectangle bounds)
        {
            Rectangle area = Padding.Deflate(bounds);
            Size designArea = new Size(Size.Width - Padding.Width, Size.Height - Padding.Height);
            int extraW = area.Width - designArea.Width, extraH = area.Height - designArea.Height;
            foreach (BaseLayoutItem item in items)
            {
                Rectangle r = new Rectangle(area.X + item.Location.X, area.Y + item.Location.Y, item.Size.Width, item.Size.Height);
                if (item.Location.X + item.Size.Width >= designArea.Width) r.Width = Math.Max(0, r.Width + extraW);
                if (item.Location.Y + item.Size.Height >= designArea.Height) r.Height = Math.Max(0, r.Height + extraH);
                if (item.SizeConstraintsType == SizeConstraintsType.Custom)
                {
                    if (item.MaxSize.Width > 0) r.Width = Math.Min(r.Width, item.MaxSize.Width);
                    if (item.MaxSize.Height > 0) r.Height = Math.Min(r.Height, item.MaxSize.Height);
                    r.Width = Math.Max(r.Width, item.MinSize.Width);
                    r.Height = Math.Max(r.Height, item.MinSize.Height);
                }
                item.Arrange(r);
            }
        }

        /// <summary>
        /// Only the texts of control items are drawn here, so this stub never draws a group's
        /// caption or border; DevExpress draws them when GroupBordersVisible is true.
        /// </summary>
        internal void Paint(Graphics g, Font font, Color foreColor)
        {
            foreach (BaseLayoutItem item in items)
            {
                LayoutControlItem li = item as LayoutControlItem;
                if (li != null && !li.TextBounds.IsEmpty)
                    TextRenderer.DrawText(g, li.Text, font, li.TextBounds, foreColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                LayoutControlGroup sub = item as LayoutControlGroup;
                if (sub != null) sub.Paint(g, font, foreColor);
            }
        }
    }

    public class LayoutControlOptionsView
    {
        public AutoSizeMode AutoSizeModeInLayoutControl { get; set; } = AutoSizeMode.GrowOnly;
        public DefaultBoolean IsReadOnly { get; set; } = DefaultBoolean.Default;
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    // A panel whose Root group places the controls of its items; the root fills the client area.
    public class LayoutControl : Panel, ISupportInitialize
    {
        LayoutControlGroup root;
        readonly LayoutControlOptionsView optionsView = new LayoutControlOptionsView();
        readonly OptionsCustomizationForm optionsCustomizationForm = new OptionsCustomizationForm();

        public LayoutControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }

        /// <summary>
        /// This stub only stores the flag and never shows a customization menu, while DevExpress
        /// offers one on a right-click when it is true.
        /// </summary>
        public bool AllowCustomizationMenu { get; set; } = true;
        public LayoutControlOptionsView OptionsView { get { return optionsView; } }
        public OptionsCustomizationForm OptionsCustomizationForm { get { return optionsCustomizationForm; } }

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                if (root != null) root.RootOwner = null;
                root = value;
                if (root != null) root.RootOwner = this;
                PerformLayout();
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (root == null) return;
            Rectangle area = ClientRectangle;
            root.Arrange(new Rectangle(area.X + root.Location.X, area.Y + root.Location.Y,
                Math.Max(0, area.Width - root.Location.X), Math.Max(0, area.Height - root.Location.Y)));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root != null) root.Paint(e.Graphics, Font, ForeColor);
        }

        /// <summary>
        /// BeginInit does nothing in this stub, so each change made before EndInit lays the control
        /// out at once; DevExpress holds layout updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }
    }
}
