// Stand-in for the DevExpress WinForms suite: repository items (the settings of an editor, and the editors of grid and tree columns), built on Windows Forms.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    // An editor whose settings live in a repository item: the item calls ApplyProperties whenever a setting changes
    // (outside BeginInit/EndInit), and the editor carries the settings over to its Windows Forms control.
    internal interface IPropertiesOwner
    {
        void ApplyProperties();
    }

    // The settings of one kind of editor. An editor control owns one as its Properties; a grid or tree column uses
    // one (ColumnEdit) to show and edit its cells.
    public class RepositoryItem : Component, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        int initCount;

        internal IPropertiesOwner OwnerEdit { get; set; }

        public string Name { get; set; }
        public AppearanceObject Appearance { get { return appearance; } }
        public bool AutoHeight { get; set; } = true;

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            OnPropertiesChanged();
        }

        internal void OnPropertiesChanged()
        {
            if (initCount == 0 && OwnerEdit != null) OwnerEdit.ApplyProperties();
        }

        // The text a cell shows for a value.
        internal virtual string GetDisplayText(object value)
        {
            return value == null || value is DBNull ? "" : Convert.ToString(value);
        }

        // Draws a cell's value: its display text, left aligned and vertically centred.
        internal virtual void DrawCell(Graphics g, Rectangle bounds, object value, Font font, Color foreColor)
        {
            TextRenderer.DrawText(g, GetDisplayText(value), font, bounds, foreColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        // A control to edit a cell in place, set up from this item (null: the cells are not edited in place).
        internal virtual Control CreateEditor() { return null; }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items) Add(item);
        }
    }

    // Settings of a text box: length limit, input mask, display and edit formats.
    public class RepositoryItemTextEdit : RepositoryItem
    {
        readonly MaskProperties mask = new MaskProperties();
        readonly FormatInfo displayFormat = new FormatInfo();
        readonly FormatInfo editFormat = new FormatInfo();
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel(null);
        int maxLength;
        char passwordChar;

        public RepositoryItemTextEdit()
        {
            mask.Changed += delegate { OnPropertiesChanged(); };
        }

        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public FormatInfo EditFormat { get { return editFormat; } }
        public MaskProperties Mask { get { return mask; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        // 0: no limit.
        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = Math.Max(0, value); OnPropertiesChanged(); }
        }

        // The character shown instead of each typed one ('\0': the text itself).
        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; OnPropertiesChanged(); }
        }

        // The .NET format pattern the editor shows its value with: the mask when it doubles as the display format,
        // else the display format, else the mask (null: none).
        internal string GetFormatPattern()
        {
            if (mask.UseMaskAsDisplayFormat && mask.EditMask.Length > 0) return mask.EditMask;
            if (!string.IsNullOrEmpty(displayFormat.FormatString)) return displayFormat.FormatString;
            return mask.EditMask.Length > 0 ? mask.EditMask : null;
        }

        internal override string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            string pattern = GetFormatPattern();
            if (pattern != null && value is IFormattable)
            {
                try { return ((IFormattable)value).ToString(pattern, null); }
                catch (FormatException) { }
            }
            return Convert.ToString(value);
        }

        internal override Control CreateEditor()
        {
            TextEdit edit = new TextEdit();
            edit.Properties.MaxLength = MaxLength;
            edit.Properties.Mask.EditMask = Mask.EditMask;
            return edit;
        }
    }

    // Settings of an editor with buttons in its box (drop-down and spin editors).
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        readonly EditorButtonCollection buttons = new EditorButtonCollection();

        public EditorButtonCollection Buttons { get { return buttons; } }
    }

    // Settings of a number editor: the range (MinValue = MaxValue = 0: no range).
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue, maxValue;

        public decimal MinValue
        {
            get { return minValue; }
            set { minValue = value; OnPropertiesChanged(); }
        }

        public decimal MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; OnPropertiesChanged(); }
        }
    }

    // Settings of a time editor.
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        internal override string GetDisplayText(object value)
        {
            if (value is DateTime && GetFormatPattern() == null) return ((DateTime)value).ToLongTimeString();
            return base.GetDisplayText(value);
        }
    }

    // Settings of a date editor; VistaTimeProperties are those of the time part of its drop-down.
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        readonly RepositoryItemTimeEdit vistaTimeProperties = new RepositoryItemTimeEdit();

        public RepositoryItemTimeEdit VistaTimeProperties { get { return vistaTimeProperties; } }

        internal override string GetDisplayText(object value)
        {
            if (value is DateTime && GetFormatPattern() == null) return ((DateTime)value).ToShortDateString();
            return base.GetDisplayText(value);
        }
    }

    // Settings of an image combo box: its items and the images they show.
    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        readonly ImageComboBoxItemCollection items = new ImageComboBoxItemCollection();
        ImageCollection smallImages;

        public ImageComboBoxItemCollection Items { get { return items; } }

        public ImageCollection SmallImages
        {
            get { return smallImages; }
            set { smallImages = value; OnPropertiesChanged(); }
        }

        // The image of the item with the given value (null: none).
        internal Image GetImage(object value)
        {
            ImageComboBoxItem item = items.GetItem(value);
            if (item == null || smallImages == null) return null;
            return smallImages.Images[item.ImageIndex];
        }

        internal override string GetDisplayText(object value)
        {
            ImageComboBoxItem item = items.GetItem(value);
            return item != null ? item.Description ?? "" : base.GetDisplayText(value);
        }

        internal override void DrawCell(Graphics g, Rectangle bounds, object value, Font font, Color foreColor)
        {
            Image image = GetImage(value);
            string text = GetDisplayText(value);
            Rectangle textBounds = bounds;
            if (image != null)
            {
                Size size = smallImages.ImageSize;
                int x = string.IsNullOrEmpty(text) ? bounds.X + (bounds.Width - size.Width) / 2 : bounds.X + 2;
                g.DrawImage(image, new Rectangle(x, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height));
                textBounds = Rectangle.FromLTRB(x + size.Width + 2, bounds.Top, bounds.Right, bounds.Bottom);
            }
            if (!string.IsNullOrEmpty(text))
                base.DrawCell(g, textBounds, value, font, foreColor);
        }
    }

    // Settings of a combo box whose drop-down is a checked list.
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        readonly CheckedListBoxItemCollection items = new CheckedListBoxItemCollection();

        public CheckedListBoxItemCollection Items { get { return items; } }
    }

    // Settings of a check box. A RadioGroupIndex of 0 or more puts the editor in a group of editors with the same
    // index under the same parent, of which at most one is checked (radio buttons).
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        bool allowGrayed, autoWidth;
        string caption;
        CheckStyles checkStyle = CheckStyles.Standard;
        int radioGroupIndex = -1;

        public bool AllowGrayed
        {
            get { return allowGrayed; }
            set { allowGrayed = value; OnPropertiesChanged(); }
        }

        public bool AutoWidth
        {
            get { return autoWidth; }
            set { autoWidth = value; OnPropertiesChanged(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnPropertiesChanged(); }
        }

        public CheckStyles CheckStyle
        {
            get { return checkStyle; }
            set { checkStyle = value; OnPropertiesChanged(); }
        }

        public int RadioGroupIndex
        {
            get { return radioGroupIndex; }
            set { radioGroupIndex = value; OnPropertiesChanged(); }
        }

        // The check state a cell value stands for: a bool, a CheckState, or null / DBNull for "grayed".
        internal CheckState GetCheckState(object value)
        {
            if (value is CheckState) return (CheckState)value;
            if (value is bool) return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            if (value == null || value is DBNull) return allowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
            try { return Convert.ToBoolean(value) ? CheckState.Checked : CheckState.Unchecked; }
            catch (FormatException) { return CheckState.Unchecked; }
            catch (InvalidCastException) { return CheckState.Unchecked; }
        }

        internal override string GetDisplayText(object value) { return caption ?? ""; }

        internal override void DrawCell(Graphics g, Rectangle bounds, object value, Font font, Color foreColor)
        {
            CheckState state = GetCheckState(value);
            Size glyph;
            if (checkStyle == CheckStyles.Radio)
            {
                RadioButtonState rs = state == CheckState.Checked ? RadioButtonState.CheckedNormal : RadioButtonState.UncheckedNormal;
                glyph = RadioButtonRenderer.GetGlyphSize(g, rs);
                RadioButtonRenderer.DrawRadioButton(g, GlyphLocation(bounds, glyph), rs);
            }
            else
            {
                CheckBoxState cs = state == CheckState.Checked ? CheckBoxState.CheckedNormal
                    : state == CheckState.Indeterminate ? CheckBoxState.MixedNormal : CheckBoxState.UncheckedNormal;
                glyph = CheckBoxRenderer.GetGlyphSize(g, cs);
                CheckBoxRenderer.DrawCheckBox(g, GlyphLocation(bounds, glyph), cs);
            }
            if (!string.IsNullOrEmpty(caption))
                base.DrawCell(g, Rectangle.FromLTRB(bounds.X + glyph.Width + 5, bounds.Top, bounds.Right, bounds.Bottom), value, font, foreColor);
        }

        Point GlyphLocation(Rectangle bounds, Size glyph)
        {
            int x = string.IsNullOrEmpty(caption) ? bounds.X + (bounds.Width - glyph.Width) / 2 : bounds.X + 2;
            return new Point(x, bounds.Y + (bounds.Height - glyph.Height) / 2);
        }

        internal override Control CreateEditor()
        {
            CheckEdit edit = new CheckEdit();
            edit.Properties.AllowGrayed = AllowGrayed;
            edit.Properties.Caption = Caption;
            edit.Properties.CheckStyle = CheckStyle;
            return edit;
        }
    }
}
