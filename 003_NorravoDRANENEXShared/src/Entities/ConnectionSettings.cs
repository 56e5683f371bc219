namespace Norravo.DRANENEX.Shared.Entities
{
    /// <summary>
    /// Specify how the SDK will connect to the CCE.
    /// </summary>
    public class ConnectionSettings
    {
        /// <summary>
        /// Connection mode.
        /// </summary>
        public ConnectionMode Mode { get; set; }

        /// <summary>
        /// Input proxy settings.
        /// This will not be applied if ConnectionMode is not set to 'ConnectionMode.Proxy'.
        /// </summary>
        public ProxySettings ProxySettings { get; set; }

        /// <summary>
        /// Leaves ProxySettings null until a caller sets it.
        /// </summary>
        public ConnectionSettings()
        {
        }
    }
}
