/*
 * Pairs a request id with its action type, built from a ProtoOperationInfoType. The proto
 * constructor throws on null, wraps requestId in a new RequestIdType and casts the numeric
 * actionId straight to RequestAction.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class NetworkOperationInfo
    {
        /// <summary>
        /// Unique identification of the request.
        /// </summary>
        public RequestIdType RequestId { get; set; }

        /// <summary>
        /// Type of the request.
        /// </summary>
        public RequestAction Action { get; set; }

        public NetworkOperationInfo()
        {
        }

        public NetworkOperationInfo(ProtoOperationInfoType op)
        {
            if (op == null)
            {
                throw new ArgumentNullException("op");
            }

            RequestId = new RequestIdType(op.requestId);
            Action = (RequestAction)op.actionId;
        }
    }
}
