// Stand-in for the management service: the service's end of one client connection. It answers the
// client's "$" protocol commands (features, RSA public keys, AES seeds A and B) in plain text, then
// reads and writes each message as one line of Base64(AES(GZip(xml))). All of the cryptography and
// the stream chain are the library's own classes; the service uses the AES keys the other way round
// from the client.
using System;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Norravo.DRANENEX.Shared.Connection;
using Norravo.DRANENEX.Shared.Crypto;
using Norravo.DRANENEX.Shared.Utils.Streams;

namespace ManagementService.StandIn
{
    public class ServerChannel : IConnection
    {
        public event EventHandler<ConnectionDataReceivedEventArgs> DataReceived;
        public event EventHandler<ConnectionRequestReceivedEventArgs> RequestReceived;
        public event EventHandler StateChanged;

        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private readonly CryptoManager crypto = new CryptoManager();
        private readonly object sendLock = new object();
        private string servicePublicKey;
        private string clientPublicKey;
        private string seedA;
        private bool connected = true;

        public ServerChannel(TcpClient client)
        {
            this.client = client;
            this.stream = client.GetStream();
            crypto.RandRSAKeys();
            servicePublicKey = crypto.RSAPublicKey;
        }

        public bool IsConnected { get { return connected; } }

        public string PeerIp4Address { get { return client.Client.RemoteEndPoint.ToString(); } }

        /// <summary>
        /// Empty: the channel is built on a client that the listener has already accepted, so there
        /// is nothing left to connect.
        /// </summary>
        public void Connect()
        {
        }

        public void Close()
        {
            if (connected)
            {
                connected = false;
                client.Close();
                if (StateChanged != null)
                {
                    StateChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Reads lines until the client goes away. Runs on the caller's thread.
        /// </summary>
        public void BeginReceive()
        {
            MemoryStream line = new MemoryStream();
            byte[] buffer = new byte[8192];
            try
            {
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < read; i++)
                    {
                        if (buffer[i] != '\n')
                        {
                            line.WriteByte(buffer[i]);
                            continue;
                        }
                        if (line.Length > 0)
                        {
                            OnLine(line.ToArray());
                        }
                        line.SetLength(0);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            Close();
        }

        public int Send(byte[] buffer, int offset, int count)
        {
            lock (sendLock)
            {
                stream.Write(buffer, offset, count);
                return count;
            }
        }

        /// <summary>
        /// Sends one message line: GZip, then AES with the service's key, then Base64.
        /// </summary>
        public int Send(Stream input)
        {
            Stream output = new EncodeBase64ReadStream(
                new EncryptAesReadStream(new CompressionGZipReadStream(input), crypto.AesDecryptionKey, crypto.AesIV));
            MemoryStream line = new MemoryStream();
            new StreamCopier(output, line).Copy();
            line.WriteByte((byte)'\n');
            return Send(line.GetBuffer(), 0, (int)line.Length);
        }

        public Stream ReceiveStream()
        {
            // This channel hands each message out only through DataReceived, so asking it for a
            // receive stream always throws.
            throw new NotSupportedException();
        }

        private void OnLine(byte[] data)
        {
            if (data[0] == '$')
            {
                string answer = Answer(Encoding.ASCII.GetString(data, 1, data.Length - 1).TrimEnd('\r'));
                byte[] reply = Encoding.ASCII.GetBytes("$" + answer + "\n");
                Send(reply, 0, reply.Length);
                return;
            }
            Stream message = new DecompressionGZipReadStream(
                new DecryptAesReadStream(new DecodeBase64ReadStream(new MemoryStream(data)), crypto.AesEncryptionKey, crypto.AesIV));
            if (DataReceived != null)
            {
                DataReceived(this, new ConnectionDataReceivedEventArgs(message));
            }
        }

        /// <summary>
        /// Answers one protocol command: "0" and an optional value on success, "2" for a command the
        /// service doesn't know.
        /// </summary>
        private string Answer(string command)
        {
            int space = command.IndexOf(' ');
            string name = space < 0 ? command : command.Substring(0, space);
            string argument = space < 0 ? null : command.Substring(space + 1);
            switch (name)
            {
                case "GETFEAT":
                    // The feature list is a fixed answer, and the SET commands below answer 0
                    // without storing their values. Every message therefore keeps the same GZip,
                    // AES and Base64 chain, whatever the client asks for.
                    return "0 GZIP|RSA|AES|BASE|XML";
                case "SETFEAT":
                case "SETBASELENGTH":
                case "SETFEATCHANNEL":
                case "SETRSAKEYLENGTH":
                case "SETAESKEYLENGTH":
                    return "0";
                case "SETRSAPUBLICKEY":
                    clientPublicKey = argument;
                    return "0";
                case "GETRSAPUBLICKEY":
                    return "0 " + servicePublicKey;
                case "SETAESSEEDA":
                    byte[] seed = crypto.RSADecrypt(Convert.FromBase64String(argument));
                    if (seed == null)
                    {
                        return "104";
                    }
                    seedA = Encoding.ASCII.GetString(seed);
                    return "0";
                case "GETAESSEEDB":
                    string seedB = RandomSeed(seedA.Length);
                    crypto.SetSeeds(seedA, seedB);
                    crypto.RSAPublicKey = clientPublicKey;
                    return "0 " + Convert.ToBase64String(crypto.RSAEncrypt(Encoding.ASCII.GetBytes(seedB)));
                default:
                    return "2";
            }
        }

        private static string RandomSeed(int length)
        {
            const string characters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            byte[] random = new byte[length];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(random);
            }
            StringBuilder seed = new StringBuilder();
            foreach (byte b in random)
            {
                seed.Append(characters[b % characters.Length]);
            }
            return seed.ToString();
        }
    }
}
