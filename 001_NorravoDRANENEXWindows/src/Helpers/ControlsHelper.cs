namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// The shared ControlsHelper (Norravo.DRANENEX.Shared.Common) under the console's name.
    /// </summary>
    public class ControlsHelper : Norravo.DRANENEX.Shared.Common.ControlsHelper
    {
    }
}
