using System;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class GroupSettings
	{
		public string Guid { get; set; }
		public string Name { get; set; }
		public string DefaultCredentialsGuid { get; set; }
		public string LdapPath { get; set; }
		public GroupType Type { get; set; }

		/// <summary>
		/// Only this constructor sets Type explicitly; the others leave the enum's default value.
		/// </summary>
		public GroupSettings()
		{
			Type = GroupType.Regular;
		}

		public GroupSettings(string name)
		{
			Name = name;
		}

		public GroupSettings(string name, string defaultCredentialsGuid)
		{
			Name = name;
			DefaultCredentialsGuid = defaultCredentialsGuid;
		}

		public GroupSettings(string guid, string name, string defaultCredentialsGuid)
			: this(name, defaultCredentialsGuid)
		{
			Guid = guid;
		}

		public GroupSettings(ProtoGroupSettingsType settings)
		{
			if (settings == null)
				throw new ArgumentNullException("settings");

			DefaultCredentialsGuid = settings.defaultCredentialsId;
			Guid = settings.guid;
			Name = settings.name;
			Type = settings.type.ToGroupType();
			LdapPath = settings.ldapPath;
		}

		/// <summary>
		/// Groups are equal only when both Guids are set and match ignoring case. Two groups
		/// without a Guid are never equal, not even to themselves.
		/// </summary>
		public override bool Equals(object obj)
		{
			GroupSettings that = obj as GroupSettings;

			if (that == null)
				return false;

			if (Guid == null || that.Guid == null)
				return false;

			return String.Compare(Guid, that.Guid, true) == 0;
		}

		/// <summary>
		/// Falls back to identity hashing when Guid is null, which agrees with Equals returning
		/// false. The Guid is hashed ignoring case, so Guids that differ only in case compare
		/// equal and hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			if (Guid == null)
				return base.GetHashCode();

			return StringComparer.CurrentCultureIgnoreCase.GetHashCode(Guid);
		}
	}
}
