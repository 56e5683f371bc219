namespace Norravo.DRANENEX.Shared.Entities
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Net;

  using Norravo.DRANENEX.Shared.Connection;
  using Norravo.DRANENEX.Shared.Interfaces;

  /// <summary>
  /// Model entity representing Administrator client
  /// </summary>
  public class AdministratorModel : IGeneralACService
  {
    #region Events
    /// <summary>
    /// A new administrative operation was started.
    /// </summary>
    public event EventHandler<AdministratorOperationEventArgs> OperationStarted;

    /// <summary>
    /// An administrative operation was finished.
    /// </summary>
    public event EventHandler<AdministratorOperationEventArgs> OperationFinished;

    /// <summary>
    /// The name of the administrative session has changed.
    /// </summary>
    public event EventHandler NameChanged;

    /// <summary>
    /// The AC Service login state has changed.
    /// </summary>
    public event EventHandler LoginStateChanged;

    /// <summary>
    /// The detected network data has changed.
    /// </summary>
    public event EventHandler NetworkChanged;

    /// <summary>
    /// The license information has changed.
    /// </summary>
    public event EventHandler LicenseChanged;

    /// <summary>
    /// The check license info has changed.
    /// </summary>
    public event EventHandler CheckLicenseChanged;

    /// <summary>
    /// The AC Service information has changed.
    /// </summary>
    public event EventHandler ServerChanged;

    /// <summary>
    /// The CCIcon set has changed.
    /// </summary>
    public event EventHandler CCIconsChanged;

    /// <summary>
    /// The availability of DRANENEX1 data import has changed.
    /// </summary>
    public event EventHandler DRANENEX1ImportAvailabilityChanged;
    #endregion

    #region Attributes
    /// <summary>
    /// Processes AC Service network messages
    /// </summary>
    private ACManager acCommunicator;

    /// <summary>
    /// The <see cref="IConnection"/> instance that represents this session
    /// </summary>
    private IConnection connection;

    /// <summary>
    /// The <see cref="ConnectionProperties"/> for the currect connection
    /// </summary>
    private ConnectionProperties connectionProperties;

    /// <summary>
    /// The running asynchronous operations.
    /// </summary>
    private Dictionary<RequestAction, List<KeyValuePair<RequestIdType, object>>> runningOperations;

    /// <summary>
    /// The running operation lock
    /// </summary>
    private readonly Object runningOperationsLock;
    #endregion

    #region Properties
    /// <summary>
    /// Gets a reference to the ac communicator.
    /// </summary>
    public ACManager ACCommunicator
    {
      get
      {
        return this.acCommunicator;
      }
    }

    /// <summary>
    /// Gets a copy of the current <see cref="ConnectionProperties"/> for this connection.
    /// </summary>
    public ConnectionProperties ConnectionProperties
    {
      get
      {
        // Builds a new instance on every read, so each caller gets its own object rather than the
        // stored field.
        return new ConnectionProperties(this.connectionProperties);
      }
    }

    /// <summary>
    /// Gets the ipv4 address of the peer on the connection, if available.
    /// </summary>
    public string PeerIp4Address
    {
      get
      {
        // Null until Connect has created a connection.
        return this.connection == null ? null : this.connection.PeerIp4Address;
      }
    }

    /// <summary>
    /// Gets or sets the name of the administrative session.
    /// </summary>
    public string Name
    {
      get
      {
        return this.name;
      }

      set
      {
        // Fires NameChanged on every assignment, even when the name is unchanged.
        this.name = value;
        this.FireNameChangedEvent();
      }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is currently logged on to AC Service.
    /// </summary>
    public bool IsLoggedIn { get; private set; }

    private string name;

    /// <summary>
    /// Gets or sets to the detected network data on the last AC Service scan.
    /// </summary>
    public Network Network
    {
      get
      {
        return this.network;
      }

      set
      {
        // The value must not be null, because the back-reference to this model is set on it at
        // once.
        this.network = value;
        this.network.AdministratorModel = this;
        this.FireNetworkChangedEvent();
      }
    }

    private Network network;

    /// <summary>
    /// Gets the version number of the latest UC to be used for new contacts. Might include dev builds.
    /// Even if the user has enabled automatic UC updates, the rc builds are not taken into account there.
    /// </summary>
    public Version LatestUCVersionNumber
    {
      get
      {
        // Computed once and cached. Only UpdateRemoteInstallationOptions clears the cache when the
        // installer list is replaced.
        if (this.latestUCVersionNumber == null)
        {
          var latestVersionNumber = Version.Parse("0.0.0.0");
          if (this.Settings != null && this.Settings.InstallersInfo != null)
          {
            // If several installers are flagged as default, the first one in the list wins.
            var defaultInstaller = this.Settings.InstallersInfo.FirstOrDefault(i => i.IsDefault);
            if (defaultInstaller != null)
            {
              if (defaultInstaller.Version != null)
              {
                if (!Version.TryParse(defaultInstaller.Version, out latestVersionNumber))
                {
                  latestVersionNumber = Version.Parse("0.0.0.0");
                }
              }
            }
          }

          this.latestUCVersionNumber = latestVersionNumber;
        }

        return this.latestUCVersionNumber;
      }
    }

    private Version latestUCVersionNumber = null;

    /// <summary>
    /// Gets or sets to license information received from a last remote call.
    /// </summary>
    public LicenseInfo License
    {
      get
      {
        return this.license;
      }

      set
      {
        // Every assignment fires LicenseChanged, including assignments made from UpdateLicense and
        // CheckUpdateLicense.
        this.license = value;
        this.FireLicenseChangedEvent();
      }
    }

    private LicenseInfo license;

    /// <summary>
    /// Gets or sets to AC Service information received from a last remote call.
    /// </summary>
    public ServerInfo Server
    {
      get
      {
        return this.server;
      }

      set
      {
        this.server = value;
        this.FireServerChangedEvent();
      }
    }

    private ServerInfo server;

    /// <summary>
    /// Gets or sets the preferences set at AC Service.
    /// </summary>
    public Settings Settings
    {
      get
      {
        // Created on first read, so this getter never returns null. The setter may store null, and
        // the next read replaces it with an empty Settings.
        if (this.settings == null)
        {
          this.settings = new Settings();
        }

        return this.settings;
      }

      set
      {
        this.settings = value;
      }
    }

    private Settings settings;

    /// <summary>
    /// Gets or sets to CCIcon set that the AC Service provides.
    /// </summary>
    public List<CCIcon> CCIcons
    {
      get
      {
        if (this.ccIcons == null)
        {
          this.ccIcons = new List<CCIcon>();
        }

        return this.ccIcons;
      }

      set
      {
        // List equality is by reference, so only a different non-null list replaces the set and
        // fires CCIconsChanged. Null and the current instance are ignored.
        if (value != null && !value.Equals(this.ccIcons))
        {
          this.ccIcons = value;
          this.FireCCIconsChangedEvent();
        }
      }
    }

    private List<CCIcon> ccIcons;

    /// <summary>
    /// Gets or sets information about the UC packages available for remote install
    /// </summary>
    public UpdateInfo UpdateInfo { get; private set; }

    /// <summary>
    /// Gets or sets <see cref="Reporting"/> information about the scans and cleans completed so far
    /// by the AC Service.
    /// </summary>
    public Reporting Reporting { get; set; }

    /// <summary>
    /// Gets or sets availability of DRANENEX1 data import.
    /// </summary>
    public bool IsDRANENEX1ImportAvailable { get; private set; }

    /// <summary>
    /// Gets or sets the zipped logs of the ac service.
    /// </summary>
    public File AcServiceZippedLogs { get; private set; }

    /// <summary>
    /// Gets or sets the zipped logs of the remote install agent.
    /// </summary>
    public File EndpointAgentsZippedLogs { get; private set; }
    
    /// <summary>
    /// Gets or sets the zipped logs of the service config tool.
    /// </summary>
    public File ServiceConfigToolZippedLogs { get; private set; }

    /// <summary>
    /// Gets or sets the current log of the ac service.
    /// </summary>
    public File AcServiceLog { get; private set; }

    /// <summary>
    /// Gets or sets the configuration summary of the ac service.
    /// </summary>
    public File AcServiceConfigSummary { get; private set; }

    /// <summary>
    /// Gets the AD node structure of the ac service
    /// </summary>
    public ADTree ADTree { get; private set; }

    /// <summary>
    /// Gets the AD name of the ac service
    /// </summary>
    public string ADServerName { get; private set; }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="AdministratorModel"/> class.
    /// </summary>
    public AdministratorModel()
    {
      this.acCommunicator = new ACManager();
      // The long task manager is tied to the same communicator this model owns.
      LongTaskManager.Instance.Initialize(this.acCommunicator);

      this.runningOperations = new Dictionary<RequestAction, List<KeyValuePair<RequestIdType, object>>>();
      this.runningOperationsLock = new Object();

      this.network = new Network();
      // The network needs the back-reference to its owning model.
      this.network.AdministratorModel = this;
      this.Reporting = new Reporting(this);
    }
    #endregion

    #region Methods
    /// <summary>
    /// Initializes with the provided connection the current instance.
    /// </summary>
    /// <param name="properties">The properties.</param>
    public void Initialize(ConnectionProperties properties)
    {
      this.connectionProperties = properties;
    }

    /// <summary>
    /// Establishes the connection to the AC Service.
    /// </summary>
    public void Connect()
    {
      // Initialize must have run first, because the host and port are read from
      // connectionProperties.
      if (this.ACCommunicator.IsConnected)
      {
        throw new InvalidOperationException();
      }

      // Clears all state from any earlier session. The fields are written directly, so no change
      // events fire here. Settings and CCIcons are recreated empty on their next read.
      this.network = new Network();
      this.network.AdministratorModel = this;
      this.Reporting = new Reporting(this);
      this.license = null;
      this.server = null;
      this.settings = null;
      this.ccIcons = null;

      // Traffic to the service uses no compression and AES encryption.
      this.connection = new ConnectionManager(new TcpConnection(new DnsEndPoint(this.connectionProperties.Host, this.connectionProperties.Port)), CompressionMode.None, EncryptionMode.AES);
      ITransporter transporter = new XmlTransporter(this.connection);
      this.acCommunicator.Initialize(transporter, 40000);
      // The connection is opened last, after the communicator already holds the transporter built
      // on it.
      this.connection.Connect();
    }

    /// <summary>
    /// Sets whether this instance is currently logged in or not to the AC Service.
    /// </summary>
    /// <param name="value">Value indicating whether the instance is currently logged in or not to the AC Service.</param>
    public void SetLoggedIn(bool value)
    {
      // LoginStateChanged fires only on a real change of state.
      if (this.IsLoggedIn != value)
      {
        this.IsLoggedIn = value;
        this.FireLoginStateChangedEvent();
      }
    }

    /// <summary>
    /// Updates network settings with the content of the <paramref name="settings"/> parameter.
    /// </summary>
    /// <param name="settings">The new network settings.</param>
    public void UpdateNetworkOptions(ProtoSettingsType settings)
    {
      if (this.settings == null)
      {
        this.settings = new Settings();
      }

      // communication and networkScan are read without null checks, so the message must carry
      // both. updates and connection are optional.
      this.Settings.AnalysisNotifyFrequency = settings.communication.analysisNotifyFrequency;
      this.Settings.CheckHostFrequency = settings.communication.checkHostFrequency;
      this.Settings.AddressDetectionTimeout = settings.communication.addressDetectionTimeout;
      this.Settings.Timeout = settings.communication.timeout;
      this.Settings.ConcurrentHostBackgroundRefreshes = settings.communication.concurrentHostBackgroundRefreshes;
      this.Settings.NetbiosScan = settings.networkScan.netbios;
      this.Settings.UCScan = settings.networkScan.uc;
      this.Settings.ADScan = settings.networkScan.ad;

      // When the count is absent, it becomes null instead of keeping the previous value.
      if (settings.communication.concurrentRemoteInstallsSpecified)
      {
        this.Settings.ConcurrentHostInstallations = settings.communication.concurrentRemoteInstalls;
      }
      else
      {
        this.Settings.ConcurrentHostInstallations = null;
      }

      // When the endpoint type is not specified, the previous DefaultEndpointType is kept.
      if (settings.networkScan.defaultEndpointTypeSpecified)
      {
        this.Settings.DefaultEndpointType = settings.networkScan.defaultEndpointType.ToEndpointType();
      }

      // If the message has no updates section, the previous Updates object stays as it was.
      if (settings.updates != null)
      {
        this.Settings.Updates = new ServiceUpdatesSettings();
        this.Settings.Updates.AutomaticEAUpdates = settings.updates.automaticEaUpdates;
      }

      if (settings.connection != null)
      {
        // A fresh ConnectionSettings is built each time, so ProxySettings is filled only for
        // manual proxy mode with proxy data present.
        this.Settings.ConnectionSettings = new ConnectionSettings();

        switch (settings.connection.mode)
        {
          case ProtoSettingsTypeConnectionMode.direct:
            this.Settings.ConnectionSettings.Mode = ConnectionMode.Direct;
            break;
          case ProtoSettingsTypeConnectionMode.autoDetectProxy:
            this.Settings.ConnectionSettings.Mode = ConnectionMode.AutoDetectProxy;
            break;
          case ProtoSettingsTypeConnectionMode.manualProxy:
            this.Settings.ConnectionSettings.Mode = ConnectionMode.ManualProxy;
            if (settings.connection.proxy != null)
            {
              this.Settings.ConnectionSettings.ProxySettings = new ProxySettings
                                                                 {
                                                                   Server = settings.connection.proxy.server, 
                                                                   Port = settings.connection.proxy.port, 
                                                                   User = settings.connection.proxy.user, 
                                                                   Password = settings.connection.proxy.password, 
                                                                   Domain = settings.connection.proxy.domain
                                                                 };
            }

            break;
          // Any unrecognised mode falls back to Direct.
          default:
            this.Settings.ConnectionSettings.Mode = ConnectionMode.Direct;
            break;
        }
      }
    }

    /// <summary>
    /// Updates remote installation settings with the content of the <paramref name="settings"/> parameter.
    /// </summary>
    /// <param name="settings">The new remote installation settings.</param>
    public void UpdateRemoteInstallationOptions(ProtoSettingsType settings)
    {
      if (this.settings == null)
      {
        this.settings = new Settings();
      }

      // The installer and credential lists are replaced outright. Null arrays in the message give
      // empty lists, not null ones.
      this.settings.InstallersInfo = new List<InstallerInfo>();
      if (settings.installers != null)
      {
        foreach (var installer in settings.installers)
        {
          this.settings.InstallersInfo.Add(new InstallerInfo(installer));
        }
      }

      // Clears the cached version so LatestUCVersionNumber is recomputed from the new installer
      // list.
      this.latestUCVersionNumber = null;

      this.settings.Credentials = new List<CredentialsEx>();
      if (settings.credentials != null)
      {
        foreach (var credential in settings.credentials)
        {
          this.settings.Credentials.Add(new CredentialsEx(credential));
        }
      }
    }

    /// <summary>
    /// Updates the active directory settings.
    /// </summary>
    /// <param name="settings">The new setting values.</param>
    public void UpdateActiveDirectoryOptions(ProtoSettingsType settings)
    {
      if (this.settings == null)
      {
        this.settings = new Settings();
      }

      // Replaced outright. A message without paths leaves an empty list.
      this.settings.LdapPaths = new List<LdapPathInfo>();
      if (settings.adLdapPaths != null)
      {
        foreach (var path in settings.adLdapPaths)
        {
          this.settings.LdapPaths.Add(new LdapPathInfo(path));
        }
      }
    }

    /// <summary>
    /// Updates the license info of this instance with the content of the <paramref name="license"/> parameter.
    /// </summary>
    /// <param name="license">The new license info values.</param>
    public void UpdateLicense(ProtoLicenseType license)
    {
      // A null license is ignored and the current one kept. The setter has already fired
      // LicenseChanged before the explicit call below.
      if (license != null)
      {
        this.License = new LicenseInfo(license);
        this.FireLicenseChangedEvent();
      }
    }

    /// <summary>
    /// Updates the checkLicenseInfo by the entity
    /// </summary>
    /// <param name="license">New license values</param>
    public void CheckUpdateLicense(ProtoLicenseType license)
    {
      if (license != null)
      {
        // The setter fires LicenseChanged as well as the CheckLicenseChanged raised here.
        this.License = new LicenseInfo(license);
        this.FireCheckLicenseChangedEvent();
      }
    }

    /// <summary>
    /// Updates the AC Service information of this instance with the content of the <paramref name="server"/> parameter.
    /// </summary>
    /// <param name="server">The new AC Service info values.</param>
    public void UpdateACInfo(ProtoResponseTypeServer server)
    {
      // A null server block is ignored, and the current ServerInfo is kept.
      if (server != null)
      {
        this.Server = new ServerInfo(server);
        this.FireServerChangedEvent();
      }
    }

    /// <summary>
    /// Updates the server name.
    /// </summary>
    /// <param name="newName">The new name.</param>
    public void UpdateServerHostName(string newName)
    {
      if (this.Server == null)
      {
        // Creating the ServerInfo goes through the setter and fires ServerChanged. Renaming an
        // existing ServerInfo fires nothing.
        this.Server = new ServerInfo();
      }

      this.Server.ServerHostName = newName;
    }

    /// <summary>
    /// Updates the CCIcon set with the content of the <paramref name="icons"/> parameter.
    /// </summary>
    /// <param name="icons">The new CCIcon set.</param>
    public void UpdateCCIconSet(ProtoZalreTraSettingsTypeIcon[] icons)
    {
      // A null array is ignored, and the current icon set is kept.
      if (icons != null)
      {
        // Assigning the new list fires CCIconsChanged while it is still empty. The event fires
        // again once the list is filled.
        this.CCIcons = new List<CCIcon>();
        if (icons != null)
        {
          for (var i = 0; i < icons.Length; i++)
          {
            this.CCIcons.Add(new CCIcon(icons[i]));
          }
        }

        this.FireCCIconsChangedEvent();
      }
    }

    /// <summary>
    /// Updates the list of updates available for remote installation.
    /// </summary>
    /// <param name="updates">List of updates.</param>
    public void UpdateUpdatesInfo(ProtoUpdateInfoTypeUpdateFile[] updates)
    {
      // Replaced on every call. A null array gives an empty Files list.
      this.UpdateInfo = new UpdateInfo();
      this.UpdateInfo.Files = new List<UpdateFile>();
      if (updates != null)
      {
        foreach (var fileInfo in updates)
        {
          this.UpdateInfo.Files.Add(new UpdateFile(fileInfo));
        }
      }
    }

    /// <summary>
    /// Updates the availability of DRANENEX1 data import.
    /// </summary>
    /// <param name="isAvailable">Value indicating the settings file is available and visible by the service.</param>
    public void UpdateDRANENEX1ImportAvailability(bool isAvailable)
    {
      // The event fires even when availability has not changed.
      this.IsDRANENEX1ImportAvailable = isAvailable;
      this.FireDRANENEX1ImportAvailabilityChangedEvent();
    }

    /// <summary>
    /// Updates the value of <see cref="AcServiceZippedLogs"/> property.
    /// </summary>
    /// <param name="file">The file object describing the zipped packets of logs</param>
    public void UpdateAcServiceZippedLogs(ProtoFileType file)
    {
      // The log and summary properties are replaced without raising any event.
      this.AcServiceZippedLogs = new File(file);
    }

    /// <summary>
    /// Updates the value of <see cref="EndpointAgentsZippedLogs"/> property.
    /// </summary>
    /// <param name="file">The file object describing the zipped packets of logs</param>
    public void UpdateEndpointAgentsZippedLogs(ProtoFileType file)
    {
      this.EndpointAgentsZippedLogs = new File(file);
    }
    
    /// <summary>
    /// Updates the value of <see cref="ServiceConfigToolZippedLogs"/> property.
    /// </summary>
    /// <param name="file">The file object describing the zipped packets of logs</param>
    public void UpdateServiceConfigToolZippedLogs(ProtoFileType file)
    {
      this.ServiceConfigToolZippedLogs = new File(file);
    }

    /// <summary>
    /// Updates the value of <see cref="AcServiceLog"/> property.
    /// </summary>
    /// <param name="file">The file object describing the zipped packets of logs</param>
    public void UpdateAcServiceLog(ProtoFileType file)
    {
      this.AcServiceLog = new File(file);
    }

    /// <summary>
    /// Updates the value of <see cref="AcServiceConfigSummary"/> property.
    /// </summary>
    /// <param name="file">The file object describing the zipped packets of logs</param>
    public void UpdateAcServiceConfigSummary(ProtoFileType file)
    {
      this.AcServiceConfigSummary = new File(file);
    }

    /// <summary>
    /// Gets the running operations for the provided <paramref name="action"/>.
    /// </summary>
    /// <param name="action">The <see cref="RequestAction"/> of interest.</param>
    /// <returns>The currently running operations for the <paramref name="action"/></returns>
    public KeyValuePair<RequestIdType, object>[] GetRunningOperations(RequestAction action)
    {
      // Returns a copy taken under the lock, so callers can iterate while other threads start or
      // finish operations. An action with no running operations gives an empty array.
      lock (this.runningOperationsLock)
      {
        if (this.runningOperations.ContainsKey(action))
        {
          return this.runningOperations[action].ToArray();
        }

        return new KeyValuePair<RequestIdType, Object>[0];
      }
    }

    /// <summary>
    /// Updates the AD server nodes.
    /// </summary>
    /// <param name="protoADTree">The node structure.</param>
    public void UpdateADTree(ProtoADTree protoADTree)
    {
      // No event is raised. The ADTree constructor throws for a null tree.
      this.ADTree = new ADTree(protoADTree);
    }

    /// <summary>
    /// Updates the name of the AD server.
    /// </summary>
    /// <param name="name">The name of the server.</param>
    public void UpdateADServerName(string name)
    {
      this.ADServerName = name;
    }
    #endregion

    #region EventFiring methods
    /// <summary>
    /// Fires the name changed event.
    /// </summary>
    private void FireNameChangedEvent()
    {
      if (this.NameChanged != null)
      {
        this.NameChanged(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Fires the login state changed event.
    /// </summary>
    private void FireLoginStateChangedEvent()
    {
      if (this.LoginStateChanged != null)
      {
        this.LoginStateChanged(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Fires the network changed event.
    /// </summary>
    private void FireNetworkChangedEvent()
    {
      if (this.NetworkChanged != null)
      {
        this.NetworkChanged(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Fires the license changed event.
    /// </summary>
    private void FireLicenseChangedEvent()
    {
      if (this.LicenseChanged != null)
      {
        this.LicenseChanged(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Fires the check license changed event.
    /// </summary>
    private void FireCheckLicenseChangedEvent()
    {
      if (this.CheckLicenseChanged != null)
      {
        this.CheckLicenseChanged(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Fires the agent service changed event.
    /// </summary>
    private void FireServerChangedEvent()
    {
      if (this.ServerChanged != null)
      {
        this.ServerChanged(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Fires the CCIcon list changed event.
    /// </summary>
    private void FireCCIconsChangedEvent()
    {
      if (this.CCIconsChanged != null)
      {
        this.CCIconsChanged(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Fires the availability of DRANENEX1 data import changed event.
    /// </summary>
    private void FireDRANENEX1ImportAvailabilityChangedEvent()
    {
      if (this.DRANENEX1ImportAvailabilityChanged != null)
      {
        this.DRANENEX1ImportAvailabilityChanged(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Starts an administration operation.
    /// </summary>
    /// <param name="action">The <see cref="RequestAction"/> associated with the operation.</param>
    public void FireOperationStartedEvent(RequestAction action)
    {
      // Operations without a request id are recorded under RequestIdType.NullValue.
      FireOperationStartedEvent(action, RequestIdType.NullValue);
    }

    /// <summary>
    /// Starts an administration operation.
    /// </summary>
    /// <param name="action">The <see cref="RequestAction"/> associated with the operation.</param>
    /// <param name="requestId">The requestId in the netwerk protocol associated with the operation.</param>
    public void FireOperationStartedEvent(RequestAction action, RequestIdType requestId)
    {
      lock (this.runningOperationsLock)
      {
        if (!this.runningOperations.ContainsKey(action))
        {
          // The list for an action exists only while it holds at least one entry. Duplicate ids
          // are kept as separate entries, and the object slot is always null here.
          this.runningOperations[action] = new List<KeyValuePair<RequestIdType, object>>();
        }

        this.runningOperations[action].Add(new KeyValuePair<RequestIdType, object>(requestId, null));
      }

      // The event is raised after the lock is released, so handlers never run while holding it.
      if (this.OperationStarted != null)
      {
        this.OperationStarted(this, new AdministratorOperationEventArgs(action, requestId));
      }
    }

    /// <summary>
    /// Finishes a background operation.
    /// </summary>
    /// <param name="action">The <see cref="RequestAction"/> associated with the operation.</param>
    public void FireOperationFinishedEvent(RequestAction action)
    {
      // Removes every entry recorded under RequestIdType.NullValue for this action.
      FireOperationFinishedEvent(action, RequestIdType.NullValue);
    }

    /// <summary>
    /// Finishes a background operation.
    /// </summary>
    /// <param name="action">The <see cref="RequestAction"/> associated with the operation.</param>
    /// <param name="requestId">The requestId in the netwerk protocol associated with the operation.</param>
    public void FireOperationFinishedEvent(RequestAction action, RequestIdType requestId)
    {
      lock (this.runningOperationsLock)
      {
        if (this.runningOperations.ContainsKey(action))
        {
          // All entries with this id are removed, duplicates included. The action key is dropped
          // when its list empties. OperationFinished fires even if nothing matched.
          this.runningOperations[action].RemoveAll(r => r.Key == requestId);
          if (this.runningOperations[action].Count == 0)
          {
            this.runningOperations.Remove(action);
          }
        }
      }

      if (this.OperationFinished != null)
      {
        this.OperationFinished(this, new AdministratorOperationEventArgs(action, requestId));
      }
    }
    #endregion
  }
}
