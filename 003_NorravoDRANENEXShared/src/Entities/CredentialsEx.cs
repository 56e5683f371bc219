/*
 * Extends Credentials with an id string and a default flag, filled from a
 * ProtoSettingsTypeCredential. IsDefault is copied only when isDefaultSpecified is set and
 * otherwise stays false. Default returns one shared static instance, so changing its properties
 * affects every caller that reads Default.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class CredentialsEx : Credentials
    {
        public string Guid { get; set; }

        public bool IsDefault { get; set; }

        private static CredentialsEx defaultCredentials = new CredentialsEx { Guid = "00000000-0000-0000-0000-000000000000" };
        public static CredentialsEx Default => defaultCredentials;

        public CredentialsEx()
        {
        }

        public CredentialsEx(ProtoSettingsTypeCredential credentials)
        {
            if (credentials == null)
            {
                throw new ArgumentNullException("credentials");
            }

            this.Username = credentials.username;
            this.Password = credentials.password;
            this.Guid = credentials.id;
            if (credentials.isDefaultSpecified)
            {
                this.IsDefault = credentials.isDefault;
            }
        }
    }
}
