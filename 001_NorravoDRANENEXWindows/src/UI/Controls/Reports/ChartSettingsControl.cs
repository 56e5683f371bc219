using System;
using System.Linq;
using System.Windows.Forms;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Base of the report grouper and filter editors: a column of rows, each row a line of
    /// controls, and the small makers of the labels, lists and number boxes they are built from.
    /// </summary>
    public abstract class ChartSettingsControl : PFXtraUserControl
    {
        private readonly FlowLayoutPanel rows;

        protected ChartSettingsControl()
        {
            rows = new FlowLayoutPanel();
            rows.Dock = DockStyle.Fill;
            rows.FlowDirection = FlowDirection.TopDown;
            rows.WrapContents = false;
            rows.AutoScroll = true;
            Controls.Add(rows);
            Size = new System.Drawing.Size(420, 200);
        }

        /// <summary>
        /// Adds a row with the controls from left to right and returns it, so it can be enabled as
        /// a whole.
        /// </summary>
        protected Control AddRow(params Control[] controls)
        {
            FlowLayoutPanel row = new FlowLayoutPanel();
            row.AutoSize = true;
            row.WrapContents = false;
            row.Margin = new Padding(0);
            row.Controls.AddRange(controls);
            rows.Controls.Add(row);
            return row;
        }

        internal static Label NewLabel(TRS key)
        {
            Label label = new Label();
            label.AutoSize = true;
            // Lowered to the text line of the list and number boxes beside it.
            label.Margin = new Padding(3, 6, 3, 3);
            label.Text = CultureManager.Strings[key];
            return label;
        }

        internal static CheckBox NewCheckBox(TRS key)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.AutoSize = true;
            checkBox.Text = CultureManager.Strings[key];
            return checkBox;
        }

        /// <summary>
        /// A drop-down list of the texts of the keys, in their order, with the first selected.
        /// </summary>
        internal static ComboBox NewComboBox(int width, params TRS[] keys)
        {
            return NewComboBox(width, keys.Select(k => CultureManager.Strings[k]).ToArray());
        }

        internal static ComboBox NewComboBox(int width, params string[] texts)
        {
            ComboBox comboBox = new ComboBox();
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Width = width;
            comboBox.Items.AddRange(texts);
            comboBox.SelectedIndex = 0;
            return comboBox;
        }

        internal static NumericUpDown NewNumber(int minimum, int maximum)
        {
            NumericUpDown number = new NumericUpDown();
            number.Width = 60;
            number.Minimum = minimum;
            number.Maximum = maximum;
            return number;
        }

        /// <summary>
        /// Shows the value in the number box, held to the box's range.
        /// </summary>
        internal static void SetNumber(NumericUpDown number, int value)
        {
            number.Value = Math.Min(number.Maximum, Math.Max(number.Minimum, value));
        }

        /// <summary>
        /// Selects the list entry at the index of value in values; a value not listed selects the
        /// first entry.
        /// </summary>
        internal static void SelectValue<T>(ComboBox comboBox, T[] values, T value)
        {
            comboBox.SelectedIndex = Math.Max(0, Array.IndexOf(values, value));
        }
    }
}
