/*
 * Plain data for the progress of four scans, Ms, Udp, Ad and Details. Each has an in-progress
 * flag, a progress value and counts of detected, found and lost items. These are public fields
 * with no logic, so nothing ties the counts together or limits the progress values.
 */
namespace Norravo.DRANENEX.Shared.Entities
{
	public class NetworkScanStats
    {
        public bool MsInProgress;
        public float MsProgress;
        public int MsScanDetected;
        public int MsScanFound;
        public int MsScanLost;

        public bool UdpInProgress;
        public float UdpProgress;
        public int UdpScanDetected;
        public int UdpScanFound;
        public int UdpScanLost;

        public bool AdInProgress;
        public float AdProgress;
        public int AdScanDetected;
        public int AdScanFound;
        public int AdScanLost;

        public bool DetailsInProgress;
        public float DetailsProgress;
        public int DetailsScanDetected;
        public int DetailsScanFound;
        public int DetailsScanLost;
    }
}
