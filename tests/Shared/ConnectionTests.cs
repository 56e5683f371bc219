/*
 * Tests the console's connection layers piece by piece, without a running service. An
 * XmlTransporter over LoopbackConnection serialises a message and gets it straight back. The write
 * and read stream chains are checked to be exact inverses, and RSA keys from CryptoManager
 * round-trip a seed. A TcpConnection is shown to notice its peer closing. ACManager is driven
 * through ScriptedTransporter to check that replies are matched by request id and that a request
 * with no reply times out.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Connection;
using Norravo.DRANENEX.Shared.Crypto;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Utils.Streams;
using Xunit;

namespace Norravo.DRANENEX.Tests.Shared
{
    /// <summary>
    /// The connection stack the console talks through: streams, transporter and AC manager.
    /// </summary>
    public class ConnectionTests
    {
        /// <summary>
        /// Hands every stream that is sent straight back as received data, as a peer echoing the
        /// line would.
        /// </summary>
        private class LoopbackConnection : IConnection
        {
            /// <summary>
            /// Of the three events, only DataReceived is raised in this class.
            /// </summary>
            public event EventHandler<ConnectionDataReceivedEventArgs> DataReceived;
            public event EventHandler<ConnectionRequestReceivedEventArgs> RequestReceived;
            public event EventHandler StateChanged;

            public bool IsConnected { get { return true; } }
            public string PeerIp4Address { get { return "127.0.0.1"; } }
            public void Connect() { }
            public void Close() { }
            public void BeginReceive() { }
            public Stream ReceiveStream() { throw new NotSupportedException(); }
            /// <summary>
            /// The byte overload wraps its range in a stream, so both overloads share the same echo
            /// path.
            /// </summary>
            public int Send(byte[] buffer, int offset, int count) { return Send(new MemoryStream(buffer, offset, count)); }

            public int Send(Stream stream)
            {
                // The sent stream is copied and rewound so the receiver reads it from the start.
                // Because the event is raised inside Send, the transporter's DataReceived fires
                // before Send returns.
                var copy = new MemoryStream();
                stream.CopyTo(copy);
                copy.Position = 0;
                DataReceived(this, new ConnectionDataReceivedEventArgs(copy));
                return (int)copy.Length;
            }
        }

        /// <summary>
        /// Keeps what the AC manager sends, and answers only when the test says so.
        /// </summary>
        private class ScriptedTransporter : ITransporter
        {
            public event EventHandler<TransporterReceiveEventArgs> DataReceived;
            public event EventHandler ConnectionStateChanged;

            /// <summary>
            /// Sent lets the test block until InvokeRequest2, running on another thread, has
            /// actually handed its message over.
            /// </summary>
            public readonly ManualResetEvent Sent = new ManualResetEvent(false);
            public ProtoMessage LastSent;

            public bool IsConnected { get { return true; } }
            public void Close() { }

            /// <summary>
            /// The message is only stored and never answered, and the count returned is 1 whatever
            /// the message is.
            /// </summary>
            public int Send(ProtoMessage message)
            {
                LastSent = message;
                Sent.Set();
                return 1;
            }

            /// <summary>
            /// Reply raises DataReceived on the caller's thread, as if the service had answered.
            /// </summary>
            public void Reply(ProtoMessage message)
            {
                DataReceived(this, new TransporterReceiveEventArgs(message));
            }
        }

        [Fact]
        public void MessageSurvivesTheTransportersXmlRoundTrip()
        {
            var transporter = new XmlTransporter(new LoopbackConnection());
            ProtoMessage received = null;
            transporter.DataReceived += (s, e) => received = e.Data;

            var message = new ProtoMessage
            {
                requests = new[] { new ProtoRequestType { id = "r1", actionId = (int)RequestAction.Login } },
                responses = new[] { new ProtoResponseType { requestId = "r0", errorCode = (int)ErrorCode.OperationStarted } },
                notifications = new[] { new ProtoNotificationType { requestId = "r0", operationProgress = 0.5f } }
            };
            // The loopback echoes during this call, so received is already set when Send returns.
            transporter.Send(message);

            Assert.NotNull(received);
            Assert.Equal("r1", received.requests.Single().id);
            Assert.Equal((int)RequestAction.Login, received.requests[0].actionId);
            Assert.Equal(ErrorCode.OperationStarted, received.responses.Single().Error);
            Assert.Equal("r0", received.notifications.Single().requestId);
            Assert.Equal(0.5f, received.notifications[0].operationProgress);
        }

        [Fact]
        public void StreamChainThatIsWrittenIsReadBackByTheChainThatReads()
        {
            // 100000 bytes is large enough to pass through each stream layer in many pieces.
            const int length = 100000;
            var crypto = new CryptoManager();
            crypto.SetSeeds("1a2b3c4d5e6f7g8h", "0A6L2W6I3W9W2S6N");
            // Each byte is i*7 mod 251, which gives a varied pattern; for example i = 40 gives 280
            // - 251 = 29.
            byte[] data = Enumerable.Range(0, length).Select(i => (byte)(i * 7 % 251)).ToArray();

            // The order of ConnectionManager.CreateWriteStream, then a line ends the message.
            Stream write = new EncodeBase64ReadStream(
                new EncryptAesReadStream(new CompressionGZipReadStream(new MemoryStream(data)), crypto.AesEncryptionKey, crypto.AesIV));
            var line = new MemoryStream();
            write.CopyTo(line);
            string text = Encoding.ASCII.GetString(line.ToArray());
            // The base64 layer's output must contain no newline, so the whole message fits on one
            // line.
            Assert.DoesNotContain("\n", text);

            // The order of ConnectionManager.CreateReadStream, with the key the peer encrypted with.
            Stream read = new DecompressionGZipReadStream(
                new DecryptAesReadStream(new DecodeBase64ReadStream(new MemoryStream(line.ToArray())), crypto.AesEncryptionKey, crypto.AesIV));
            var result = new MemoryStream();
            // The 7-byte buffer forces many small partial reads through every layer of the read
            // chain.
            var buffer = new byte[7];
            int n;
            while ((n = read.Read(buffer, 0, buffer.Length)) > 0)
            {
                result.Write(buffer, 0, n);
            }
            Assert.Equal(data, result.ToArray());
        }

        [Fact]
        public void RsaKeysMadeForTheHandshakeEncryptAndDecrypt()
        {
            var crypto = new CryptoManager();
            // A fresh key pair is made, and both the encrypt and decrypt calls below use it.
            crypto.RandRSAKeys();
            byte[] seed = Encoding.ASCII.GetBytes("0A6L2W6I3W9W2S6N");

            byte[] encrypted = crypto.RSAEncrypt(seed);

            // The ciphertext must differ from the plain seed, and decrypting it must give the seed
            // back byte for byte.
            Assert.NotEqual(seed, encrypted);
            Assert.Equal(seed, crypto.RSADecrypt(encrypted));
        }

        [Fact]
        public void AConnectionThatTheServiceClosesIsSeenClosed()
        {
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var connection = new TcpConnection(new IPEndPoint(System.Net.IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port));
                var closed = new ManualResetEvent(false);
                connection.Connect();
                // Subscribing after Connect means only later state changes, such as the peer's
                // close, set the event.
                connection.StateChanged += (sender, e) => closed.Set();
                connection.BeginReceive();

                // The server side accepts the connection and closes it immediately.
                listener.AcceptTcpClient().Close();

                Assert.True(closed.WaitOne(5000));
                Assert.False(connection.IsConnected);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void AcManagerMatchesEachReplyToItsRequestById()
        {
            var transporter = new ScriptedTransporter();
            var manager = new ACManager();
            // The timeout is much longer than the test's waits, so the replies arrive before it
            // can expire.
            manager.Initialize(transporter, 10000);
            ProtoMessage message = manager.CreateRequestMessage2(RequestAction.RetrieveLicenseInfo);
            string id = message.requests[0].id;

            ProtoMessage result = null;
            // InvokeRequest2 blocks until a matching reply arrives or the timeout passes, so it
            // runs on its own thread while the test feeds replies.
            var caller = new Thread(() => result = manager.InvokeRequest2(message));
            caller.Start();
            // Waiting for Sent makes sure the request is out before any reply is fed in.
            Assert.True(transporter.Sent.WaitOne(5000));

            // A reply for another request is passed by; the one with the request's id completes it.
            transporter.Reply(new ProtoMessage { responses = new[] { new ProtoResponseType { requestId = "other", errorCode = (int)ErrorCode.Unknown } } });
            transporter.Reply(new ProtoMessage { responses = new[] { new ProtoResponseType { requestId = id, errorCode = (int)ErrorCode.NoError } } });
            Assert.True(caller.Join(5000));

            ProtoResponseType response = result.responses.Single();
            Assert.Equal(id, response.requestId);
            Assert.Equal(ErrorCode.NoError, response.Error);
            // The matched response is linked back to the very request object that was sent.
            Assert.Same(message.requests[0], response.Request);
        }

        [Fact]
        public void AcManagerTimesOutARequestWithNoReply()
        {
            var manager = new ACManager();
            // This transporter never replies, and the timeout is short, so the request has to time
            // out.
            manager.Initialize(new ScriptedTransporter(), 200);
            ProtoMessage message = manager.CreateRequestMessage2(RequestAction.Login);

            // The call blocks on the test's thread until the timeout passes, then returns a
            // message whose single response carries the request's id and ConnectionTimeout.
            ProtoMessage result = manager.InvokeRequest2(message);

            ProtoResponseType response = result.responses.Single();
            Assert.Equal(message.requests[0].id, response.requestId);
            Assert.Equal(ErrorCode.ConnectionTimeout, response.Error);
        }
    }
}
