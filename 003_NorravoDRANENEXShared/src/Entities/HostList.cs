/*
 * Holds a plain list of host name strings, null until assigned.
 */
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class HostList
    {
        public List<string> Hosts { get; set; }
    }
}
