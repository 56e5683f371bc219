using System;
using System.Linq;
using System.Text;
using Norravo.DRANENEX.Shared.Crypto;
using System.IO;
using System.Security.Cryptography;
using Norravo.DRANENEX.Shared.Utils.Streams;
using System.Threading;

namespace Norravo.DRANENEX.Shared.Connection
{
    /// <summary>
    /// Encrypts sent data and decrypts receive data using RSA and AES
    /// </summary>
    public class SecureConnection : IConnection
    {
        #region Event Handlers

        /// <summary>
        /// Raised when data is received
        /// </summary>
        public event EventHandler<ConnectionDataReceivedEventArgs> DataReceived;

        /// <summary>
        /// Raised when a request is received
        /// </summary>
        public event EventHandler<ConnectionRequestReceivedEventArgs> RequestReceived;

        /// <summary>
        /// Raised when the connection state changed
        /// </summary>
        public event EventHandler StateChanged;

        #endregion

        #region Private Members

        /// <summary>
        /// Whether the secure handshake is occurring
        /// </summary>
        private bool isHandshake;

        /// <summary>
        /// An event waiting for the response to a handshake request
        /// </summary>
        private AutoResetEvent handshakeEvent;

        /// <summary>
        /// The timeout used when waiting for a handshake response
        /// </summary>
        private int handshakeTimeout;

        /// <summary>
        /// The response from the handshake
        /// </summary>
        private byte[] handshakeResponse;

        /// <summary>
        /// The underlying connection
        /// </summary>
        private IConnection connection;

        /// <summary>
        /// The respond buffer used when receiving a non-binary response
        /// </summary>
        private StringBuilder receiveBuffer;

        /// <summary>
        /// Holds the bytes of a line that has not yet reached its '\n', carried over between
        /// DataReceived calls. It is touched only while receiveStreamLock is held.
        /// </summary>
        private MemoryStream receiveStream;

        /// <summary>
        /// Serializes connection_Receive, so chunks that arrive on different callback threads
        /// cannot interleave in receiveStream.
        /// </summary>
        private object receiveStreamLock;

        /// <summary>
        /// The crypto manager used for encrypting and decrypting data
        /// </summary>
        private CryptoManager cryptoManager;

        /// <summary>
        /// A semaphore that prevents two messages from being sent at the same time
        /// </summary>
        private Semaphore sendSemaphore;

        /// <summary>
        /// Whether the connection has been initialized
        /// </summary>
        private bool isInitialized;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connection">The connection to use for sending and receiving data</param>
        public SecureConnection(IConnection connection)
        {
            if (connection == null) { throw new ArgumentNullException("connection"); }
            this.connection = connection;
            this.connection.DataReceived += new EventHandler<ConnectionDataReceivedEventArgs>(connection_Receive);
            this.connection.StateChanged += new EventHandler(connection_StateChanged);

            // RSA Encryptor required in all cases for initiating a connection
            this.cryptoManager = new CryptoManager();

            this.isHandshake = false;
            // Each handshake step waits up to 15 * 1000 = 15000 ms, so the two steps can take up
            // to 30 seconds together.
            this.handshakeTimeout = 15 * 1000;
            // An AutoResetEvent resets after releasing one WaitOne, so each handshake step
            // consumes exactly one response line.
            this.handshakeEvent = new AutoResetEvent(false);
            this.cryptoManager = new CryptoManager();
            this.receiveBuffer = new StringBuilder();
            this.receiveStream = new MemoryStream();
            this.receiveStreamLock = new object();

            this.sendSemaphore = new Semaphore(1, 1);
        }

        /// <summary>
        /// Raises StateChanged only if the handshake had completed. Close then clears
        /// isInitialized, so IsConnected stays false afterwards.
        /// </summary>
        private void connection_StateChanged(object sender, EventArgs e)
        {
            if (!this.connection.IsConnected)
            {
                if (isInitialized)
                {
                    this.FireStateChangedEvent();
                }
                this.Close();
            }
        }

        /// <summary>
        /// Framing: every message is one line of Base64 text ending in '\n'. Bytes after the last
        /// '\n' wait in receiveStream until a later chunk completes the line. For example, the
        /// chunk "QUJD\nREVG" emits one line made of any buffered prefix plus "QUJD", and keeps
        /// "REVG" buffered.
        /// </summary>
        private void connection_Receive(object sender, ConnectionDataReceivedEventArgs e)
        {
            // The text is used only to find '\n' positions. ASCII decoding maps each byte to one
            // char, so a char index equals a byte index in e.Data.
            string text = Encoding.ASCII.GetString(e.Data);
            lock (receiveStreamLock)
            {
                if (text.IndexOf('\n') >= 0)
                {
                    // Receive Data
                    int start = 0;
                    int index = text.IndexOf('\n', start);
                    while (index >= 0)
                    {
                        // The line is built from the buffered partial bytes first, then this
                        // chunk's bytes up to the '\n'. receiveStream is then emptied so the next
                        // line starts fresh.
                        var memoryStream = new MemoryStream();
                        var sc = new StreamCopier(receiveStream, memoryStream);
                        // Rewinds because the last Write left the position at the end of the
                        // buffered bytes.
                        receiveStream.Seek(0, SeekOrigin.Begin);
                        sc.Copy();
                        memoryStream.Write(e.Data, start, index - start);
                        receiveStream.SetLength(0);
                        // An empty line, such as two '\n' in a row, produces nothing.
                        if (memoryStream.Length > 0)
                        {
                            // During the handshake a line is raw Base64 handed to the waiting
                            // NewConnect and is not decrypted. Invalid Base64 becomes null, which
                            // NewConnect treats as failure.
                            if (isHandshake)
                            {
                                byte[] base64Bytes;
                                try
                                {
                                    base64Bytes = Convert.FromBase64String(
                                        Encoding.ASCII.GetString(memoryStream.ToArray()));
                                }
                                catch (FormatException)
                                {
                                    base64Bytes = null;
                                }
                                this.handshakeResponse = base64Bytes;
                                this.handshakeEvent.Set();
                            }
                            else
                            {
                                // Rewinds so the wrapping streams read the line from its first
                                // byte.
                                memoryStream.Seek(0, SeekOrigin.Begin);
                                var decryptedStream = new DecryptAesReadStream(
                                    new DecodeBase64ReadStream(memoryStream),
                                    this.cryptoManager.AesDecryptionKey, 
                                    this.cryptoManager.AesIV);
                                this.FireReceiveEvent(
                                    new ConnectionDataReceivedEventArgs(decryptedStream));
                            }
                        }
                        start = index + 1;
                        index = text.IndexOf('\n', start);
                    }

                    // After the loop, receiveStream was cleared by the last line, so only the
                    // bytes after the final '\n' are kept.
                    receiveStream.Seek(0, SeekOrigin.End);
                    receiveStream.Write(e.Data, start, e.Data.Length - start);
                }
                else
                {
                    receiveStream.Seek(0, SeekOrigin.End);
                    receiveStream.Write(e.Data, 0, e.Data.Length);
                }
            }
        }

        #endregion

        #region Properties

        public string PeerIp4Address
        {
            get 
            {
                return this.connection == null ? null : this.connection.PeerIp4Address;
            }
        }
        /// <summary>
        /// Gets whether the connection is connected
        /// </summary>
        public bool IsConnected
        {
            get
            {
                // True only once the handshake has completed, not merely while the socket is up.
                return this.connection.IsConnected && this.isInitialized;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Connects
        /// </summary>
        public void Connect()
        {
            this.NewConnect();
        }

        /// <summary>
        /// Attempts to create a new secure connection
        /// </summary>
        private void NewConnect()
        {
            if (this.isInitialized)
            {
                return;
            }

            // A connection that is up but not initialized is closed so the handshake starts on a
            // fresh connection.
            if (this.connection.IsConnected)
            {
                this.Close();
            }

            // Generate our RSA public/private keys
            this.cryptoManager.RandRSAKeys();

            // Connect
            this.connection.Connect();
            // A failed connect returns quietly with isInitialized false, so callers must check
            // IsConnected.
            if (!this.connection.IsConnected)
            {
                return;
            }

            // Reset the receive buffer
            this.receiveBuffer.Clear();

            // Start receiving data
            this.BeginReceive();

            // Connect
            try
            {

                // Send our public key & receive the server's key
                this.isHandshake = true;
                // isHandshake is already set, so connection_Receive stores the reply here. A
                // timeout leaves this null. Receiving was started before this send, so the reply
                // cannot arrive unobserved.
                this.handshakeResponse = null;
                this.InternalSendText(this.cryptoManager.RSAPublicKey + "\n");
                // The WaitOne result is ignored, because a timeout shows up as handshakeResponse
                // still being null.
                this.handshakeEvent.WaitOne(this.handshakeTimeout);
                if (this.handshakeResponse == null || this.handshakeResponse.Length == 0)
                {
                    this.Close();
                    return;
                }
                // Stores the peer's key in the same Base64 text form that was sent for ours. The
                // RSAEncrypt of our seed below runs after this.
                this.cryptoManager.RSAPublicKey = Convert.ToBase64String(this.handshakeResponse);

                // Send our seed and receive the server's seed
                this.isHandshake = true;
                this.handshakeResponse = null;

                StringBuilder seedStringVar = new StringBuilder();
                const string seedCharacters = "0123456789AaBbCcDdEeFfGgHhIiJjKkLlMmNnOoPpQqRrSsTtUuVvWwXxYyZz ";
                byte[] randomBytes = new byte[4];
                int n;
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    // Builds 16 characters that alternate between the two ranges. Even positions
                    // use value % 10, which picks indexes 0..9 (digits). Odd positions use value %
                    // 52 + 10, which picks indexes 10..61 (letters), so the trailing space at
                    // index 62 is never chosen. For example, value 123 gives '3' at an even
                    // position and index 29, 'j', at an odd one.
                    for (int count = 0; count < 16; count++)
                    {
                        rng.GetBytes(randomBytes);
                        // Masking with int.MaxValue clears the sign bit, so the modulo never
                        // yields a negative index.
                        int value = BitConverter.ToInt32(randomBytes, 0) & int.MaxValue;
                        n = count % 2 == 0 ? value % 10 : value % 52 + 10;
                        seedStringVar.Append(seedCharacters[n]);
                    }
                }
                string seedString = seedStringVar.ToString();
                byte[] seedBytes = Encoding.ASCII.GetBytes(seedString);
                seedBytes = this.cryptoManager.RSAEncrypt(seedBytes);
                string seedText = Convert.ToBase64String(seedBytes);
                this.InternalSendText(seedText + "\n");
                this.handshakeEvent.WaitOne(this.handshakeTimeout);
                if (this.handshakeResponse == null || this.handshakeResponse.Length == 0)
                {
                    this.connection.Close();
                    return;
                }
                // The peer's seed is read back as ASCII, matching how our own seed was encoded.
                byte[] remoteSeedBytes = this.cryptoManager.RSADecrypt(this.handshakeResponse);
                string remoteSeedString = Encoding.ASCII.GetString(remoteSeedBytes);

                // Tell the Crypto manager our seeds
                this.cryptoManager.SetSeeds(seedString, remoteSeedString);

                // isInitialized is set before firing, so handlers already see IsConnected as true.
                this.isInitialized = true;
                this.FireStateChangedEvent();
            }
            catch
            {
                // Any exception during the handshake closes the connection and leaves
                // isInitialized false.
                this.Close();
            }
            finally
            {
                // Cleared in every case, so that later lines are decrypted as data.
                this.isHandshake = false;
            }
        }

        /// <summary>
        /// Closes
        /// </summary>
        public void Close()
        {
            this.connection.Close();
            this.isInitialized = false;
        }
        
        /// <summary>
        /// Sends data
        /// </summary>
        /// <param name="buffer">The buffer</param>
        /// <param name="offset">The offset</param>
        /// <param name="count">The count</param>
        /// <returns>The bytes sent</returns>
        public int Send(byte[] buffer, int offset, int count)
        {
            byte[] data = new byte[count];
            Buffer.BlockCopy(buffer, offset, data, 0, count);
            // Each Send produces exactly one line. Base64 never contains '\n', so the receiver's
            // line split lines up with message boundaries.
            string encrypted = Convert.ToBase64String(this.cryptoManager.AESEncrypt(data));
            encrypted += "\n";
            return this.InternalSendText(encrypted);
        }

        public int Send(Stream stream)
        {
            Stream encryptedStream = new EncodeBase64ReadStream(
                new EncryptAesReadStream(stream, 
                    this.cryptoManager.AesEncryptionKey,
                    this.cryptoManager.AesIV));
            // The terminating newline is sent separately after the streamed Base64. The returned
            // count includes that one byte.
            return this.connection.Send(encryptedStream) + this.InternalSendText("\n");
        }

        /// <summary>
        /// Begins asynchronously receiving data
        /// </summary>
        public void BeginReceive()
        {
            this.connection.BeginReceive();
        }

        /// <summary>
        /// Incoming data is delivered only through DataReceived.
        /// </summary>
        public byte[] ReceiveBytes()
        {
            throw new NotSupportedException();
        }

        public Stream ReceiveStream()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Send Methods

        /// <summary>
        /// Send a server request
        /// </summary>
        /// <param name="data">The data</param>
        private int SendString(string data)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(data);
            return this.Send(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Send
        /// </summary>
        /// <param name="data"></param>
        private int InternalSendText(string data)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(data);
            // Bypasses encryption. It is used for handshake lines and for the line terminator.
            return this.connection.Send(bytes, 0, bytes.Length);
        }

        #endregion

        #region Receive Methods

        /// <summary>
        /// Fires the receive event
        /// </summary>
        /// <param name="args">The received data</param>
        private void FireReceiveEvent(ConnectionDataReceivedEventArgs args)
        {
            if (this.DataReceived != null)
            {
                this.DataReceived.Invoke(this, args);
            }
        }

        #endregion

        #region Event Firing Methods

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
