namespace Norravo.DRANENEX.ServiceConfigTool.Helpers
{
    /// <summary>
    /// The shared ControlsHelper (Norravo.DRANENEX.Shared.Common) under the config tool's name.
    /// </summary>
    public class ControlsHelper : Norravo.DRANENEX.Shared.Common.ControlsHelper
    {
    }
}
