/*
 * Extends the received-data event with settable output slots, a byte array and a stream, which a
 * handler can assign alongside the inherited input.
 */
using System.IO;

namespace Norravo.DRANENEX.Shared.Connection
{
    public class ConnectionDataReceivedIOEventArgs : ConnectionDataReceivedEventArgs
    {
        public byte[] OutputData { get; set; }
        public Stream OutputDataStream { get; set; }

        public ConnectionDataReceivedIOEventArgs(byte[] data) : base(data)
        {
        }

        public ConnectionDataReceivedIOEventArgs(Stream dataStream) : base(dataStream)
        {
        }
    }
}
