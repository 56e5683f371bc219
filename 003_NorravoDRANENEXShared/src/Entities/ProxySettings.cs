namespace Norravo.DRANENEX.Shared.Entities
{
    /// <summary>
    /// Specify a proxy server, port, and authentication token if needed.
    /// </summary>
    public class ProxySettings
    {
        /// <summary>
        /// Server hostname. Server must be specified together with port number.
        /// </summary>
        public string Server { get; set; }

        /// <summary>
        /// Port number. Server must be specified together with port number.
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// Proxy authentication.
        /// </summary>
        public string Domain { get; set; }

        /// <summary>
        /// Proxy authentication.
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Proxy authentication.
        /// </summary>
        public string Password { get; set; }
    }
}
