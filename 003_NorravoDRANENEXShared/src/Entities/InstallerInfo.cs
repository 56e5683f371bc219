/*
 * Holds an installer's name, version and default flag, copied field by field from the protocol
 * installer type. Passing null to that constructor throws ArgumentNullException.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class InstallerInfo
    {
        public String Name { get; set; }
        public Boolean IsDefault { get; set; }
        public String Version { get; set; }

        public InstallerInfo() { }
        public InstallerInfo(ProtoSettingsTypeInstaller installer)
            : this()
        {
            if (installer == null)
                throw new ArgumentNullException("installer");
            this.Name = installer.name;
            this.IsDefault = installer.isDefault;
            this.Version = installer.version;
        }
    }
}
