// Stand-in for the management service: the cleaner plugin's requests (settings, rules, results, startup and uninstall items, analyse and clean). See ServiceState.cs.
using Norravo.DRANENEX.Shared.Entities;

namespace ManagementService.StandIn
{
    public partial class ServiceState
    {
        private void RegisterCleaner()
        {
        }
    }
}
