namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// This interface is used for control which can be easily checked / unchecked by the user
    /// </summary>
    public interface ICheckableItem
    {
        /// <summary>
        /// Define if the item represented by this interface is actually checked / unchecked
        /// </summary>
        bool IsChecked
        {
            get;
            set;
        }

        /// <summary>
        /// Define if the item represented by this interface is disabled
        /// </summary>
        bool Disabled
        {
            // Independent of IsChecked: nothing in this contract stops a disabled item from also
            // being checked, so callers must decide which wins.
            get;
            set;
        }
    }
}
