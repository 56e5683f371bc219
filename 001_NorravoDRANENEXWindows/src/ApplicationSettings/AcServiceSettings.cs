namespace Norravo.DRANENEX.Windows.ApplicationSettings
{
    /// <summary>
    /// A service connection as the settings keep it between starts. The password is not kept.
    /// </summary>
    public class AcServiceSettings
    {
        public string Name { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public bool AutomaticallyConnect { get; set; }
        public bool WasConnectedBefore { get; set; }
        public int ConnectedTimes { get; set; }
        public bool BeenV1Import { get; set; }
    }
}
