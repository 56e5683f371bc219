/*
 * Event data wrapping one received ProtoMessage, which is fixed at construction.
 */
using System;
using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Shared.Connection
{
    public class TransporterReceiveEventArgs : EventArgs
    {
        public ProtoMessage Data { get; private set; }

        public TransporterReceiveEventArgs(ProtoMessage data)
        {
            this.Data = data;
        }
    }
}
