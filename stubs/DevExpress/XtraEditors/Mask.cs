// Stand-in for the DevExpress WinForms suite: an editor's input mask settings, built on Windows Forms.
using System;
using System.Globalization;

namespace DevExpress.XtraEditors.Mask
{
    // The input mask of an editor: a .NET numeric format ("N00", "###") for number editors and plain text editors,
    // a date/time pattern ("dd MMMM yyyy", "HH:mm") for date and time editors.
    public class MaskProperties
    {
        string editMask = "";
        bool useMaskAsDisplayFormat;

        internal event EventHandler Changed;

        public string EditMask
        {
            get { return editMask; }
            set { editMask = value ?? ""; OnChanged(); }
        }

        public bool UseMaskAsDisplayFormat
        {
            get { return useMaskAsDisplayFormat; }
            set { useMaskAsDisplayFormat = value; OnChanged(); }
        }

        // True when the mask is a numeric format, so only digits and number signs may be typed.
        internal bool IsNumeric
        {
            get
            {
                if (editMask.Length == 0) return false;
                char c = char.ToUpperInvariant(editMask[0]);
                if ("NDFG".IndexOf(c) >= 0 && editMask.Substring(1).Trim('0', '1', '2', '3', '4', '5', '6', '7', '8', '9').Length == 0)
                    return true;
                return editMask.Trim('#', '0', ',', '.').Length == 0;
            }
        }

        // The number of decimal places a numeric mask allows.
        internal int DecimalPlaces
        {
            get
            {
                if (!IsNumeric) return 0;
                int dot = editMask.IndexOf('.');
                if (dot >= 0) return editMask.Length - dot - 1;
                char c = char.ToUpperInvariant(editMask[0]);
                if (c == 'N' || c == 'F')
                {
                    int n;
                    if (editMask.Length == 1) return 2;
                    if (int.TryParse(editMask.Substring(1), NumberStyles.Integer, CultureInfo.InvariantCulture, out n)) return n;
                }
                return 0;
            }
        }

        // Whether a typed character may enter an editor with this mask.
        internal bool Accepts(char c)
        {
            if (!IsNumeric || char.IsControl(c) || char.IsDigit(c)) return true;
            NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
            string s = c.ToString();
            if (s == nf.NegativeSign) return true;
            if (DecimalPlaces > 0 && s == nf.NumberDecimalSeparator) return true;
            return false;
        }

        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }
}
