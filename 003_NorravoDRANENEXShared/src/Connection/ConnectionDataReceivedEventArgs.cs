/*
 * Event data for a received chunk, carried either as a byte array or as a stream; each constructor
 * sets only one of the two and leaves the other null.
 */
using System.IO;
using System;

namespace Norravo.DRANENEX.Shared.Connection
{
    public class ConnectionDataReceivedEventArgs : EventArgs
    {
        public byte[] Data { get; private set; }
        public Stream DataStream { get; private set; }

        public ConnectionDataReceivedEventArgs(byte[] data)
        {
            this.Data = data;
        }

        public ConnectionDataReceivedEventArgs(Stream dataStream)
        {
            this.DataStream = dataStream;
        }
    }
}
