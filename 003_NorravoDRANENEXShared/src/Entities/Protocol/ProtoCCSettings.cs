/*
 * Groups one cleaner configuration for transfer: rule sets for applications, Windows and the
 * registry, user and icon data, and the shared options object.
 */
using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities.ZalreTra;

namespace Norravo.DRANENEX.Shared.Entities.Protocol
{
    public class ProtoCCSettings
    {
        public CCRules ApplicationRules { get; set; }

        public CCRules WindowsRules { get; set; }

        public CCRules RegistryRules { get; set; }

        public CCUsers Users { get; set; }

        public List<CCIcon> Icons { get; set; }

        public ProtoCCOptions Options { get; set; }
    }
}
