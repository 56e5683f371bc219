/*
 * Two-way choice; Normal comes first, so it is the default zero value.
 */
namespace Norravo.DRANENEX.Windows.UI.Controls
{
    public enum HeaderTabPosition
    {
        Normal,
        Invert
    }
}
