/*
 * Holds a user name and password, set directly or copied from a ProtoCredentialsType. The proto
 * constructor throws ArgumentNullException on a null argument; the other constructors accept any
 * values, null included.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class Credentials
    {
        public string Username { get; set; }
        public string Password { get; set; }

        public Credentials()
        {
        }

        public Credentials(string name, string password)
        {
            this.Username = name;
            this.Password = password;
        }

        public Credentials(ProtoCredentialsType credentials)
        {
            if (credentials == null)
            {
                throw new ArgumentNullException("credentials");
            }

            this.Username = credentials.username;
            this.Password = credentials.password;
        }
    }
}
