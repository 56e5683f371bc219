namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// The shared CultureManager (Norravo.DRANENEX.Shared.Common) over the console's TRS keys and
    /// its embedded lang.resx (Norravo.DRANENEX.Windows.lang). Translate is the /translate switch.
    /// </summary>
    internal class CultureManager : Norravo.DRANENEX.Shared.Common.CultureManager<TRS>
    {
    }
}
