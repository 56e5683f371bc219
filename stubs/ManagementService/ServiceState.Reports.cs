// Stand-in for the management service: the reports plugin's requests (measures, active measures, predefined reports, report data). See ServiceState.cs.
using Norravo.DRANENEX.Shared.Entities;

namespace ManagementService.StandIn
{
    public partial class ServiceState
    {
        private void RegisterReports()
        {
        }
    }
}
