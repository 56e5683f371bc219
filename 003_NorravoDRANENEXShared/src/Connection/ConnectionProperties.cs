/*
 * Holds the settings for one connection: host, port, a password kept as a SecureString, and an
 * auto-connect flag.
 */
using System.Security;

namespace Norravo.DRANENEX.Shared.Connection
{
    public class ConnectionProperties
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public SecureString Password { get; set; }
        public bool AutomaticallyConnect { get; set; }

        public ConnectionProperties()
        {
        }

        /// <summary>
        /// Copies each property; the Password reference is shared, so both instances point at the
        /// same SecureString, and a null argument throws NullReferenceException.
        /// </summary>
        public ConnectionProperties(ConnectionProperties properties) : this()
        {
            Host = properties.Host;
            Port = properties.Port;
            Password = properties.Password;
            AutomaticallyConnect = properties.AutomaticallyConnect;
        }

        public ConnectionProperties(string host, int port) : this()
        {
            Host = host;
            Port = port;
        }
    }
}
