using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <summary>
    /// This class defines the services updates related settings
    /// </summary>
    public class ServiceUpdatesSettings
    {
        /// <summary>
        /// Only setting carried for service updates.
        /// </summary>
        public Boolean AutomaticEAUpdates { get; set; }
    }
}
