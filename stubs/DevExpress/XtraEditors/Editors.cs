// Stand-in for the DevExpress WinForms suite: the value editors (TextEdit, SpinEdit, DateEdit, TimeEdit, CheckEdit), built on Windows Forms.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ContentAlignment = System.Drawing.ContentAlignment;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Carries appearance settings over to Windows Forms controls.
    internal static class EditorAppearance
    {
        // Sets the control's colours and font to those the appearance sets (Options.Use*).
        public static void Apply(Control control, AppearanceObject appearance)
        {
            if (appearance.Options.UseBackColor && control.BackColor != appearance.BackColor)
            {
                // Some controls (text boxes, forms) cannot be transparent; they keep their colour.
                try { control.BackColor = appearance.BackColor; }
                catch (ArgumentException) { }
            }
            if (appearance.Options.UseForeColor && control.ForeColor != appearance.ForeColor)
                control.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont && appearance.Font != null && !appearance.Font.Equals(control.Font))
                control.Font = appearance.Font;
        }

        public static HorizontalAlignment ToHorizontal(HorzAlignment a, HorizontalAlignment def)
        {
            switch (a)
            {
                case HorzAlignment.Near: return HorizontalAlignment.Left;
                case HorzAlignment.Center: return HorizontalAlignment.Center;
                case HorzAlignment.Far: return HorizontalAlignment.Right;
                default: return def;
            }
        }

        public static ContentAlignment ToContent(HorzAlignment h, VertAlignment v, ContentAlignment def)
        {
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : h == HorzAlignment.Near ? 0 : Column(def);
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : v == VertAlignment.Center ? 1 : Row(def);
            // ContentAlignment values are bit flags: TopLeft = 1, TopCenter = 2, TopRight = 4, MiddleLeft = 16 ...
            return (ContentAlignment)(1 << (row * 4 + col));
        }

        static int Column(ContentAlignment a)
        {
            int bits = (int)a;
            return (bits & 0x111) != 0 ? 0 : (bits & 0x222) != 0 ? 1 : 2;
        }

        static int Row(ContentAlignment a)
        {
            int bits = (int)a;
            return bits < 0x10 ? 0 : bits < 0x100 ? 1 : 2;
        }
    }

    // A one-line text box; Properties set its length limit, input mask, alignment and appearance.
    public class TextEdit : TextBox, IPropertiesOwner
    {
        readonly RepositoryItemTextEdit properties = new RepositoryItemTextEdit();

        public TextEdit()
        {
            properties.OwnerEdit = this;
            ApplyProperties();
        }

        public RepositoryItemTextEdit Properties { get { return properties; } }
        public UserLookAndFeel LookAndFeel { get { return properties.LookAndFeel; } }

        void IPropertiesOwner.ApplyProperties() { ApplyProperties(); }

        void ApplyProperties()
        {
            MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            PasswordChar = properties.PasswordChar;
            TextAlign = EditorAppearance.ToHorizontal(properties.Appearance.TextOptions.HAlignment, HorizontalAlignment.Left);
            EditorAppearance.Apply(this, properties.Appearance);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            ApplyProperties();
            base.OnHandleCreated(e);
        }

        // Keys that the input mask does not allow (letters in a numeric editor) are dropped.
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!properties.Mask.Accepts(e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    // A number editor with spin buttons; Properties.MinValue/MaxValue limit the value (both 0: no limit), the mask
    // sets the decimal places and MaxLength the number of characters that can be typed.
    public class SpinEdit : NumericUpDown, IPropertiesOwner
    {
        const decimal Unlimited = 1000000000000m;
        readonly RepositoryItemSpinEdit properties = new RepositoryItemSpinEdit();

        public SpinEdit()
        {
            properties.OwnerEdit = this;
            ApplyProperties();
        }

        public RepositoryItemSpinEdit Properties { get { return properties; } }

        // The value, kept within the range.
        public new decimal Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public object EditValue
        {
            get { return Value; }
            set { Value = value == null || value is DBNull ? Minimum : Convert.ToDecimal(value); }
        }

        // Parses the typed text into the value (out-of-range numbers become the nearest limit, text that is no
        // number gives back the last value) and shows the value again. Returns true when the text was a number.
        public virtual bool DoValidate()
        {
            decimal typed;
            bool ok = decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out typed);
            ValidateEditText();
            return ok;
        }

        void IPropertiesOwner.ApplyProperties() { ApplyProperties(); }

        void ApplyProperties()
        {
            decimal min = properties.MinValue, max = properties.MaxValue;
            if (min == 0 && max == 0) { min = -Unlimited; max = Unlimited; }
            if (max < min) max = min;
            if (min > Maximum) { Maximum = max; Minimum = min; }
            else { Minimum = min; Maximum = max; }
            DecimalPlaces = properties.Mask.DecimalPlaces;
            TextAlign = EditorAppearance.ToHorizontal(properties.Appearance.TextOptions.HAlignment, HorizontalAlignment.Left);
            foreach (Control c in Controls)
            {
                TextBox box = c as TextBox;
                if (box != null) box.MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            }
            EditorAppearance.Apply(this, properties.Appearance);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            ApplyProperties();
            base.OnHandleCreated(e);
        }
    }

    // A date editor with a drop-down calendar; the mask or display format sets the shown pattern.
    public class DateEdit : DateTimePicker, IPropertiesOwner
    {
        readonly RepositoryItemDateEdit properties = new RepositoryItemDateEdit();

        public DateEdit()
        {
            properties.OwnerEdit = this;
            ApplyProperties();
        }

        public RepositoryItemDateEdit Properties { get { return properties; } }

        // The date shown; dates the calendar cannot show become its first or last date.
        public DateTime DateTime
        {
            get { return Value; }
            set { Value = DateEditing.Clamp(this, value); }
        }

        public object EditValue
        {
            get { return Value; }
            set { if (value is DateTime) DateTime = (DateTime)value; }
        }

        void IPropertiesOwner.ApplyProperties() { ApplyProperties(); }

        void ApplyProperties() { DateEditing.Apply(this, properties, DateTimePickerFormat.Short); }

        protected override void OnHandleCreated(EventArgs e)
        {
            ApplyProperties();
            base.OnHandleCreated(e);
        }
    }

    // A time editor with spin buttons; the mask or display format sets the shown pattern ("HH:mm").
    public class TimeEdit : DateTimePicker, IPropertiesOwner
    {
        readonly RepositoryItemTimeEdit properties = new RepositoryItemTimeEdit();

        public TimeEdit()
        {
            ShowUpDown = true;
            properties.OwnerEdit = this;
            ApplyProperties();
        }

        public RepositoryItemTimeEdit Properties { get { return properties; } }

        // The time shown (with the date part it was set with).
        public DateTime Time
        {
            get { return Value; }
            set { Value = DateEditing.Clamp(this, value); }
        }

        public object EditValue
        {
            get { return Value; }
            set { if (value is DateTime) Time = (DateTime)value; }
        }

        void IPropertiesOwner.ApplyProperties() { ApplyProperties(); }

        void ApplyProperties() { DateEditing.Apply(this, properties, DateTimePickerFormat.Time); }

        protected override void OnHandleCreated(EventArgs e)
        {
            ApplyProperties();
            base.OnHandleCreated(e);
        }
    }

    internal static class DateEditing
    {
        public static DateTime Clamp(DateTimePicker picker, DateTime value)
        {
            if (value < picker.MinDate) return picker.MinDate;
            if (value > picker.MaxDate) return picker.MaxDate;
            return value;
        }

        public static void Apply(DateTimePicker picker, RepositoryItemTextEdit properties, DateTimePickerFormat plain)
        {
            string pattern = properties.GetFormatPattern();
            if (pattern != null)
            {
                picker.CustomFormat = pattern;
                picker.Format = DateTimePickerFormat.Custom;
            }
            else picker.Format = plain;
            EditorAppearance.Apply(picker, properties.Appearance);
        }
    }

    // A check box. Properties: Caption is its text, AutoWidth sizes it to the text, AllowGrayed allows the third
    // state, CheckStyle.Radio draws it as a radio button, and a RadioGroupIndex of 0 or more makes it one of a group
    // of editors under the same parent with that index, of which clicking one checks it and unchecks the others.
    public class CheckEdit : CheckBox, IPropertiesOwner
    {
        readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();
        string appliedCaption;

        public CheckEdit()
        {
            properties.OwnerEdit = this;
            ApplyProperties();
        }

        public RepositoryItemCheckEdit Properties { get { return properties; } }

        // true/false, or null for the third state when AllowGrayed is on.
        public object EditValue
        {
            get { return CheckState == CheckState.Indeterminate ? null : (object)Checked; }
            set { CheckState = properties.GetCheckState(value); }
        }

        bool InRadioGroup { get { return properties.RadioGroupIndex >= 0; } }

        void IPropertiesOwner.ApplyProperties() { ApplyProperties(); }

        void ApplyProperties()
        {
            if (properties.Caption != appliedCaption)
            {
                appliedCaption = properties.Caption;
                Text = appliedCaption ?? "";
            }
            AutoSize = properties.AutoWidth;
            ThreeState = properties.AllowGrayed;
            AutoCheck = !InRadioGroup;
            TextOptions options = properties.Appearance.TextOptions;
            TextAlign = EditorAppearance.ToContent(options.HAlignment, options.VAlignment, ContentAlignment.MiddleLeft);
            CheckAlign = options.VAlignment == VertAlignment.Top ? ContentAlignment.TopLeft : ContentAlignment.MiddleLeft;
            EditorAppearance.Apply(this, properties.Appearance);
            Invalidate();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            ApplyProperties();
            base.OnHandleCreated(e);
        }

        // In a radio group a click checks the editor; clicking a checked one leaves it checked.
        protected override void OnClick(EventArgs e)
        {
            if (InRadioGroup && !Checked) Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (InRadioGroup && Checked && Parent != null)
            {
                foreach (Control c in Parent.Controls)
                {
                    CheckEdit other = c as CheckEdit;
                    if (other != null && other != this && other.Checked
                        && other.Properties.RadioGroupIndex == properties.RadioGroupIndex)
                        other.Checked = false;
                }
            }
            base.OnCheckedChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (properties.CheckStyle != CheckStyles.Radio)
            {
                base.OnPaint(e);
                return;
            }
            Graphics g = e.Graphics;
            if (BackColor.A < 255) ButtonRenderer.DrawParentBackground(g, ClientRectangle, this);
            using (SolidBrush back = new SolidBrush(BackColor)) g.FillRectangle(back, ClientRectangle);
            RadioButtonState state = Checked
                ? (Enabled ? RadioButtonState.CheckedNormal : RadioButtonState.CheckedDisabled)
                : (Enabled ? RadioButtonState.UncheckedNormal : RadioButtonState.UncheckedDisabled);
            Size glyph = RadioButtonRenderer.GetGlyphSize(g, state);
            bool top = CheckAlign == ContentAlignment.TopLeft;
            Point at = new Point(0, top ? 2 : (ClientSize.Height - glyph.Height) / 2);
            Rectangle textBounds = Rectangle.FromLTRB(glyph.Width + 3, 0, ClientSize.Width, ClientSize.Height);
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.WordBreak
                | (top ? TextFormatFlags.Top : TextFormatFlags.VerticalCenter);
            RadioButtonRenderer.DrawRadioButton(g, at, textBounds, Text, Font, flags, Focused && ShowFocusCues, state);
        }
    }
}
