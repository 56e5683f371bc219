/*
 * Wraps an inner IConnection with a line-based protocol. Outgoing payloads pass through GZip
 * compression, AES encryption and Base64 encoding, then end with a newline. Incoming bytes are
 * split on newlines, and each line is either a '$' protocol reply or a payload decoded back
 * through the inverse layers. Connect runs a handshake of '$' commands that negotiates features,
 * swaps RSA public keys and exchanges RSA-encrypted seeds, from which CryptoManager derives the
 * AES keys. Each protocol command blocks on an AutoResetEvent that the receive handler signals
 * after storing the reply in a shared field, and IsConnected stays false until the handshake
 * finishes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using log4net;
using Norravo.DRANENEX.Shared.Utils.Streams;
using Norravo.DRANENEX.Shared.Crypto;
using Norravo.DRANENEX.Shared.Utils;


namespace Norravo.DRANENEX.Shared.Connection
{
    /// <summary>
    /// Maps each mode to the token used on the wire; any value without a case, such as a None
    /// member, throws ArgumentException.
    /// </summary>
    public static class Extensions
    {
        public static string ToProtocolString(this CompressionMode mode)
        {
            switch (mode)
            {
                case CompressionMode.GZip:
                    return "GZIP";
                default:
                    throw new ArgumentException("mode");
            }
        }

        public static string ToProtocolString(this EncryptionMode mode)
        {
            switch (mode)
            {
                case EncryptionMode.RSA:
                    return "RSA";
                case EncryptionMode.AES:
                    return "AES";
                default:
                    throw new ArgumentException("mode");
            }
        }

        public static string ToProtocolString(this EncodingMode mode)
        {
            switch (mode)
            {
                case EncodingMode.Base:
                    return "BASE";
                default:
                    throw new ArgumentException("mode");
            }
        }

        public static string ToProtocolString(this DataFormatMode mode)
        {
            switch (mode)
            {
                case DataFormatMode.Xml:
                    return "XML";
                default:
                    throw new ArgumentException("mode");
            }
        }
    }

    class ConnectionManager : IConnection
    {
        /// <summary>
        /// Non-negative codes come from the number after '$' in a reply; Timeout and
        /// InvalidResponse are also assigned locally when no reply arrives in time or the reply
        /// cannot be parsed.
        /// </summary>
        private enum PErrorCode
        {
            InvalidResponse = -2,
            Timeout = -1,
            NoError = 0,
            NotSupported = 1,
            UnknownCommand = 2,
            ParameterInvalidFormat = 3,
            ChannelNotReady = 4,
            FeatureNotSupported = 100,
            DoubleFeaturesOfSameType = 101,
            FeatureNotSelected = 102,
            RsaKeyInvalidFormat = 103,
            AesSeedInvalidFormat = 104,
            InvalidKeyLength = 105,
            BaseInvalidLength = 106,
        }

        # region IConnection Members

        /// <summary>
        /// DataReceived fires once per complete non-'$' line, with a decoding stream rather than
        /// raw bytes.
        /// </summary>
        public event EventHandler<ConnectionDataReceivedEventArgs> DataReceived;
        public event EventHandler<ConnectionRequestReceivedEventArgs> RequestReceived;
        public event EventHandler StateChanged;

        #endregion IConnection Members

        # region Private Fields

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set by connection_Receive when a '$' line arrives; being auto-reset, each Set releases
        /// one waiting PSendRequest.
        /// </summary>
        private AutoResetEvent protocolResponseEvent;
        private int protocolResponseTimeout;
        /// <summary>
        /// Written on the receive thread before protocolResponseEvent is set, and read by
        /// PSendRequest after its wait succeeds.
        /// </summary>
        private string protocolResponse;

        private IConnection connection;

        private StringBuilder receiveBuffer;
        /// <summary>
        /// Holds the bytes of a line whose newline has not arrived yet, carried across receive
        /// callbacks; guarded by receiveStreamLock.
        /// </summary>
        private MemoryStream receiveStream;
        private object receiveStreamLock;

        private CryptoManager cryptoManager;

        /// <summary>
        /// A one-slot semaphore, so concurrent Send calls cannot interleave one payload's chunks or
        /// newline with another's.
        /// </summary>
        private Semaphore sendSemaphore;

        /// <summary>
        /// True only after NewConnect completes every handshake step; Close resets it.
        /// </summary>
        private bool isInitialized;

        /// <summary>
        /// The two modes below are set during the handshake and read each time CreateReadStream or
        /// CreateWriteStream builds a stream.
        /// </summary>
        private CompressionMode compressionMode;
        private EncryptionMode encryptionMode;

        #endregion Private Fields

        # region Constructors

        /// <summary>
        /// Subscribes to the inner connection's events here, so received bytes are routed through
        /// connection_Receive from the first BeginReceive.
        /// </summary>
        public ConnectionManager(IConnection connection, CompressionMode compressionMode, EncryptionMode encryptionMode)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            this.connection = connection;
            this.connection.DataReceived += connection_Receive;
            this.connection.StateChanged += connection_StateChanged;

            // Milliseconds each protocol command waits for its '$' reply: 15 seconds.
            this.protocolResponseTimeout = 15000;
            this.protocolResponseEvent = new AutoResetEvent(false);            

            this.cryptoManager = new CryptoManager();
            
            this.receiveBuffer = new StringBuilder();
            this.receiveStream = new MemoryStream();
            this.receiveStreamLock = new object();

            this.sendSemaphore = new Semaphore(1, 1);
        }

        #endregion Constructors

        #region ConnectionHandlers

        /// <summary>
        /// Acts only on disconnect: StateChanged is raised just when the handshake had completed,
        /// and Close then clears isInitialized.
        /// </summary>
        void connection_StateChanged(object sender, EventArgs e)
        {
            if (!connection.IsConnected)
            {
                if (isInitialized)
                {
                    FireStateChangedEvent();
                }

                Close();
            }
        }

        /// <summary>
        /// Splits the byte flow into newline-terminated lines. For example, with "xy" buffered and
        /// data "ab\ncd\nef", it handles the lines "xyab" and "cd", then keeps "ef" for the next
        /// call.
        /// </summary>
        void connection_Receive(object sender, ConnectionDataReceivedEventArgs e)
        {
            // ASCII decoding maps each byte to one char, so the newline indexes found in the
            // string are also valid byte offsets into e.Data.
            string receivedString = Encoding.ASCII.GetString(e.Data);

            // Serialises callbacks so the partial-line buffer is never appended and drained at the
            // same time; DataReceived handlers also run while this lock is held.
            lock (receiveStreamLock)
            {
                if (receivedString.IndexOf('\n') >= 0)
                {
                    int startIndex = 0;
                    int endOfLine = receivedString.IndexOf('\n', startIndex);

                    while (endOfLine >= 0)
                    {
                        MemoryStream outputStream = new MemoryStream();

                        StreamCopier copier = new StreamCopier(receiveStream, outputStream);
                        // Rewinds the buffered prefix so the whole partial line is copied ahead of
                        // the new bytes.
                        receiveStream.Seek(0, SeekOrigin.Begin);
                        copier.Copy();
                        // Appends the bytes up to, but not including, the newline.
                        outputStream.Write(e.Data, startIndex, endOfLine - startIndex);
                        // The prefix is consumed, so only the first line of a callback receives
                        // it.
                        receiveStream.SetLength(0);

                        try
                        {
                            // An empty line (two newlines in a row) is skipped without raising
                            // anything.
                            if (outputStream.Length > 0)
                            {
                                byte[] firstByte = new byte[1];
                                outputStream.Seek(0, SeekOrigin.Begin);
                                outputStream.Read(firstByte, 0, 1);
                                // The first byte of the whole line, buffered part included,
                                // decides whether it is a protocol reply.
                                if (Encoding.ASCII.GetString(firstByte)[0] == '$')
                                {
                                    // it is response to protocol command
                                    outputStream.Seek(0, SeekOrigin.Begin);
                                    protocolResponse = Encoding.ASCII.GetString(outputStream.ToArray());
                                    protocolResponseEvent.Set();
                                }
                                else
                                {
                                    outputStream.Seek(0, SeekOrigin.Begin);
                                    // Wraps the raw line in the decode, decrypt and decompress
                                    // layers chosen by the current modes.
                                    Stream inputStream = CreateReadStream(outputStream);
                                    FireReceiveEvent(new ConnectionDataReceivedEventArgs(inputStream));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one line is logged and the loop continues with the next
                            // line.
                            log.Error(ex.Message, ex);
                        }

                        startIndex = endOfLine + 1;
                        endOfLine = receivedString.IndexOf('\n', startIndex);
                    }

                    receiveStream.Seek(0, SeekOrigin.End);
                    // Whatever follows the last newline starts the next partial line; this writes
                    // zero bytes when the data ended with a newline.
                    receiveStream.Write(e.Data, startIndex, e.Data.Length - startIndex);
                }
                else
                {
                    // No newline in this chunk, so all of it joins the pending line.
                    receiveStream.Seek(0, SeekOrigin.End);
                    receiveStream.Write(e.Data, 0, e.Data.Length);
                }
            }
        }

        #endregion ConnectionHandlers

        #region IConnection Members

        public string PeerIp4Address { get { return connection == null ? null : connection.PeerIp4Address; } }

        /// <summary>
        /// Requires both a live inner connection and a completed handshake.
        /// </summary>
        public bool IsConnected { get { return connection.IsConnected && isInitialized; } }

        /// <summary>
        /// Runs the handshake once more only if the first attempt throws ArgumentNullException,
        /// which can come from a null RSA result passed to Base64 or ASCII conversion; any other
        /// exception, or a second ArgumentNullException, propagates.
        /// </summary>
        public void Connect()
        {
            try
            {
                NewConnect();
            }catch (ArgumentNullException) 
            {
                NewConnect();
            }
        }

        /// <summary>
        /// Close itself raises no StateChanged; that happens only through connection_StateChanged.
        /// </summary>
        public void Close()
        {
            this.connection.Close();
            this.isInitialized = false;
        }

        /// <summary>
        /// Returns the byte counts the inner connection reports for the encoded body plus what it
        /// reports for the newline; the newline is the frame end that connection_Receive splits on.
        /// </summary>
        public int Send(Stream input)
        {
            // The layered stream is built before taking the semaphore, so it uses the modes
            // current at call time.
            Stream outputStream = CreateWriteStream(input);

            sendSemaphore.WaitOne();
            try
            {
                return InternalSendStream(outputStream) + InternalSendText("\n");
            }
            finally
            {
                sendSemaphore.Release();
            }
        }

        /// <summary>
        /// The MemoryStream covers only buffer[offset..offset+count) and is disposed after the
        /// whole layered stream has been read and sent.
        /// </summary>
        public int Send(byte[] buffer, int offset, int count)
        {
            using (MemoryStream ms = new MemoryStream(buffer, offset, count))
            {
                return Send(ms);
            }
        }

        public void BeginReceive()
        {
            this.connection.BeginReceive();
        }

        /// <summary>
        /// Received data is delivered only through DataReceived, so pull-style reads are rejected.
        /// </summary>
        public byte[] ReceiveBytes()
        {
            throw new NotSupportedException();
        }

        public Stream ReceiveStream()
        {
            throw new NotSupportedException();
        }

        #endregion IConnection Members

        #region Protocol Commands

        /// <summary>
        /// The reply is a '|'-separated list matched case-insensitively. For example,
        /// "aes|RSA|GZIP|FOO" yields encryptions [AES, RSA] and compressions [GZip], and FOO is
        /// ignored; a repeated token is added twice.
        /// </summary>
        private PErrorCode PGetFeat(out CompressionMode[] compressions, out EncryptionMode[] encryptions, 
            out EncodingMode[] encodings, out DataFormatMode[] formats)
        {
            List<CompressionMode> compression = new List<CompressionMode>();
            List<EncryptionMode> encryption = new List<EncryptionMode>();
            List<EncodingMode> encoding = new List<EncodingMode>();
            List<DataFormatMode> format = new List<DataFormatMode>();
            string resp;

            PErrorCode error;
            PSendRequest("GETFEAT", out error, out resp);
            if (error == PErrorCode.NoError && !string.IsNullOrWhiteSpace(resp))
            {
                string[] responses = resp.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string feature in responses)
                {
                    if (string.Compare(feature, EncryptionMode.AES.ToProtocolString(), true) == 0)
                    {
                        encryption.Add(EncryptionMode.AES);
                    }
                    else if (string.Compare(feature, EncryptionMode.RSA.ToProtocolString(), true) == 0)
                    {
                        encryption.Add(EncryptionMode.RSA);
                    }
                    else if (string.Compare(feature, CompressionMode.GZip.ToProtocolString(), true) == 0)
                    {
                        compression.Add(CompressionMode.GZip);
                    }
                    else if (string.Compare(feature, EncodingMode.Base.ToProtocolString(), true) == 0)
                    {
                        encoding.Add(EncodingMode.Base);
                    }
                    else if (string.Compare(feature, DataFormatMode.Xml.ToProtocolString(), true) == 0)
                    {
                        format.Add(DataFormatMode.Xml);
                    }
                }
            }
            // On an error or a blank reply the arrays are empty, not null.
            compressions = compression.ToArray();
            encryptions = encryption.ToArray();
            encodings = encoding.ToArray();
            formats = format.ToArray();
            return error;
        }

        /// <summary>
        /// Builds the argument in the fixed order compression, encryption, encoding, format, as in
        /// "GZIP|AES|BASE|XML".
        /// </summary>
        private PErrorCode PSetFeat(CompressionMode[] compressions, EncryptionMode[] encryptions, EncodingMode[] encodings, DataFormatMode[] formats)
        {
            PErrorCode error;
            StringBuilder argumentBuilder = new StringBuilder();

            foreach (var compression in compressions)
            {
                argumentBuilder.AppendFormat("{0}|", compression.ToProtocolString());
            }

            foreach (var encryption in encryptions)
            {
                argumentBuilder.AppendFormat("{0}|", encryption.ToProtocolString());
            }

            foreach (var encoding in encodings)
            {
                argumentBuilder.AppendFormat("{0}|", encoding.ToProtocolString());
            }

            foreach (var format in formats)
            {
                argumentBuilder.AppendFormat("{0}|", format.ToProtocolString());
            }

            // Drops the trailing '|'; with all arrays empty the argument is "", so the request
            // becomes "SETFEAT " with a trailing space.
            if (argumentBuilder.Length > 0)
            {
                argumentBuilder.Remove(argumentBuilder.Length - 1, 1);
            }

            PSendRequest("SETFEAT", argumentBuilder.ToString(), out error);
            return error;
        }

        private PErrorCode PGetRsaPublicKey(out string key)
        {
            PErrorCode error;
            PSendRequest("GETRSAPUBLICKEY", out error, out key);
            return error;
        }

        private PErrorCode PSetRsaPublicKey(string key)
        {
            PErrorCode error;
            PSendRequest("SETRSAPUBLICKEY", key, out error);
            return error;
        }

        private PErrorCode PSetRsaKeyLength(int length)
        {
            PErrorCode error;
            PSendRequest("SETRSAKEYLENGTH", length.ToString(), out error);
            return error;
        }

        private PErrorCode PSetBaseLength(int length)
        {
            PErrorCode error;
            PSendRequest("SETBASELENGTH", length.ToString(), out error);
            return error;
        }

        private PErrorCode PGetAesSeedB(out string seed)
        {
            PErrorCode error;
            PSendRequest("GETAESSEEDB", out error, out seed);
            return error;
        }

        private PErrorCode PSetAesSeedA(string seed)
        {
            PErrorCode error;
            PSendRequest("SETAESSEEDA", seed, out error);
            return error;
        }

        private PErrorCode PSetAesKeyLength(int length)
        {
            PErrorCode error;
            PSendRequest("SETAESKEYLENGTH", length.ToString(), out error);
            return error;
        }

        /// <summary>
        /// Sent as ON after each SETFEAT group in NewConnect.
        /// </summary>
        private PErrorCode PSetFeatChannel(bool mode)
        {
            PErrorCode error;
            PSendRequest("SETFEATCHANNEL", mode ? "ON" : "OFF", out error);
            return error;
        }

        #region PSendRequest Overloads

        /// <summary>
        /// Sends "$" + request + "\n", for example "$GETFEAT\n", and returns whether a reply
        /// arrived within protocolResponseTimeout; on a timeout, error is Timeout and value is
        /// null.
        /// </summary>
        private bool PSendRequest(string request, out PErrorCode error, out string value)
        {
            InternalSendText(String.Format("${0}\n", request));
            // Blocks the calling thread; the reply is delivered by connection_Receive on the
            // receive side.
            bool wait = protocolResponseEvent.WaitOne(protocolResponseTimeout);
            if (wait)
                PParseResponse(protocolResponse, out error, out value);
            else
            {
                error = PErrorCode.Timeout;
                value = null;
            }

            return wait;
        }

        private bool PSendRequest(string request, out PErrorCode error)
        {
            InternalSendText(String.Format("${0}\n", request));
            bool wait = protocolResponseEvent.WaitOne(protocolResponseTimeout);
            if (wait)
            {
                string value;
                PParseResponse(protocolResponse, out error, out value);
            }
            else
            {
                error = PErrorCode.Timeout;
            }

            return wait;
        }

        /// <summary>
        /// Joins the command and argument with a space, for example "SETBASELENGTH 64" is sent as
        /// "$SETBASELENGTH 64\n".
        /// </summary>
        private bool PSendRequest(string request, string argument, out PErrorCode error)
        {
            return PSendRequest(String.Format("{0} {1}", request, argument), out error);
        }

        private bool PSendRequest(string request, string argument, out PErrorCode error, out string value)
        {
            return PSendRequest(String.Format("{0} {1}", request, argument), out error, out value);
        }

        #endregion PSendRequest Overloads

        /// <summary>
        /// Parses "$&lt;code&gt;[ &lt;value&gt;]". "$0 abc" gives NoError with value "abc", "$105"
        /// gives InvalidKeyLength with a null value, and a non-numeric or undefined code such as
        /// "$7" gives InvalidResponse.
        /// </summary>
        private void PParseResponse(string response, out PErrorCode error, out string value)
        {
            value = null;

            if (string.IsNullOrWhiteSpace(response) || response.Length < 1 || response[0] != '$')
            {
                error = PErrorCode.InvalidResponse;
                return;
            }

            // The search starts after the '$', and the first space separates the code from the
            // value, so the value may itself contain spaces.
            int index = response.IndexOf(' ', 1);
            string code = null;
            if (index < 0)
            {
                code = response.Substring(1);
            }
            else
            {
                code = response.Substring(1, index - 1);
            }

            int errCode;
            if (int.TryParse(code, out errCode))
            {
                // Only numbers that name a PErrorCode member are accepted.
                if(Enum.IsDefined(typeof(PErrorCode), errCode))
                {
                    error = (PErrorCode)errCode;
                    if (index >= 0)
                    {
                        value = response.Substring(index + 1);
                    }
                    return;
                }

                error = PErrorCode.InvalidResponse;
            }

            error = PErrorCode.InvalidResponse;
        }

        #endregion Protocol Commands

        #region Misc

        /// <summary>
        /// Try to establish a connection with the server
        /// </summary>
        private void NewConnect()
        {
            // Returns at once if the handshake has already completed; an inner connection that is
            // open but not initialised is closed and reopened.
            if (isInitialized)
            {
                return;
            }

            if (connection.IsConnected)
            {
                Close();
            }

            // A fresh local RSA key pair is generated for every connection attempt.
            cryptoManager.RandRSAKeys();
            connection.Connect();

            // A failed inner connect returns silently, with no exception and no event.
            if (!connection.IsConnected)
            {
                return;
            }

            receiveBuffer.Clear();
            BeginReceive();

            try
            {
                CompressionMode[] compressions;
                EncryptionMode[] encryptions;
                EncodingMode[] encodings;
                DataFormatMode[] formats;

                // Clears any earlier reply before the first command.
                protocolResponse = null;
                PErrorCode error = PGetFeat(out compressions, out encryptions, out encodings, out formats);

                CheckProtocolErrorSuccess(error);

                // Both RSA and AES must be offered, because the key exchange uses RSA and the
                // session uses AES.
                if (encryptions == null || encryptions.Length < 1
                    || encryptions.Count(e => e == EncryptionMode.RSA) == 0
                    || encryptions.Count(e => e == EncryptionMode.AES) == 0)
                {
                    throw new InvalidProtocolResponseException("AC service does not support RSA or AES encryption.");
                }

                // Disable everything
                error = PSetFeat(new CompressionMode[0], new EncryptionMode[0],
                    new EncodingMode[] { EncodingMode.Base }, new DataFormatMode[0]);
                CheckProtocolErrorSuccess(error);

                // The base length is sent again after each SETFEAT below.
                error = PSetBaseLength(64);
                CheckProtocolErrorSuccess(error);

                // The ON command follows each SETFEAT group in this sequence.
                error = PSetFeatChannel(true);
                CheckProtocolErrorSuccess(error);

                // The RSA phase: its replies are still '$' lines, so they bypass the payload
                // layers.
                error = PSetFeat(new CompressionMode[0], new EncryptionMode[] { EncryptionMode.RSA },
                    new EncodingMode[] { EncodingMode.Base }, new DataFormatMode[0]);
                CheckProtocolErrorSuccess(error);

                error = PSetBaseLength(64);
                CheckProtocolErrorSuccess(error);

                error = PSetRsaKeyLength(1024);
                CheckProtocolErrorSuccess(error);

                // Sends the local public key first; the reply to the next command is the peer's
                // key.
                error = PSetRsaPublicKey(cryptoManager.RSAPublicKey);
                CheckProtocolErrorSuccess(error);

                string rsaPublicKey;
                error = PGetRsaPublicKey(out rsaPublicKey);
                CheckProtocolErrorSuccess(error);

                // From here RSAEncrypt uses the peer's public key, while RSADecrypt still uses the
                // local private key.
                cryptoManager.RSAPublicKey = rsaPublicKey;

                error = PSetFeatChannel(true);
                CheckProtocolErrorSuccess(error);

                // Local modes for payload streams between this step and the AES switch below.
                encryptionMode = EncryptionMode.RSA;
                compressionMode = CompressionMode.None;

                string AWseed;
                #region AES
                StringBuilder builder = new StringBuilder();

                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    byte[] randomBytes = new byte[4];

                    for (int i = 0; i < 16; i++)
                    {
                        rng.GetBytes(randomBytes);
                        // Masking with int.MaxValue clears the sign bit, so the modulo below is
                        // never negative.
                        int randomValue = BitConverter.ToInt32(randomBytes, 0) & int.MaxValue;
                        // Even positions take a digit and odd positions take a letter, indexes 10
                        // to 61. For example, a value of 123 gives '3' at even i (123 % 10) and
                        // index 29, 'j', at odd i (123 % 52 + 10).
                        int characterIndex = (i % 2 == 0) ? randomValue % 10 : (randomValue % 52) + 10;
                        builder.Append("0123456789AaBbCcDdEeFfGgHhIiJjKkLlMmNnOoPpQqRrSsTtUuVvWwXxYyZz "[characterIndex]);
                    }
                }

                string seed = builder.ToString();

                byte[] record = ASCIIEncoding.ASCII.GetBytes(seed);
                // Encrypted under the peer's RSA key; the 16-byte seed fits well within the
                // 117-byte limit of a 1024-bit key with PKCS#1 v1.5 padding.
                record = cryptoManager.RSAEncrypt(record);
                string recordB64 = Convert.ToBase64String(record);

                // Now set up the encryption modes
                error = PSetFeat(new CompressionMode[] {CompressionMode.GZip}, new EncryptionMode[] {EncryptionMode.AES},
                    new EncodingMode[] { EncodingMode.Base }, new DataFormatMode[] { DataFormatMode.Xml });
                CheckProtocolErrorSuccess(error);

                error = PSetBaseLength(64);
                CheckProtocolErrorSuccess(error);

                error = PSetAesKeyLength(128);
                CheckProtocolErrorSuccess(error);

                // Seed A is sent as Base64 text, since protocol lines are ASCII and
                // newline-delimited.
                error = PSetAesSeedA(recordB64);
                CheckProtocolErrorSuccess(error);

                error = PGetAesSeedB(out AWseed);
                CheckProtocolErrorSuccess(error);

                // Seed B arrives Base64-encoded and encrypted with the local public key, so it is
                // decoded and then decrypted with the local private key.
                record = Convert.FromBase64String(AWseed);
                record = cryptoManager.RSADecrypt(record);

                // The local seed is passed first; SetSeeds reads its length and indexes the peer's
                // seed in step.
                cryptoManager.SetSeeds(seed, ASCIIEncoding.ASCII.GetString(record));
                #endregion AES

                error = PSetFeatChannel(true);
                CheckProtocolErrorSuccess(error);

                // Switched only after the channel command succeeds, so later streams use GZip and
                // AES.
                encryptionMode = EncryptionMode.AES;
                compressionMode = CompressionMode.GZip;

                // StateChanged is raised only here, once the whole handshake has succeeded.
                this.isInitialized = true;
                FireStateChangedEvent();
            }
            catch (Exception ex)
            {
                // Any failed step closes the inner connection and rethrows, leaving isInitialized
                // false.
                log.Error(ex.Message);
                this.Close();
                throw;
            }
        }

        /// <summary>
        /// Every code other than NoError, including Timeout and InvalidResponse, aborts the
        /// handshake through InvalidProtocolResponseException.
        /// </summary>
        private void CheckProtocolErrorSuccess(PErrorCode error)
        {
            if (error != PErrorCode.NoError)
            {
                log.Error(String.Format("Unexpected protocol error code: {0}", (int)error));
                throw new InvalidProtocolResponseException("Unexpected protocol error code");
            }
        }

        /// <summary>
        /// Undoes CreateWriteStream in reverse order: Base64 decoding, then AES decryption, then
        /// GZip decompression.
        /// </summary>
        private Stream CreateReadStream(Stream input)
        {
            Stream output = input;

            output = new DecodeBase64ReadStream(input);
            if (encryptionMode == EncryptionMode.None || encryptionMode == EncryptionMode.AES)
            {
                output = new DecryptAesReadStream(output, cryptoManager.AesDecryptionKey, cryptoManager.AesIV);
            }
            if (compressionMode == CompressionMode.GZip)
            {
                output = new DecompressionGZipReadStream(output);
            }

            return output;
        }

        /// <summary>
        /// Layers GZip, then AES, then Base64 as the outermost layer, the one CreateReadStream
        /// removes first.
        /// </summary>
        private Stream CreateWriteStream(Stream input)
        {
            Stream output = input;

            if (compressionMode == CompressionMode.GZip)
            {
                output = new CompressionGZipReadStream(input);
            }
            if (encryptionMode == EncryptionMode.None || encryptionMode == EncryptionMode.AES)
            {
                output = new EncryptAesReadStream(output, cryptoManager.AesEncryptionKey, cryptoManager.AesIV);
            }

            output = new EncodeBase64ReadStream(output);

            return output;
        }

        /// <summary>
        /// Text goes out as ASCII directly on the inner connection, without the semaphore or any
        /// payload layers.
        /// </summary>
        private int InternalSendText(string data)
        {
            byte[] buffer = Encoding.ASCII.GetBytes(data);

            return connection.Send(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Pulls the layered stream in 8 KB chunks until Read returns 0, summing the counts the
        /// inner connection reports.
        /// </summary>
        private int InternalSendStream(Stream input)
        {
            byte[] buffer = new byte[8192];

            int numRead = input.Read(buffer, 0, buffer.Length);

            int numSent = 0;

            while (numRead > 0)
            {
                numSent += connection.Send(buffer, 0, numRead);
                numRead = input.Read(buffer, 0, buffer.Length);
            }

            return numSent;
        }

        /// <summary>
        /// Runs on the receive thread inside receiveStreamLock, so a slow handler delays processing
        /// of later lines.
        /// </summary>
        private void FireReceiveEvent(ConnectionDataReceivedEventArgs args)
        {
            if (DataReceived != null)
            {
                DataReceived(this, args);
            }
        }

        private void FireStateChangedEvent()
        {
            if (StateChanged != null)
            {
                StateChanged(this, EventArgs.Empty);
            }
        }

        #endregion Misc
    }
}
