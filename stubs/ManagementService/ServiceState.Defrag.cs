// Stand-in for the management service: the defrag plugin's requests (options, drives, analyse and defrag). See ServiceState.cs.
using Norravo.DRANENEX.Shared.Entities;

namespace ManagementService.StandIn
{
    public partial class ServiceState
    {
        private void RegisterDefrag()
        {
        }
    }
}
