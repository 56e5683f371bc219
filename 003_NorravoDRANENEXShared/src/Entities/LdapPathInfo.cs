/*
 * Pairs an LDAP path with a credentials identifier, copied from a wire record that must not be
 * null.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class LdapPathInfo
	{
		public string Path { get; set; }
		public string CredentialsGuid { get; set; }

		public LdapPathInfo()
		{
		}

		public LdapPathInfo(ProtoADLdapPathType item)
		{
			if (item == null)
				throw new ArgumentNullException("item");

			Path = item.path;
			CredentialsGuid = item.credentialsId;
		}
	}
}
