/*
 * Adds a default flag to an address and copies both from a host-settings protocol address,
 * rejecting null with ArgumentNullException.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class IPAddressEx : IPAddress
    {
        public Boolean IsDefault { get; set; }

        public IPAddressEx() { }
        public IPAddressEx(ProtoHostSettingsTypeIpAddress ip)
        {
            if (ip == null)
                throw new ArgumentNullException("ip");
            this.IP = ip.ip;
            this.IsDefault = ip.isDefault;
        }
    }
}
