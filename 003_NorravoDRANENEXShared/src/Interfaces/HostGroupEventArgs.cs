/*
 * Event data types for host and host group activity: a settable host holder for group events, and
 * read-only records of an action requested on a group or on a host, with its request id. The host
 * record can also carry the error code that the operation returned.
 */
using System;

using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Shared.Interfaces
{
	public class HostGroupEventArgs : EventArgs
	{
		public Host Host { get; set; }
		
		public HostGroupEventArgs()
		{
			
		}
	}
	
	public class HostGroupOperationEventArgs : EventArgs
	{
		public HostGroup Group { get; private set; }
		public RequestAction Action { get; private set; }
		public RequestIdType RequestId { get; private set; }
		
		public HostGroupOperationEventArgs(HostGroup group, RequestAction action, RequestIdType requestId)
		{
		    this.Group = group;
		    this.Action = action;
		    this.RequestId = requestId;
		}
	}
	
    public class HostOperationEventArgs : EventArgs
    {
        public Host Host { get; private set; }
        public RequestAction Action { get; private set; }
        public RequestIdType RequestId { get; private set; }
        public ErrorCode ReturnErrorCode { get; private set; }

        /// <summary>
        /// This overload leaves ReturnErrorCode at its enum default; the four-argument one chains
        /// here and then sets it.
        /// </summary>
        public HostOperationEventArgs(Host host, RequestAction action, RequestIdType requestId)
        {
            this.Host = host;
            this.Action = action;
            this.RequestId = requestId;
        }

        public HostOperationEventArgs(Host host, RequestAction action, RequestIdType requestId, ErrorCode returnErrorCode)
            : this(host, action, requestId)
        {
            this.ReturnErrorCode = returnErrorCode;
        }
    }
}
