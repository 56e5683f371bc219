/*
 * Carries one server reply: the originating request and its id, an error code, and whichever
 * payload sections the reply filled, from network and server data to cleaner and reporting
 * settings. Sections that are not filled stay null.
 */
using System.Xml.Serialization;
using Norravo.DRANENEX.Shared.Entities.Protocol;
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class Response
	{
		public Request Request { get; set; }

		public int RequestId { get; set; }

		public ErrorCode ErrorCode { get; set; }

		public Network Network { get; set; }

		public ServerInfo ServerInfo { get; set; }

		public LicenseInfo License { get; set; }

		public Settings Settings { get; set; }

		public Host Host { get; set; }

		public HostSettings HostSettings { get; set; }

		public GroupSettings GroupSettings { get; set; }

		/// <summary>
		/// Base64 data, contained in the response envelope.
		/// </summary>
		public string Base64Data { get; set; }

		public File File { get; set; }
		
		public UpdateInfo UpdateInfo { get; set; }

		public List<HostOperationInfo> OperationsInfo { get; set; }

		public CCSettings CCSettings { get; set; }

		public CCResults CCResults { get; set; }

		public RPSettings RPSettings { get; set; }

		/// <summary>
		/// ErrorCode starts as Unknown, so a reply whose code is never assigned reports Unknown
		/// rather than the enum's default value.
		/// </summary>
		public Response()
		{
			ErrorCode = ErrorCode.Unknown;
		}
	}
}
