/*
 * A request for one action: an id, the action, an item GUID, and one optional slot per kind of
 * payload, from settings and IP ranges to credentials, license, update and report settings.
 * Nothing here checks which slots are filled for a given action.
 */
using System;
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class Request
	{
		public String Id { get; set; }
		public RequestAction Action { get; set; }
		public String ItemGuid { get; set; }
		public Settings Settings { get; set; }
		public HostSettings HostSettings { get; set; }
		public IPRange IPRange { get; set; }
		public GroupSettings GroupSettings { get; set; }
		public HostList HostList { get; set; }
		public PasswordChange NewServerPassword { get; set; }
		public Credentials LoginInfo { get; set; }
		public LicenseInfo License { get; set; }
		public UpdateInfo UpdateInfo { get; set; }
		public List<HostOperationInfo> OperationsInfo { get; set; }
		public CCSettings CCSettings { get; set; }
		public CCResults CCResults { get; set; }
        public NetworkProfileOptions NetworkProfileOptions { get; set; }
        public RPSettings RPSettings { get; set; }
	}
}
