/*
 * Event data for a transporter-level request: it keeps the connection-level arguments, fixed at
 * construction, and offers settable reply slots as a ProtoMessage or raw bytes.
 */
using Norravo.DRANENEX.Shared.Entities;
using System;

namespace Norravo.DRANENEX.Shared.Connection
{
    public class TransporterRequestReceivedEventArgs : EventArgs
    {
        public ProtoMessage OutputDataMessage { get; set; }
        public ConnectionRequestReceivedEventArgs ConnectionArgs { get; private set; }
        public byte[] OutputData { get; set; }

        public TransporterRequestReceivedEventArgs(ConnectionRequestReceivedEventArgs connectionArgs)
        {
            this.ConnectionArgs = connectionArgs;
        }
    }
}
