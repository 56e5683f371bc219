/*
 * Four named sections; Default comes first, so it is the zero value.
 */
namespace Norravo.DRANENEX.Windows.UI.Controls
{
    public enum CCSection
    {
        Default,
        Cleaner,
        Registry,
        Tools
    }
}
