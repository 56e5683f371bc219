using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// The shared Helper (Norravo.DRANENEX.Shared.Common: GoToUrl, OpenInDefaultApp,
    /// SecureStringToString) under the console's name, and the console's own text of a host state.
    /// </summary>
    public class Helper : Norravo.DRANENEX.Shared.Common.Helper
    {
        /// <summary>
        /// The text shown for a host state. A state with no text of its own reads as unknown.
        /// </summary>
        public static string GetHostState(HostState state)
        {
            switch (state)
            {
                case HostState.Offline:
                    return CultureManager.Strings[TRS.HOSTSTATE_Offline];
                case HostState.OnlineNotInstalled:
                    return CultureManager.Strings[TRS.HOSTSTATE_OnlineNotInstalled];
                case HostState.OnlineForThisDranenex:
                    return CultureManager.Strings[TRS.HOSTSTATE_OnlineForThisDranenex];
                case HostState.OnlineForAnotherDranenex:
                    return CultureManager.Strings[TRS.HOSTSTATE_OnlineForAnotherDranenex];
                case HostState.LimitExceeded:
                    return CultureManager.Strings[TRS.HOSTSTATE_HostLimitExceeded];
                case HostState.NonWindows:
                    return CultureManager.Strings[TRS.HOSTSTATE_NonWindowsHost];
                case HostState.MachineIDNotMet:
                    return CultureManager.Strings[TRS.HOSTSTATE_MachineIDNotMet];
                case HostState.UpdateRequired:
                    return CultureManager.Strings[TRS.HOSTSTATE_UpdateRequired];
                default:
                    return CultureManager.Strings[TRS.HOSTSTATE_Unknown];
            }
        }
    }
}
