/*
 * Holds the server's version string and host name, and parses the version into a System.Version on
 * first access.
 */
using System;
using Norravo.DRANENEX.Shared.Entities.Protocol;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class ServerInfo
	{
		private Version versionNumber;

		public string Version { get; set; }

		public string ServerHostName { get; set; }

		public ServerInfo()
		{
		}

		public ServerInfo(ProtoResponseTypeServer server)
		{
			if (server == null)
				throw new ArgumentNullException("server");
			Version = server.version;
			versionNumber = null;
		}

		public Version VersionNumber
		{
			get
			{
				// Parsed once and cached; a string that Version.TryParse rejects, null included,
				// yields 0.0.0.0.
				if (versionNumber == null)
				{
					Version ver;
					if (System.Version.TryParse(Version, out ver))
					{
						versionNumber = ver;
					}
					else
					{
						versionNumber = System.Version.Parse("0.0.0.0");
					}
				}

				return versionNumber;
			}
		}

		public string VersionString
		{
			// Formats major, two-digit minor and build, so "5.3.12" becomes "5.03.12" and the
			// fallback gives "0.00.0".
			get { return String.Format("{0:D}.{1:D2}.{2:D}", VersionNumber.Major, VersionNumber.Minor, VersionNumber.Build); }
		}
	}
}
