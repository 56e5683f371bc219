/*
 * Carries the settings for opening a database connection: host, port, database name, user,
 * password and three mode values. The seven-argument constructor leaves Password null. The
 * eight-argument one chains to it and then sets Password, so both constructors set every other
 * property the same way. Port is kept as text, not as a number.
 */
using Norravo.DRANENEX.ServiceConfigTool.Utils.DataAccess;

namespace Norravo.DRANENEX.ServiceConfigTool.Utils.DataAccess
{
    public class ConnectionProperties
    {
        public string Host { get; set; }
        public string Port { get; set; }
        public string DatabaseName { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public DatabaseMode DatabaseMode { get; set; }
        public AuthenticationMode Authentication { get; set; }
        public NetworkProtocolMode NetworkProtocol { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ConnectionProperties(string host, string port, string dbName, string user, DatabaseMode mode, AuthenticationMode authentication, NetworkProtocolMode protocol)
        {
            Host = host;
            Port = port;
            DatabaseName = dbName;
            User = user;
            DatabaseMode = mode;
            Authentication = authentication;
            NetworkProtocol = protocol;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ConnectionProperties(string host, string port, string dbName, string user, string password, 
                                        DatabaseMode mode, AuthenticationMode authentication, NetworkProtocolMode protocol) 
            : this(host, port, dbName, user, mode, authentication, protocol)
        {
            // Set after the chained constructor has run, because that constructor takes no
            // password.
            Password = password;
        }
    }
}
