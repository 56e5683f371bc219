using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Shared
{
    /// <summary>
    /// Called when a long task ends, with the id of the request that started it.
    /// </summary>
    public delegate void EndTaskDelegate(RequestIdType requestId);

    /// <summary>
    /// Receives each response that reaches the AC manager.
    /// </summary>
    public delegate void ResponseHandler2(ProtoResponseType response);

    /// <summary>
    /// Receives each notification that reaches the AC manager.
    /// </summary>
    public delegate void NotificationHandler2(ProtoNotificationType notification);

    /// <summary>
    /// Work that a plugin runs on its background pool.
    /// </summary>
    public delegate void CommunicationDelegate();
}
