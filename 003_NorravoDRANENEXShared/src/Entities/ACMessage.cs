using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <summary>
    ///That is the general message class. It can have one or multiple requests, responses, notifications, sent to AC service at the same time
    /// </summary>
    public class ACMessage
    {
        /// <summary>
        /// Gets or sets the List of requests
        /// </summary>
        public List<Request> Requests { get; set; }

        /// <summary>
        /// Gets or sets the List of responses
        /// </summary>
        public List<Response> Responses { get; set; }

        /// <summary>
        /// Gets or sets the List of notifications
        /// </summary>
        public List<Notification> Notifications { get; set; }
    }
}
