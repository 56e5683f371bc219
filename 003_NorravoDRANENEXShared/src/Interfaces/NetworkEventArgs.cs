/*
 * Event data types for network activity: a settable group holder, a read-only record of an action
 * requested on a network with its request id and optional error, and two settable records
 * reporting the end of an action on a network or on a host. The end records have only
 * parameterless constructors, so producers fill in each property after creating them.
 */
using System;

using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Shared.Interfaces
{
	public class NetworkEventArgs : EventArgs
	{
		public IGeneralGroup Group { get; set; }
        
        public NetworkEventArgs()
        {
            
        }		
    }
	
	public class NetworkOperationEventArgs : EventArgs
	{
		public Network Network { get; private set; }
		public RequestAction Action { get; private set; }
		public RequestIdType RequestId { get; private set; }
		public ErrorCode Error { get; private set; }
		
		/// <summary>
		/// Error keeps its enum default here; only the four-argument overload, which chains to this
		/// one, assigns it.
		/// </summary>
		public NetworkOperationEventArgs(Network network, RequestAction action, RequestIdType requestId)
		{
		    this.Network = network;
		    this.Action = action;
		    this.RequestId = requestId;
		}
		
	    public NetworkOperationEventArgs(Network network, RequestAction action, RequestIdType requestId, ErrorCode error)
			: this(network, action, requestId)
	    {		            
	        this.Error = error;
	    }
	}
	
	public class EndNetworkActionCallbackEventArgs : EventArgs
	{
	    public IGeneralNetwork Network { get; set; }
	    public RequestAction Action { get; set; }
	    public RequestIdType RequestId { get; set; }
	    public ErrorCode ErrorCode { get; set; }
        
	    public EndNetworkActionCallbackEventArgs()
		{
			
		}
	}
	
	public class EndHostActionCallbackEventArgs : EventArgs
	{
		public IGeneralHost Host { get; set; }
	    public RequestAction Action { get; set; }
	    public RequestIdType RequestId { get; set; }
	    public ErrorCode ErrorCode { get; set; }
        
	    public EndHostActionCallbackEventArgs()
		{
			
		}
	}
}
