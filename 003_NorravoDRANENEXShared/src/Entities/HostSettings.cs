/*
 * Holds a host's identity, port, credentials mode, addresses, name-server names and credentials.
 * These come either from explicit values through a chain of constructors or from a wire settings
 * record. Equality and hashing rest only on the Guid, compared ignoring case.
 */
using System;
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class HostSettings
	{
		public string Guid { get; internal set; }
		public string Name { get; internal set; }
		public int Port { get; internal set; }
		public CredentialsMode CredentialsMode { get; internal set; }
		public List<IPAddressEx> IPAddresses { get; internal set; }
        public List<NSName> NSNames { get; set; }
		public Credentials Credentials { get; internal set; }
		public bool IsNonWindowsHost { get; set; }

		public HostSettings()
		{
		}

		public HostSettings(string name)
			: this()
		{
			Name = name;
		}

		/// <summary>
		/// Each longer constructor delegates to a shorter one and then sets only its own extra
		/// fields, so NSNames stays null unless a list is passed.
		/// </summary>
		public HostSettings(string name, int port, CredentialsMode credentialsMode, List<IPAddressEx> ips, Credentials credentials)
			: this(name)
		{
			Port = port;
			CredentialsMode = credentialsMode;
			IPAddresses = ips;
			Credentials = credentials;
		}

		public HostSettings(string guid, string name, int port, CredentialsMode credentialsMode, List<IPAddressEx> ips, Credentials credentials)
			: this(name, port, credentialsMode, ips, credentials)
		{
			Guid = guid;
		}

		public HostSettings(string name, int port, CredentialsMode credentialsMode, List<IPAddressEx> ips, List<NSName> nsNames, Credentials credentials)
			: this(name, port, credentialsMode, ips, credentials)
		{
			NSNames = nsNames;
		}

		public HostSettings(string guid, string name, int port, CredentialsMode credentialsMode, List<IPAddressEx> ips, List<NSName> nsNames, Credentials credentials)
			: this(guid, name, port, credentialsMode, ips, credentials)
		{
			NSNames = nsNames;
		}

		/// <summary>
		/// Optional wire fields are copied only when their Specified flag is set; otherwise Port
		/// stays 0, CredentialsMode keeps its default and IsNonWindowsHost stays false.
		/// </summary>
		public HostSettings(ProtoHostSettingsType settings)
		{
			if (settings == null)
				throw new ArgumentNullException("settings");

			if (settings.credentials != null)
				Credentials = new Credentials(settings.credentials);

			if (settings.credentialsModeSpecified)
				CredentialsMode = settings.credentialsMode.ToCredentialsMode();

			Guid = settings.guid;

			// IPAddresses is always a list here, empty when the record has none, while NSNames
			// below stays null when the record has no names.
			IPAddresses = new List<IPAddressEx>();
			if (settings.ipAddresses != null)
				for (int i = 0, ii = settings.ipAddresses.Length; i < ii; ++i)
					IPAddresses.Add(new IPAddressEx(settings.ipAddresses[i]));

		    if (settings.nsNames != null)
		    {
		        NSNames = new List<NSName>();
		        for (int i = 0; i < settings.nsNames.Length; i++)
		        {
		            NSNames.Add(new NSName(settings.nsNames[i]));
		        }
		    }

			Name = settings.name;

			if (settings.portSpecified)
				Port = settings.port;

			if (settings.isNonWindowsHostSpecified)
				IsNonWindowsHost = settings.isNonWindowsHost;
		}

		public override bool Equals(object obj)
		{
			var host = obj as HostSettings;
			if (host == null)
				return false;

			// A missing Guid on either side makes the result false, so settings without a Guid
			// never equal anything, not even themselves.
			if (Guid == null || host.Guid == null)
				return false;

			// The comparison ignores case under the current culture, so "AB12" and "ab12" are
			// equal, which agrees with the hash computed in GetHashCode.
			return String.Compare(Guid, host.Guid, true) == 0;
		}

		public override int GetHashCode()
		{
			// Hashes the Guid ignoring case, matching the comparison used by Equals.
			return Guid == null ? base.GetHashCode() : StringComparer.CurrentCultureIgnoreCase.GetHashCode(Guid);
		}
	}
}
