/*
 * Five members; Default is zero, so an unset field reads as Default.
 */
namespace Norravo.DRANENEX.Windows.UI.Controls
{
    public enum Plugin
    {
        Default,
        General,
        ZalreTra,
        Defraggler,
        Speccy
    }
}
