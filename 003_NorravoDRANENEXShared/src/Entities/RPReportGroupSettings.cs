/*
 * Holds a report group's Guid and name, either given directly or copied from a
 * ProtoRPReportGroupSettingsType, and defines equality by Guid alone. The parameterless and
 * name-only constructors chain to the two-argument one with a null Guid.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class RPReportGroupSettings
    {
        public string Guid { get; set; }

        public string Name { get; set; }

        public RPReportGroupSettings() : this(null, null)
        {
        }

        public RPReportGroupSettings(string name) : this(null, name)
        {
        }

        public RPReportGroupSettings(string guid, string name)
        {
            this.Guid = guid;
            this.Name = name;
        }

        public RPReportGroupSettings(ProtoRPReportGroupSettingsType settings)
        {
            if (settings == null)
            { 
                throw new ArgumentNullException("settings");
            }

            this.Guid = settings.guid;
            this.Name = settings.name;
        }

        public override bool Equals(object obj)
        {
            var dest = obj as RPReportGroupSettings;

            if (dest == null)
            {
                return false;
            }

            // A null Guid on either side makes the result false, so settings without a Guid never
            // compare equal, and Name plays no part. Example: Guids "AB" and "ab" compare equal.
            if (this.Guid == null || dest.Guid == null)
            {
                return false;
            }

            return string.Compare(this.Guid, dest.Guid, true) == 0;
        }

        public override int GetHashCode()
        {
            // The hash ignores case in the same way as Equals, so two objects that differ only in Guid case
            // are equal and hash the same.
            return this.Guid == null ? base.GetHashCode() : StringComparer.CurrentCultureIgnoreCase.GetHashCode(this.Guid);
        }
    }
}
