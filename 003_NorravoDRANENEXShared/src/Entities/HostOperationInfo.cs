/*
 * Converts a wire operation record into a request id, an action and a drive guid; the action is a
 * direct cast of the record's integer action id.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class HostOperationInfo
	{
		public RequestIdType RequestId { get; set; }
		public RequestAction Action { get; set; }
		public string DriveGuid { get; set; }

		public HostOperationInfo()
		{
		}

		public HostOperationInfo(ProtoOperationInfoType op)
		{
			if (op == null)
				throw new ArgumentNullException("op");

			RequestId = new RequestIdType(op.requestId);
			Action = (RequestAction)op.actionId;
			DriveGuid = op.driveGuid;
		}
	}
}
