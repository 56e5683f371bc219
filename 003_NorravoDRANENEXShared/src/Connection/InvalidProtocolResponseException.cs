/*
 * Raised when a protocol reply has an error code or lacks required features.
 */
using System;

namespace Norravo.DRANENEX.Shared.Connection
{
    public class InvalidProtocolResponseException : Exception
    {
        public InvalidProtocolResponseException(string message): base(message)
        {
        }
    }
}
