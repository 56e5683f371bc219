using System;
using System.IO;

namespace Norravo.DRANENEX.Shared.Connection
{
    /// <summary>
    /// A connection to a peer: sends bytes and streams, raises an event for the data it receives
    /// </summary>
    public interface IConnection
    {
        /// <summary>
        /// Raised when data is received
        /// </summary>
        event EventHandler<ConnectionDataReceivedEventArgs> DataReceived;

        /// <summary>
        /// Raised when a request is received
        /// </summary>
        event EventHandler<ConnectionRequestReceivedEventArgs> RequestReceived;

        /// <summary>
        /// Raised when the connection state changes
        /// </summary>
        event EventHandler StateChanged;

        /// <summary>
        /// Gets whether the connection is connected
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Gets the IPv4 address of the connection's endpoint, or null
        /// </summary>
        string PeerIp4Address { get; }

        /// <summary>
        /// Connects
        /// </summary>
        void Connect();

        /// <summary>
        /// Closes
        /// </summary>
        void Close();

        /// <summary>
        /// Begins asynchronously receiving data
        /// </summary>
        void BeginReceive();

        /// <summary>
        /// Sends count bytes of buffer from offset
        /// </summary>
        /// <returns>The number of bytes sent</returns>
        int Send(byte[] buffer, int offset, int count);

        /// <summary>
        /// Sends the stream from its current position to its end
        /// </summary>
        /// <returns>The number of bytes sent</returns>
        int Send(Stream stream);

        /// <summary>
        /// Receives a stream synchronously
        /// </summary>
        Stream ReceiveStream();
    }
}
