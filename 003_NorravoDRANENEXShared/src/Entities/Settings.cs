using System;
using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities.Protocol;

namespace Norravo.DRANENEX.Shared.Entities
{
	/// <summary>
	/// General console settings received from the server.
	/// </summary>
	public class Settings
	{
		public int AnalysisNotifyFrequency { get; set; }

		public int CheckHostFrequency { get; set; }

		/// <summary>
		/// Timeout for an inactive connection on the server side.
		/// </summary>
		public int Timeout { get; set; }

		public int AddressDetectionTimeout { get; set; }

		/// <summary>
		/// The maximum number of hosts that can be asked for new information at the same time in background refreshes.
		/// </summary>
		public int ConcurrentHostBackgroundRefreshes { get; set; }

		/// <summary>
		/// The maximum number of hosts that can be asked to install agents at the same time.
		/// </summary>
		public int? ConcurrentHostInstallations { get; set; }

		/// <summary>
		/// These three flags switch each discovery scan on or off.
		/// </summary>
		public bool NetbiosScan { get; set; }

		public bool UCScan { get; set; }

		public bool ADScan { get; set; }

		public EndpointType? DefaultEndpointType { get; set; }

		/// <summary>
		/// A list of managed credentials.
		/// </summary>
		public List<CredentialsEx> Credentials { get; set; }

		public List<InstallerInfo> InstallersInfo { get; set; }

		public List<LdapPathInfo> LdapPaths { get; set; }

		public ConnectionSettings ConnectionSettings { get; set; }

		public ServiceUpdatesSettings Updates { get; set; }

		public Settings()
		{
		}

		/// <summary>
		/// Only the LDAP paths are read from the message. Every other member keeps its default
		/// until the caller sets it.
		/// </summary>
		public Settings(ProtoSettingsType settings)
		{
			if (settings == null)
				throw new ArgumentNullException("settings");

			// A null adLdapPaths leaves LdapPaths null rather than an empty list, so readers must
			// check for null.
			if (settings.adLdapPaths != null)
			{
				LdapPaths = new List<LdapPathInfo>();
				foreach (ProtoADLdapPathType ldapPath in settings.adLdapPaths)
				{
					LdapPaths.Add(new LdapPathInfo(ldapPath));
				}
			}
		}
	}
}
