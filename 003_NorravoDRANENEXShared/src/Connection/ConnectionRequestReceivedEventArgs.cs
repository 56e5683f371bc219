/*
 * Event data for an incoming request that carries no input, only settable output slots for the
 * reply.
 */
using Norravo.DRANENEX.Shared.Entities;
using System.IO;
using System;

namespace Norravo.DRANENEX.Shared.Connection
{
    public class ConnectionRequestReceivedEventArgs : EventArgs
    {
        public byte[] OutputData { get; set; }
        public Stream OutputDataStream { get; set; }

        public ConnectionRequestReceivedEventArgs()
        {
        }
    }
}
