namespace Norravo.DRANENEX.ServiceConfigTool.Helpers
{
    /// <summary>
    /// The shared CultureManager (Norravo.DRANENEX.Shared.Common) over the config tool's TRS keys
    /// and its embedded lang.resx.
    /// </summary>
    internal class CultureManager : Norravo.DRANENEX.Shared.Common.CultureManager<TRS>
    {
    }
}
