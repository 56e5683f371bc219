using System;
using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Shared.Connection
{
    /// <summary>
    /// Transports ProtoMessages between the client and the server
    /// </summary>
    public interface ITransporter
    {
        /// <summary>
        /// Raised when a new message is received
        /// </summary>
        event EventHandler<TransporterReceiveEventArgs> DataReceived;

        /// <summary>
        /// Raised when the connection state changes
        /// </summary>
        event EventHandler ConnectionStateChanged;

        /// <summary>
        /// Gets whether the connection is connected
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Sends a message
        /// </summary>
        /// <returns>The number of bytes sent</returns>
        int Send(ProtoMessage message);

        /// <summary>
        /// Closes
        /// </summary>
        void Close();
    }
}
