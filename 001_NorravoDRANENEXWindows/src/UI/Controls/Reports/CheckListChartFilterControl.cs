using System.Linq;
using System.Windows.Forms;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Base of the filters that keep a set of values of one kind (host states, drive types): each
    /// value is a check box in a list, and the checked ones make the filter.
    /// </summary>
    public abstract class CheckListChartFilterControl<T> : ChartSettingsControl, IChartFilterControl
    {
        /// <summary>
        /// A value with its text. The list holds these rather than the texts, so that two equal
        /// texts stay two entries.
        /// </summary>
        private class Item
        {
            public T Value;
            public string Text;

            public override string ToString()
            {
                return Text;
            }
        }

        private readonly CheckedListBox clbValues;

        /// <summary>
        /// texts holds the text of each value, in the same order.
        /// </summary>
        protected CheckListChartFilterControl(T[] values, string[] texts)
        {
            clbValues = new CheckedListBox();
            clbValues.CheckOnClick = true;
            clbValues.Size = new System.Drawing.Size(300, 150);
            for (int i = 0; i < values.Length; i++)
            {
                clbValues.Items.Add(new Item() { Value = values[i], Text = texts[i] });
            }
            AddRow(clbValues);
        }

        public abstract string Caption { get; }

        /// <summary>
        /// The values the filter keeps; null when it keeps none.
        /// </summary>
        protected abstract T[] GetValues(IChartFilter filter);

        /// <summary>
        /// A filter that keeps the values, null for none.
        /// </summary>
        protected abstract IChartFilter CreateFilter(T[] values);

        /// <summary>
        /// No checked value gives a filter that keeps none (null). Setting null checks nothing.
        /// </summary>
        public IChartFilter Filter
        {
            get
            {
                T[] checkedValues = clbValues.CheckedItems.Cast<Item>().Select(item => item.Value).ToArray();
                return CreateFilter(checkedValues.Length > 0 ? checkedValues : null);
            }
            set
            {
                T[] filterValues = value != null ? GetValues(value) : null;
                for (int i = 0; i < clbValues.Items.Count; i++)
                {
                    clbValues.SetItemChecked(i, filterValues != null && filterValues.Contains(((Item)clbValues.Items[i]).Value));
                }
            }
        }
    }
}
