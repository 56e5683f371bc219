/*
 * Flags choosing which network checks to run: ping, trace route and IP configuration.
 */
namespace Norravo.DRANENEX.Shared.Entities
{
    public class NetworkProfileOptions
    {
        public bool DoPing { get; set; }
        public bool DoTracert { get; set; }
        public bool DoIpConfig { get; set; }
    }
}
