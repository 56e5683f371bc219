/*
 * Sits between a byte-level IConnection and code that works with ProtoMessage objects. Outgoing
 * messages are serialized to UTF-8 XML and written to the connection as a stream. Each data stream
 * the connection raises is deserialized and passed on through DataReceived, and state changes are
 * forwarded as ConnectionStateChanged. For an incoming request, RequestReceived handlers may
 * supply a reply message, which is serialized into the request's OutputData. Send and the building
 * of that reply share one semaphore, so they run one at a time per instance.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using System.IO;
using System.Xml.Serialization;
using Norravo.DRANENEX.Shared.Entities;
using System.Xml;
using System.Xml.Schema;
using System.Threading;

namespace Norravo.DRANENEX.Shared.Connection
{
    /// <summary>
    /// Transports XML ProtoMessages between the Client and the Server
    /// </summary>
    public class XmlTransporter : ITransporter
    {
        #region Event Handlers

        /// <summary>
        /// Raised when a new message is received
        /// </summary>
        public event EventHandler<TransporterReceiveEventArgs> DataReceived;

        /// <summary>
        /// Raised when the connection state changes
        /// </summary>
        public event EventHandler ConnectionStateChanged;
        
        /// <summary>
        /// Raised when a request is received
        /// </summary>
        public event EventHandler<TransporterRequestReceivedEventArgs> RequestReceived;

        #endregion

        #region Private Members

        /// <summary>
        /// Logger for this class
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The underlying connection
        /// </summary>
        private IConnection connection;
        
        /// <summary>
        /// Created with one slot, so only one holder at a time; it is held around Send and around
        /// filling a request's OutputData.
        /// </summary>
        private Semaphore sendSemaphore;
        
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        private XmlTransporter()
        {
            // Chained by the public constructor, so the semaphore exists before any connection
            // event can reach the handlers.
            sendSemaphore = new Semaphore(1, 1);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connection">The connection that will be used to send and receive data</param>
        public XmlTransporter(IConnection connection) : this()
        {
            if (connection == null) { throw new ArgumentNullException("connection"); }
            this.connection = connection;
            // From here on, each event of the connection is handled by this instance, including on
            // whatever thread the connection raises it.
            this.connection.DataReceived += new EventHandler<ConnectionDataReceivedEventArgs>(connection_Receive);
            this.connection.StateChanged += new EventHandler(connection_StateChanged);
            this.connection.RequestReceived += new EventHandler<ConnectionRequestReceivedEventArgs>(connection_RequestReceived);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets whether the connection is connected
        /// </summary>
        public bool IsConnected
        {
            get
            {
                // Reports false when no connection is set instead of throwing.
                return this.connection != null && this.connection.IsConnected;
            }
        }

        /// <summary>
        /// Sends a message
        /// </summary>
        /// <param name="message">The message to send</param>
        public int Send(ProtoMessage message)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ProtoMessage));
            using (MemoryStream stream = new MemoryStream())
            {
                // The whole send happens inside both using blocks, so the memory stream is still
                // open while the connection reads from it.
                using (TextWriter writer = new StreamWriter(stream, Encoding.UTF8))
                {
                    // The first 3 bytes of the stream hold the UTF-8 preamble written by the
                    // stream writer, which is skipped when sending
                    serializer.Serialize(writer, message);
                    try
                    {
                        // Waits with no timeout until the other holder releases; the finally
                        // releases the slot even when Send throws.
                        this.sendSemaphore.WaitOne();
                        stream.Position = 3;
                        // The connection reads from offset 3 to the end, so the byte order mark is
                        // never sent; the returned count is whatever the connection reports.
                        return this.connection.Send(stream);
                    }
                    finally
                    {
                        this.sendSemaphore.Release();
                    }
                }
            }
        }

        public ProtoMessage Receive()
        {
            ProtoMessage result = new ProtoMessage();
            // Comments, processing instructions and whitespace in the incoming XML are skipped
            // before deserializing.
            XmlReaderSettings setting = new XmlReaderSettings();
            setting.IgnoreComments = true;
            setting.IgnoreProcessingInstructions = true;
            setting.IgnoreWhitespace = true;
            try
            {
                XmlReader xmlReader = XmlReader.Create(new StreamReader(this.connection.ReceiveStream(), Encoding.UTF8), setting);
                XmlSerializer serializer = new XmlSerializer(typeof(ProtoMessage));
                return serializer.Deserialize(xmlReader) as ProtoMessage;
            }
            catch (Exception ex)
            {
                // Any failure, from reading the stream or from invalid XML, is logged and turned
                // into a null result rather than thrown.
                log.Error("Error reading received message: " + ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// Closes
        /// </summary>
        public void Close()
        {
            // Safe to call when no connection is set; otherwise closing is left to the connection.
            if (this.connection != null)
            {
                this.connection.Close();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Connects
        /// </summary>
        private void Connect()
        {
            this.connection.Connect();
        }

        /// <summary>
        /// Sends the specified data
        /// </summary>
        /// <param name="data">The data to send</param>
        /// <returns>The number of bytes sent</returns>
        private int InternalSend(string data)
        {
            // Throws before encoding if the connection is down. Encoding.GetBytes adds no
            // preamble, so unlike Send no bytes need skipping.
            if (!this.connection.IsConnected) { throw new InvalidOperationException(); }
            byte[] buffer = Encoding.UTF8.GetBytes(data);
            return this.connection.Send(buffer, 0, buffer.Length);
        }

        #endregion

        #region Connection Event Handlers

        /// <summary>
        /// Called once per data event, with e.DataStream holding one message. With SecureConnection
        /// this is the decrypted, base64-decoded content of one newline-terminated line.
        /// </summary>
        private void connection_Receive(object sender, ConnectionDataReceivedEventArgs e)
        {
            XmlReaderSettings setting = new XmlReaderSettings();
            setting.IgnoreComments = true;
            setting.IgnoreProcessingInstructions = true;
            setting.IgnoreWhitespace = true;
            try
            {
                XmlReader xmlReader = XmlReader.Create(new StreamReader(e.DataStream, Encoding.UTF8), setting);
                XmlSerializer serializer = new XmlSerializer(typeof(ProtoMessage));
                ProtoMessage message = serializer.Deserialize(xmlReader) as ProtoMessage;
                TransporterReceiveEventArgs args = new TransporterReceiveEventArgs(message);
                this.FireReceiveEvent(args);
            }
            catch (Exception ex)
            {
                // Exceptions from parsing or from DataReceived handlers are logged and swallowed,
                // so they never propagate back into the connection's receive path.
                log.Error("Error reading message: " + ex.Message, ex);
            }
        }

        private void connection_StateChanged(object sender, EventArgs e)
        {
            // Re-raised with this transporter as sender; the connection's own state is read
            // through IsConnected.
            this.FireStateChangedEvent();
        }

        private void connection_RequestReceived(object sender, ConnectionRequestReceivedEventArgs e)
        {
            TransporterRequestReceivedEventArgs args = new TransporterRequestReceivedEventArgs(e);
            // Handlers run synchronously here and may set OutputDataMessage; if none does,
            // e.OutputData is left unchanged.
            this.FireRequestReceivedEvent(args);
            if (args.OutputDataMessage != null)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ProtoMessage));
                using (MemoryStream stream = new MemoryStream())
                {
                    using (TextWriter writer = new StreamWriter(stream, Encoding.UTF8))
                    {
                        serializer.Serialize(writer, args.OutputDataMessage);
                        try
                        {
                            // Same semaphore as Send, so a reply is never serialized while a
                            // message is being sent.
                            this.sendSemaphore.WaitOne();
                            stream.Position = 3;
                            // ToArray copies the whole buffer whatever the position, so the Skip
                            // is what drops the 3-byte order mark; a 120-byte serialization yields
                            // 117 bytes of OutputData.
                            e.OutputData = stream.ToArray().Skip((int)stream.Position).ToArray();
                        }
                        catch (Exception ex)
                        {
                            // On failure the error is logged and e.OutputData keeps its previous
                            // value.
                            log.Error("Error writing message: " + ex.Message, ex);
                        }
                        finally
                        {
                            this.sendSemaphore.Release();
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
        private void FireReceiveEvent(TransporterReceiveEventArgs args)
        {
            if (this.DataReceived != null)
            {
                // Handlers run on the caller's thread, so a slow handler delays the connection
                // event that led here.
                this.DataReceived.Invoke(this, args);
            }
        }

        /// <summary>
        /// Fires the request received event
        /// </summary>
        /// <param name="args">The event arguments</param>
        private void FireRequestReceivedEvent(TransporterRequestReceivedEventArgs args)
        {
            if (this.RequestReceived != null)
            {
                this.RequestReceived.Invoke(this, args);
            }
        }

        /// <summary>
        /// Fires the state changed event
        /// </summary>
        private void FireStateChangedEvent()
        {
            if (this.ConnectionStateChanged != null)
            {
                // The null check lets events fire with no subscribers without a
                // NullReferenceException.
                this.ConnectionStateChanged.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
