// Stand-in for the management service: the system-info plugin's requests. See ServiceState.cs.
using Norravo.DRANENEX.Shared.Entities;

namespace ManagementService.StandIn
{
    public partial class ServiceState
    {
        private void RegisterSystemInfo()
        {
        }
    }
}
