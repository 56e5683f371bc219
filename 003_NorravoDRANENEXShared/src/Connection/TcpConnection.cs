using System;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.IO;

namespace Norravo.DRANENEX.Shared.Connection
{
    #region ConnectionReceiveState

    /// <summary>
    /// Travels through BeginReceive so the callback keeps using the socket the receive began on,
    /// even if this.socket is replaced later.
    /// </summary>
    internal class ConnectionReceiveState
    {
        /// <summary>
        /// Gets or sets the socket
        /// </summary>
        public Socket Socket { get; set; }

        /// <summary>
        /// Gets or sets the receive buffer
        /// </summary>
        public byte[] ReceiveBuffer { get; set; }
    }

    #endregion
    
    /// <summary>
    /// Raw TCP connection. It sends synchronously and raises DataReceived once per received chunk,
    /// with no message framing.
    /// </summary>
    public class TcpConnection : IConnection
    {
        #region Event Handlers

        /// <summary>
        /// Raised when the connection receives data
        /// </summary>
        public event EventHandler<ConnectionDataReceivedEventArgs> DataReceived;

        /// <summary>
        /// Raised when a request is received
        /// </summary>
        public event EventHandler<ConnectionRequestReceivedEventArgs> RequestReceived;

        /// <summary>
        /// Raised when the connection state changes
        /// </summary>
        public event EventHandler StateChanged;

        #endregion

        #region Private Members

        /// <summary>
        /// Logger for this class
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The connection's endpoint
        /// </summary>
        private EndPoint endPoint;

        /// <summary>
        /// The connections socket
        /// </summary>
        private Socket socket;

        /// <summary>
        /// Whether the client was ever connected
        /// </summary>
        private bool wasConnected;

        /// <summary>
        /// Whether the connection closed by the application
        /// </summary>
        private bool isClosing;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="endPoint"></param>
        public TcpConnection(EndPoint endPoint)
        {
            this.endPoint = endPoint;
            this.wasConnected = false;
        }

        #endregion

        #region Properties

        public string PeerIp4Address
        {
            get 
            {
                if (this.IsConnected)
                {
                    EndPoint endPoint = this.socket.RemoteEndPoint;
                    if (endPoint is IPEndPoint)
                    {
                        return (endPoint as IPEndPoint).Address.ToString();
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets whether the connection is connected
        /// </summary>
        public bool IsConnected
        {
            get 
            {
                bool connected = this.socket != null && this.socket.Connected;
                // The getter has a side effect. The first read that sees a lost connection fires
                // StateChanged once, unless Close is in progress, and then clears wasConnected so
                // the loss is not reported again.
                if (!connected && this.wasConnected)
                {
                    this.wasConnected = false;
                    if (!this.isClosing)
                    {
                        this.FireStateChangedEvent();
                    }
                }
                return connected;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Connects
        /// </summary>
        public void Connect()
        {
            // Uses an IPv4-only socket, and every Connect creates a new one. If Connect throws,
            // wasConnected stays false.
            this.socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Mono's Socket can't connect to a DnsEndPoint; the host name and port overload resolves it on both runtimes.
            DnsEndPoint dnsEndPoint = this.endPoint as DnsEndPoint;
            if (dnsEndPoint != null)
                this.socket.Connect(dnsEndPoint.Host, dnsEndPoint.Port);
            else
                this.socket.Connect(this.endPoint);

            // Set only after a successful connect. isClosing is reset so that later drops get
            // reported.
            this.wasConnected = true;
            this.isClosing = false;
            this.FireStateChangedEvent();
        }

        /// <summary>
        /// Closes
        /// </summary>
        public void Close()
        {
            // Captured first, because the IsConnected getter may clear wasConnected itself.
            bool wasConnected = this.wasConnected;
            if (this.IsConnected)
            {
                // Stays true until the next Connect, so later IsConnected reads do not fire the
                // getter's event a second time.
                this.isClosing = true;
                this.socket.Close();
                this.socket = null;
            }

            // This is called to make sure the state changed event fires
            // _IsConnected() may return false the first time with no state change being fired
            if (wasConnected)
            {
                this.wasConnected = false;
                this.FireStateChangedEvent();
            }
        }

        /// <summary>
        /// Sends the specificed number of bytes
        /// </summary>
        /// <param name="buffer">The buffer to send from</param>
        /// <param name="offset">The offset within buffer to start sending from</param>
        /// <param name="count">The number of bytes to send</param>
        /// <returns>The number of bytes sent</returns>
        public int Send(byte[] buffer, int offset, int count)
        {
            bool wasConnected = this.wasConnected;
            // On a dropped connection the loss is reported once, then the send fails with
            // InvalidOperationException.
            if (!this.IsConnected)
            {
                if (wasConnected)
                {
                    this.wasConnected = false;
                    if (!this.isClosing)
                    {
                        this.FireStateChangedEvent();
                    }
                }
                throw new InvalidOperationException("Client not connected");
            }
            return this.socket.Send(buffer, offset, count, SocketFlags.None);
        }

        public int Send(Stream stream)
        {
            int sentBytes = 0;
            // Reads in 8192-byte chunks until Read returns 0. Every chunk goes through Send, so a
            // drop partway through throws.
            byte[] buffer = new byte[8192];
            int bytesRead = stream.Read(buffer, 0, buffer.Length);
            while (bytesRead > 0)
            {
                sentBytes += this.Send(buffer, 0, bytesRead);
                bytesRead = stream.Read(buffer, 0, buffer.Length);
            }
            return sentBytes;
        }

        /// <summary>
        /// Begins asynchronously receiving data
        /// </summary>
        public void BeginReceive()
        {
            if (!this.IsConnected)
            {
                bool wasConnected = this.wasConnected;
                if (wasConnected)
                {
                    this.wasConnected = false;
                    if (!this.isClosing)
                    {
                        this.FireStateChangedEvent();
                    }
                }
                throw new InvalidOperationException("Client not connected");
            }

            try
            {
                ConnectionReceiveState state = new ConnectionReceiveState();
                state.Socket = this.socket;
                // The state, including this buffer, is reused for every later receive that the
                // callback posts.
                state.ReceiveBuffer = new byte[8192];
                this.socket.BeginReceive(state.ReceiveBuffer, 0, state.ReceiveBuffer.Length, SocketFlags.None,
                    new AsyncCallback(ReceiveCallback), state);
            }
            catch (SocketException)
            {
                // A SocketException here is not rethrown. The drop is reported through
                // StateChanged instead.
                if (!this.IsConnected && this.wasConnected)
                {
                    this.wasConnected = false;
                    if (!this.isClosing)
                    {
                        this.FireStateChangedEvent();
                    }
                }
            }
        }

        public byte[] ReceiveBytes()
        {
            throw new NotSupportedException();
        }

        public Stream ReceiveStream()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Called when data is received
        /// </summary>
        /// <param name="asyncResult">The async result</param>
        private void ReceiveCallback(IAsyncResult asyncResult)
        {
            if (asyncResult == null) { return; }
            ConnectionReceiveState state = asyncResult.AsyncState as ConnectionReceiveState;
            if (state != null)
            {
                try
                {
                    // Number of bytes received
                    int bytesReceived = 0;
                    try
                    {
                        if (state.Socket != null)
                        {
                            // If EndReceive fails, bytesReceived stays 0, which leads to the close
                            // branch below.
                            bytesReceived = state.Socket.EndReceive(asyncResult);
                        }
                    }
                    catch
                    {
                        bool wasConnected = this.wasConnected;
                        if (!this.IsConnected && wasConnected)
                        {
                            this.wasConnected = false;
                            if (!this.isClosing)
                            {
                                this.FireStateChangedEvent();
                            }
                        }
                    }

                    // Zero bytes means the peer closed the connection. Close is called only if the
                    // socket is still the current one, so a late callback from an older socket
                    // leaves a newer connection open.
                    if (bytesReceived > 0)
                    {
                        // Data received
                        byte[] buffer = new byte[bytesReceived];
                        // Copies out only the received bytes, because the shared buffer is reused
                        // by the next receive.
                        Array.Copy(state.ReceiveBuffer, 0, buffer, 0, bytesReceived);

                        ConnectionDataReceivedEventArgs args = new ConnectionDataReceivedEventArgs(buffer);

                        // Handlers run on the callback thread before the next receive is posted,
                        // so chunks arrive in order, one at a time.
                        this.FireReceiveEvent(args);

                        state.Socket.BeginReceive(state.ReceiveBuffer, 0, state.ReceiveBuffer.Length, SocketFlags.None,
                            new AsyncCallback(ReceiveCallback), state);
                    }
                    else if (state.Socket != null && state.Socket == this.socket)
                    {
                        // Remote side closed the connection
                        this.Close();
                    }
                }
                catch (SocketException)
                {
                    bool wasConnected = this.wasConnected;
                    if (!this.IsConnected && wasConnected)
                    {
                        this.wasConnected = false;
                        if (!this.isClosing)
                        {
                            this.FireStateChangedEvent();
                        }
                    }
                }
                catch (ObjectDisposedException)
                {
                    // Raised when Close disposes the socket while a receive is pending. isClosing
                    // is normally true then, so no extra event fires.
                    bool wasConnected = this.wasConnected;
                    if (!this.IsConnected && wasConnected)
                    {
                        this.wasConnected = false;
                        if (!this.isClosing)
                        {
                            this.FireStateChangedEvent();
                        }
                    }
                }
            }
        }

        #endregion

        #region Event Firing Methods

        /// <summary>
        /// Fires the receive event
        /// </summary>
        /// <param name="args">The event arguments</param>
        private void FireReceiveEvent(ConnectionDataReceivedEventArgs args)
        {
            if (this.DataReceived != null)
            {
                this.DataReceived.Invoke(this, args);
            }
        }

        /// <summary>
        /// Fires the state changed event
        /// </summary>
        private void FireStateChangedEvent()
        {
            if (this.StateChanged != null)
            {
                this.StateChanged.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
