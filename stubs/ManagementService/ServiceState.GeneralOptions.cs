// Stand-in for the management service: the general plugin's service-wide requests (options, password,
// licence, updates, logs) and the agent work on one host (install, upgrade, uninstall, restart). See
// ServiceState.cs.
using Norravo.DRANENEX.Shared.Entities;

namespace ManagementService.StandIn
{
    public partial class ServiceState
    {
        private void RegisterGeneralOptions()
        {
        }
    }
}
