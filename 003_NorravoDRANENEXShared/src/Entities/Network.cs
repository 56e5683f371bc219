using System;
using System.Collections.Generic;
using System.Linq;
using Norravo.DRANENEX.Shared.Entities.ZalreTra;
using Norravo.DRANENEX.Shared.Entities.Defraggler;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared.Entities {
	/// <summary>
	/// This class holds the groups and the administrator model object.
	/// <see cref="AdministratorModel"/>
	/// </summary>
	public class Network :IGeneralNetwork, ICCNetwork, IDFNetwork {

		#region Fields

		/// <summary>
		/// Running operations keyed by action. Each entry is one start, so the same action can run
		/// for several request ids at once, and a repeated id gets one entry per start. Only
		/// touched while holding runningOperationsLock.
		/// </summary>
		private Dictionary<RequestAction, List<KeyValuePair<RequestIdType, object>>> runningOperations = new Dictionary<RequestAction, List<KeyValuePair<RequestIdType, object>>>();
		private object runningOperationsLock = new object();

		/// <summary>
		/// Top level groups only; sub groups hang off each HostGroup. Stays null until the first
		/// AddGroup, so every reader must handle null. The Groups property does this by returning
		/// an empty array.
		/// </summary>
		private List<HostGroup> groups;
		private NetworkOperationInfo[] acServiceNetworkOperations;

		/// <summary>
		/// Icons keyed by icon id. Adding an id that is already present replaces the old icon, so
		/// there is never more than one icon per id. Only touched while holding iconsLock.
		/// </summary>
		private Dictionary<string, CCUninstallIcon> icons = new Dictionary<string, CCUninstallIcon>();
		private object iconsLock = new object();

		private CCSettings ccSettings;

		#endregion
		#region Events

		public event EventHandler<NetworkOperationEventArgs> OperationStarted;
		public event EventHandler<NetworkOperationEventArgs> OperationFinished;
		public event EventHandler ScanHostsStatusChanged;
		public event EventHandler IconsChanged;

		public event EventHandler<NetworkEventArgs> GroupAdded;
		public event EventHandler<NetworkEventArgs> GroupDeleted;

		#endregion

		#region Properties

		/// <summary>
		/// Gets the license of the administrator model
		/// </summary>
		public LicenseInfo License {
			get { return AdministratorModel != null ? AdministratorModel.License : null; }
		}

		public bool IsDFEnabled {
			get {
				var license = License;
				// The "? true : false" adds nothing; the result is false when there is no
				// administrator model or no licence.
				return license != null && license.IsDFEnabled ? true : false;
			}
		}

		public bool IsCCEnabled {
			get {
				var license = License;
				return license != null && license.IsCCEnabled ? true : false;
			}
		}

		/// <summary>
		/// Get all the hosts from all the groups and sub groups defined in the administrator model object
		/// </summary>
		public IGeneralHost[] AllHosts {
			get
			{
				var result = new List<IGeneralHost>();

				// Groups hands back a copy, so a group added or removed while this loop runs does
				// not break the enumeration.
				foreach (var g in Groups) {
					result.AddRange(g.AllHosts);
				}

				return result.ToArray();
			}
		}

		/// <summary>
		/// Gets any top level groups defined in the administrator model object
		/// </summary>
		public HostGroup[] Groups {
			// Always returns a fresh array. Callers may change groups while walking the result, as
			// ClearGroups and the merge do.
			get { return groups == null ? new HostGroup[0] : groups.ToArray(); }
		}

		/// <summary>
		/// Get all the groups from all the groups and sub groups defined in the administrator model object.
		/// <br />Doesn't Include this , Only all sub groups.
		/// </summary>
		public HostGroup[] AllGroups {
			get
			{
				var result = new List<HostGroup>();

				// Top level groups come first, then each group's descendants. The network itself
				// is not included, since it is not a group.
				result.AddRange(Groups);
				if (groups != null)
				{
					foreach (var g in groups)
					{
						result.AddRange(g.AllGroups);
					}
				}

				return result.ToArray();
			}
		}

		/// <summary>
		/// Gets all the hosts in the administrator model including hosts in the sub groups
		/// </summary>
		public int AllHostsCount {
			get { return AllHosts.Length; }
		}

		public int AllGroupsCount {
			get { return AllGroups.Length; }
		}

		/// <summary>
		/// Gets the Reference to the administrator model object with which the network object is associated with
		/// <para>&#160;</para>
		/// A network object can exist without having a reference to the administrator model object until it is added 
		/// via the "SetNetwork" method of the "AdministratorModel" object which will update this references
		/// </summary>
		public AdministratorModel AdministratorModel { get; internal set; }

		/// <summary>
		/// Gets the default network profile file
		/// </summary>
		public File NetworkProfile { get; private set; }

		/// <summary>
		/// Gets the default installer file
		/// </summary>
		public File PairedInstaller { get; private set; }

		/// <summary>
		/// Gets the general network scan statistics including both MS and UDP scans and scan tasks status of all the hosts
		/// </summary>
		public NetworkScanStats ScanStats { get; private set; }

		/// <summary>
		/// Gets the network operations that are being handled by the All-Clients service currently
		/// </summary>
		public NetworkOperationInfo[] AcServiceNetworkOperations
		{
			get
			{
				return acServiceNetworkOperations == null
						? new NetworkOperationInfo[0]
						: acServiceNetworkOperations.ToArray();
			}
		}

		#endregion

		#region IGeneralNetwork Members

		/// <summary>
		/// Check if any host hsa an installed client
		/// </summary>
		/// <returns>Returns true if any host has an Installed Client, false otherwise</returns>
		public bool AnyHostHasClientInstalled()
		{
			foreach (var g in Groups)
			{
				if (g.AnyHostHasClientInstalled()) return true;
			}

			return false;
		}

		/// <summary>
		/// Check if any host hsa an installed client for another DRANENEX
		/// </summary>
		/// <returns>Returns true if any host has an Installed Client, false otherwise</returns>
		public bool AnyHostHasClientInstalledForAnotherDRANENEX()
		{
			foreach (var g in Groups)
			{
				if (g.AnyHostHasClientInstalledForAnotherDRANENEX()) return true;
			}

			return false;
		}

		/// <summary>
		/// Check if any host has no client installed or if existing client can be upgraded - essentilally can we install on any hosts
		/// </summary>
		/// <returns>Returns true if can install on any host, false otherwise</returns>
		public bool AnyHostCanInstallClient()
		{
			foreach (var g in Groups)
			{
				if (g.AnyHostCanInstallClient()) return true;
			}

			return false;
		}

		/// <summary>
		/// Check if anyhost has a client that can be uninstalled
		/// </summary>
		/// <returns>Returns true if client can be uninstalled, false otherwise</returns>
		public bool AnyHostCanUninstallClient()
		{
			foreach (var g in Groups)
			{
				if (g.AnyHostCanUninstallClient()) return true;
			}

			return false;
		}

		/// <summary>
		/// Check if any client intalled has an upgrade
		/// </summary>
		/// <returns>Returns true if any client has an upgrade available, false otherwise</returns>
		public bool AnyHostIsClientUpgradeAvailable()
		{
			foreach(var g in Groups)
			{
				if (g.AnyHostIsClientUpgradeAvailable()) return true;
			}

			return false;
		}

		/// <summary>
		/// Check if audit can be performed on any of the installed clients
		/// </summary>
		/// <returns>Returns true if audit can be performed on any host, false otherwise</returns>
		public bool AnyHostCanPerformAudit()
		{
			foreach (var g in Groups)
			{
				if (g.AnyHostCanPerformAudit()) return true;
			}

			return false;
		}

		/// <summary>
		/// Finds the host by its guid
		/// </summary>
		/// <param name="guid">The host guid to find</param>
		/// <returns>Returns a host object of the host found, null if not found</returns>
		public IGeneralHost FindHost(string guid)
		{
			foreach (var g in Groups)
			{
				var host = g.FindHost(guid);
				if (host != null) return host;
			}

			return null;
		}

		/// <summary>
		/// Finds a group bk its name
		/// </summary>
		/// <param name="name">The group name (not full name)</param>
		/// <returns>Returns a group object if that group is found, null otherwise</returns>
		public IGeneralGroup FindGroupByName(string name)
		{
			foreach (var g in Groups)
			{
				// The first pass looks only at top level names, ignoring case. Because of it, a
				// top level match wins over a deeper group with the same name.
				if (g != null && g.Settings != null && string.Compare(g.Settings.Name, name, true) == 0) return g;
			}
			foreach (var g in Groups)
			{
				var group = g.FindGroupByName(name);
				if (group != null) return group;
			}
			return null;
		}

		/// <summary>
		/// Add a new top level group to the current network
		/// </summary>
		/// <param name="groupSettings">The group settings</param>
		/// <param name="fireEvent">OPTIONAL: Specify whether to fire a group add event - default value is true</param>
		/// <returns>Returns the group object added</returns>
		public IGeneralGroup AddGroup(ProtoGroupSettingsType groupSettings, bool fireEvent = true)
		{
			if (groupSettings == null)
			{
				throw new ArgumentNullException("groupSettings");
			}

			// The list is created lazily, which is why other readers test groups for null.
			if (groups == null)
			{
				groups = new List<HostGroup>();
			}

			// The event is optional here so the merge can build a tree quietly.
			// AddGroup(HostGroup) below always fires.
			var group = new HostGroup(groupSettings);
			group.Network = this;
			groups.Add(group);
			if (fireEvent) FireGroupAddedEvent(group);


			return group;
		}

		/// <summary>
		/// Adds a group object as a top level group to the network
		/// </summary>
		/// <param name="group">The group object to add</param>
		public void AddGroup(HostGroup group)
		{
			if (group == null)
			{
				throw new ArgumentNullException("group");
			}

			if (groups == null)
			{
				groups = new List<HostGroup>();
			}

			group.Network = this;
			groups.Add(group);
			FireGroupAddedEvent(group);
		}

		/// <summary>
		/// Clears and removes all groups from the current network
		/// </summary>
		public void ClearGroups()
		{
			// Works on a snapshot, so one GroupDeleted event is raised for each group that existed
			// when the call started. The loop body does nothing when no group was ever added.
			var gs = Groups;

			for (var i = 0; i < gs.Length; ++i)
			{
				// Removes by Equals, so any duplicates of this group go in one pass.
				this.groups.RemoveAll(g => gs[i].Equals(g));

				FireGroupDeletedEvent(gs[i]);
			}
		}

		/// <summary>
		/// Deletes the group specified
		/// </summary>
		/// <param name="group">Specify the reference of the group object to be deleted</param>
		/// <param name="fireEvent">OPTIONAL: FALSE if no event needs to  be fired for group removal,true otherwise. Default value : TRUE</param>
		public void DeleteGroup(IGeneralGroup group, bool fireEvent = true)
		{
			if (group == null || group.Settings == null)
			{
				throw new ArgumentNullException("group");
			}

			// Assumes groups has already been created; if no group was ever added, this
			// dereferences a null list.
			if (groups.Exists(g => group.Equals(g)))
			{
				groups.RemoveAll(g => group.Equals(g));
				if (fireEvent) FireGroupDeletedEvent(group);
			}
		}

		/// <summary>
		/// Deletes a group by the group guid
		/// </summary>
		/// <param name="groupGuid">Specify the group guid</param>
		public void DeleteGroup(string groupGuid)
		{
			// No GroupDeleted event is raised here. Assumes groups exists and that groupGuid and
			// every group's Settings are non-null.
			groups.RemoveAll(g => groupGuid.Equals(g.Settings.Guid));
		}

		/// <summary>
		/// Update network profile data
		/// </summary>
		/// <param name="file">The file object from which network profile is to be updated</param>
		public void UpdateNetworkProfile(ProtoFileType file)
		{
			if (file != null)
			{
				NetworkProfile = new File(file);
			}
		}

		/// <summary>
		/// Update paired installer data
		/// </summary>
		/// <param name="file">The file object from which paired profile is to be updated</param>
		public void UpdatePairedInstaller(ProtoFileType file)
		{
			if (file != null)
			{
				PairedInstaller = new File(file);
			}
		}

		#endregion

		#region Methods to update from network responses and notifications

		/// <summary>
		/// IMPORTANT: This is provided for internal use only
		/// 
		/// Merges a received network object with the existing network object
		/// </summary>
		/// <param name="network">The network object to merge</param>
		public void MergeNetwork(ProtoResponseTypeNetwork network)
		{
			if (network == null) return;

			// A response with no group list means the server has no groups, so everything local is
			// cleared and a GroupDeleted event fires for each group. This differs from a null
			// response, which is ignored.
			if (network.groups == null)
			{
				ClearGroups();
			}
			else
			{
				// Merging rather than rebuilding keeps the existing HostGroup and host objects, so
				// references held by the UI stay valid. Adds and removals in the merge raise no
				// group events.
				MergeWithRemoval(this, network);
			}

			// Requires AdministratorModel to be set; it is null until this network has been
			// attached.
			AdministratorModel.Network = this;
		}

		/// <summary>
		/// IMPORTANT: This is provided for internal use only.
		/// 
		/// Assigns and merges a new received network object
		/// </summary>
		/// <param name="network"></param>
		public void AssignNewNetwork(ProtoResponseTypeNetwork network)
		{
			// The old groups are cleared, raising delete events, even when network is null and no
			// replacement is installed.
			ClearGroups();

			if (network != null)
			{
				// Builds a separate Network object and installs it on the model. Subscribers
				// attached to this instance do not receive events from the new one.
				var newNetwork = new Network();
				newNetwork.AdministratorModel = AdministratorModel;

				if (network.groups != null)
				{
					foreach (var g in network.groups)
					{
						newNetwork.AddGroup(new HostGroup(g, true));
					}
				}

				AdministratorModel.Network = newNetwork;
			}
		}

		/// <summary>
		/// IMPORTANT: This is provided for internal use only.
		/// 
		/// Updates the current scan status of each host
		/// </summary>
		/// <param name="notification"></param>
		public void UpdateScanStatus(ProtoNotificationType notification)
		{
			if (notification == null || notification.operationStatus == null) return;

			// Counters are created lazily in case a notification arrives before any scan start has
			// reset them.
			if (ScanStats == null)
			{
				ScanStats = new NetworkScanStats
								{
									MsInProgress = false,
									MsProgress = 0,
									MsScanDetected = 0,
									MsScanFound = 0,
									MsScanLost = 0,
									UdpInProgress = false,
									UdpProgress = 0,
									UdpScanDetected = 0,
									UdpScanFound = 0,
									UdpScanLost = 0,
									AdInProgress = false,
									AdProgress = 0,
									AdScanDetected = 0,
									AdScanFound = 0,
									AdScanLost = 0,
									DetailsInProgress = false,
									DetailsProgress = 0,
									DetailsScanDetected = 0,
									DetailsScanFound = 0,
									DetailsScanLost = 0
								};
			}

			switch (notification.operationStatus.StatusType)
			{
				case NotificationStatus.MSHostScanHostDetected:
					ScanStats.MsInProgress = true;
					ScanStats.MsProgress = notification.operationProgress;
					// Each count is taken from the first status value, parsed as an integer. A
					// missing or non-numeric value throws and the changed event is not raised.
					// Once set, the InProgress flags are never cleared here.
					ScanStats.MsScanDetected = Int32.Parse(notification.operationStatus.statusValue[0]);
					break;
				case NotificationStatus.MSHostScanHostFound:
					ScanStats.MsInProgress = true;
					ScanStats.MsProgress = notification.operationProgress;
					ScanStats.MsScanFound = Int32.Parse(notification.operationStatus.statusValue[0]);
					break;
				case NotificationStatus.MSHostScanHostLost:
					ScanStats.MsInProgress = true;
					ScanStats.MsProgress = notification.operationProgress;
					ScanStats.MsScanLost = Int32.Parse(notification.operationStatus.statusValue[0]);
					break;
				case NotificationStatus.DetailedHostScanHostDetected:
					ScanStats.DetailsInProgress = true;
					ScanStats.DetailsProgress = notification.operationProgress;
					ScanStats.DetailsScanDetected = Int32.Parse(notification.operationStatus.statusValue[0]);
					break;
				case NotificationStatus.DetailedHostScanHostFound:
					ScanStats.DetailsInProgress = true;
					ScanStats.DetailsProgress = notification.operationProgress;
					ScanStats.DetailsScanFound = Int32.Parse(notification.operationStatus.statusValue[0]);
					break;
				case NotificationStatus.DetailedHostScanHostLost:
					ScanStats.DetailsInProgress = true;
					ScanStats.DetailsProgress = notification.operationProgress;
					ScanStats.DetailsScanLost = Int32.Parse(notification.operationStatus.statusValue[0]);
					break;
				case NotificationStatus.UCHostScanHostDetected:
					ScanStats.UdpInProgress = true;
					ScanStats.UdpProgress = notification.operationProgress;
					ScanStats.UdpScanDetected = Int32.Parse(notification.operationStatus.statusValue[0]);
					break;
				case NotificationStatus.UCHostScanHostFound:
					ScanStats.UdpInProgress = true;
					ScanStats.UdpProgress = notification.operationProgress;
					ScanStats.UdpScanFound = Int32.Parse(notification.operationStatus.statusValue[0]);
					break;
				case NotificationStatus.UCHostScanHostLost:
					ScanStats.UdpInProgress = true;
					ScanStats.UdpProgress = notification.operationProgress;
					ScanStats.UdpScanLost = Int32.Parse(notification.operationStatus.statusValue[0]);
					break;
				case NotificationStatus.ActiveDirectoryHostScanHostDetected:
					ScanStats.AdInProgress = true;
					ScanStats.AdProgress = notification.operationProgress;
					ScanStats.AdScanDetected = Int32.Parse(notification.operationStatus.statusValue[0]);
					break;
				case NotificationStatus.ActiveDirectoryHostScanHostFound:
					ScanStats.AdInProgress = true;
					ScanStats.AdProgress = notification.operationProgress;
					ScanStats.AdScanFound = Int32.Parse(notification.operationStatus.statusValue[0]);
					break;
				case NotificationStatus.ActiveDirectoryHostScanHostLost:
					ScanStats.AdInProgress = true;
					ScanStats.AdProgress = notification.operationProgress;
					ScanStats.AdScanLost = Int32.Parse(notification.operationStatus.statusValue[0]);
					break;
			}

			// Fires for every notification that gets past the null checks, even when its status
			// type is not a scan status.
			FireScanHostsStatusChangedEvent();
		}

		/// <summary>
		/// Updates network operations that are being handled by the All-Clients service
		/// </summary>
		/// <param name="ops"></param>
		public void UpdateOperationsRunningInAcService(ProtoOperationInfoType[] ops)
		{
			// An empty or null list means no operations are running; the getter then returns an
			// empty array.
			if (ops == null || ops.Length <= 0)
			{
				acServiceNetworkOperations = null;
				return;
			}

			var operations = new NetworkOperationInfo[ops.Length];
			for (var i = 0;i < ops.Length;i ++)
			{
				operations[i] = new NetworkOperationInfo(ops[i]);
			}

			acServiceNetworkOperations = operations;
		}

		/// <summary>
		/// IMPORTANT: This is provided for internal use only.
		/// 
		/// Updates the state of a host depending on the network notification received
		/// </summary>
		/// <param name="notification"></param>
		public void UpdateHostState(ProtoNotificationType notification)
		{
			if (notification == null || notification.operationStatus == null) return;

			if (notification.operationStatus.StatusType == NotificationStatus.HostStateChanged)
			{
				if (notification.operationStatus.gnHostStatus != null &&
					notification.operationStatus.gnHostStatus.settings != null)
				{
					// Only hosts already in the tree are updated. A notification for an unknown
					// guid is dropped.
					var host = FindHost(notification.operationStatus.gnHostStatus.settings.guid);
					if (host != null)
					{
						host.UpdateInfo(
							notification.operationStatus.gnHostStatus.platform,
							notification.operationStatus.gnHostStatus.cpu,
							notification.operationStatus.gnHostStatus.ram,
							notification.operationStatus.gnHostStatus.graphics,
							notification.operationStatus.gnHostStatus.ucVer,
							notification.operationStatus.gnHostStatus.lastCleanTimeSpecified
								? notification.operationStatus.gnHostStatus.lastCleanTime
								: (DateTime?) null,
							notification.operationStatus.gnHostStatus.lastRegistryFixTimeSpecified
								? notification.operationStatus.gnHostStatus.lastRegistryFixTime
								: (DateTime?) null,
							notification.operationStatus.gnHostStatus.drives,
							notification.operationStatus.gnHostStatus.audit);
						host.UpdateSettings(notification.operationStatus.gnHostStatus.settings);
						host.UpdateState(notification.operationStatus.gnHostStatus.state);
					}
				}
			}
		}

		/// <summary>
		/// IMPORTANT: This is provided for internal use only.
		/// 
		/// Adds application icons to the network's icon list
		/// </summary>
		/// <param name="data">The network response data with icons to be added</param>
		public void UpdateIcons(ProtoGNDataType data)
		{
			if (data == null || data.icons == null) return;

			lock(iconsLock)
			{
				foreach (var i in data.icons)
				{
					// Entries that are null or have no guid are skipped.
					if (i == null || string.IsNullOrWhiteSpace(i.guid)) continue;
					
					try
					{
						// A bad entry is skipped silently so that one broken icon does not stop
						// the rest from loading.
						var icon = new CCUninstallIcon(i);
						if (icons.ContainsKey(icon.Id))
						{
							icons[icon.Id] = icon;
						}
						else
						{
							icons.Add(icon.Id, icon);
						}
					}
					catch
					{ }
				}
			}

			// Raised outside the lock, so handlers can call GetIcon without deadlocking. It is
			// raised even if every entry was skipped.
			FireIconsChangedEvent();
		}

		/// <summary>
		/// IMPORTANT: This is provided for internal use only.
		/// 
		/// Adds an icon to the network's icon list
		/// </summary>
		/// <param name="icon">The icon object to be added</param>
		public void AddIcon(CCUninstallIcon icon)
		{
			// Unlike UpdateIcons, this does not raise IconsChanged.
			if (icon == null || string.IsNullOrWhiteSpace(icon.Id)) return;

			lock (iconsLock)
			{
				if (icons.ContainsKey(icon.Id))
				{
					icons[icon.Id] = icon;
				}
				else
				{
					icons.Add(icon.Id, icon);
				}
			}
		}

		/// <summary>
		/// Gets an icon by the icon id
		/// </summary>
		/// <param name="guid">Specify the guid of the icon to be found</param>
		/// <returns>Returns an icon object if found, null otherwise</returns>
		public CCUninstallIcon GetIcon(string guid)
		{
			if (string.IsNullOrWhiteSpace(guid)) return null;

			lock(iconsLock)
			{
				if (icons.ContainsKey(guid)) return icons[guid];
				else return null;
			}
		}

		/// <summary>
		/// Checks if specified icon exists in the network's icons list
		/// </summary>
		/// <param name="guid">Specify the guid of the icon to find</param>
		/// <returns>Returns true if found, false otherwise</returns>
		public bool IconExists(string guid)
		{
			if (string.IsNullOrWhiteSpace(guid)) return false;

			lock (iconsLock)
			{
				return icons.ContainsKey(guid);
			}
		}

		#endregion

		#region Operation Processing

		public KeyValuePair<RequestIdType, object>[] GetRunningOperations(RequestAction action)
		{
			lock(runningOperationsLock)
			{
				return runningOperations.ContainsKey(action) ? runningOperations[action].ToArray() : new KeyValuePair<RequestIdType, object>[0];
			}
		}

		public void FireOperationStartedEvent(RequestAction action)
		{
			FireOperationStartedEvent(action, RequestIdType.NullValue);
		}
		public void FireOperationStartedEvent(RequestAction action, RequestIdType requestId)
		{
			// Starting a scan resets every scan counter and in-progress flag, so progress from an
			// earlier scan does not leak into this one.
			if (action == RequestAction.ScanHosts || action == RequestAction.ScanHostsWithParams)
			{
				ScanStats = new NetworkScanStats
								{
									MsInProgress = false,
									MsProgress = 0,
									MsScanDetected = 0,
									MsScanFound = 0,
									MsScanLost = 0,
									UdpInProgress = false,
									UdpProgress = 0,
									UdpScanDetected = 0,
									UdpScanFound = 0,
									UdpScanLost = 0,
									AdInProgress = false,
									AdProgress = 0,
									AdScanDetected = 0,
									AdScanFound = 0,
									AdScanLost = 0,
									DetailsInProgress = false,
									DetailsProgress = 0,
									DetailsScanDetected = 0,
									DetailsScanFound = 0,
									DetailsScanLost = 0,
								};
			}

			lock (runningOperationsLock)
			{
				// Each start adds one entry. A start without an id uses RequestIdType.NullValue,
				// and those entries are shared by every start of that action that has no id.
				if (!runningOperations.ContainsKey(action)) runningOperations[action] = new List<KeyValuePair<RequestIdType, object>>();
				//We want to handle the same action from multiple hosts
				runningOperations[action].Add(new KeyValuePair<RequestIdType, object>(requestId, null));
			}

			// Events are raised outside the lock, so a handler may call GetRunningOperations
			// safely.
			if (OperationStarted != null) OperationStarted(this, new NetworkOperationEventArgs(this, action, requestId));
		}
		public void FireOperationFinishedEvent(RequestAction action)
		{
			FireOperationFinishedEvent(action, RequestIdType.NullValue);
		}
		public void FireOperationFinishedEvent(RequestAction action,RequestIdType requestId)
		{
			lock (runningOperationsLock)
			{
				if (runningOperations.ContainsKey(action))
				{
					// Removes every entry with this id, so one finish clears all starts that used
					// the same id. Once the list is empty the action is dropped, and
					// GetRunningOperations then returns an empty array for it.
					runningOperations[action].RemoveAll(r => r.Key == requestId);
					if (runningOperations[action].Count == 0) runningOperations.Remove(action);
				}
			}

			if (OperationFinished != null) OperationFinished(this, new NetworkOperationEventArgs(this, action, requestId));
		}

		/// <summary>
		/// Fire a network operation finish event
		/// </summary>
		/// <param name="action">Specify the operation action</param>
		/// <param name="requestId">THe operation request id</param>
		/// <param name="error">the error message, if any</param>
		public void FireOperationFinishedEvent(RequestAction action, RequestIdType requestId,ErrorCode error)
		{
			lock (runningOperationsLock)
			{
				if (runningOperations.ContainsKey(action))
				{
					runningOperations[action].RemoveAll(r => r.Key == requestId);
					if (runningOperations[action].Count == 0) runningOperations.Remove(action);
				}
			}

			if (OperationFinished != null) OperationFinished(this, new NetworkOperationEventArgs(this, action, requestId,error));
		}

		#endregion

		#region Network Response Processing

		/// <summary>
		/// Merges a received network with an existing network object
		/// </summary>
		/// <param name="network">The network to merge the received network object with</param>
		/// <param name="newNetwork">The new network object</param>
		private void MergeWithRemoval(Network network, ProtoResponseTypeNetwork newNetwork)
		{
			// Both overloads follow the same order. First, existing children with no guid match in
			// the response are deleted or merged recursively. Then, response children with no
			// local match are added and filled recursively. Guids are compared ignoring case.
			if (network == null || newNetwork == null)
			{
				return;
			}
			
			//Merge removal
			if (newNetwork.groups != null)
			{
				// Groups is a snapshot, so deleting groups inside this loop is allowed.
				foreach (var group in network.Groups)
				{
					if (group == null) continue;

					ProtoGroupType match = null;
					// A local group with no guid never matches anything, so it is deleted.
					if (group.Settings != null && group.Settings.Guid != null)
					{
						foreach (var newGroup in newNetwork.groups)
						{
							if (newGroup == null || newGroup.settings == null) continue;

							if (string.Compare(newGroup.settings.guid, group.Settings.Guid, StringComparison.OrdinalIgnoreCase) == 0)
							{
								match = newGroup;
								break;
							}
						}
					}

					if (match != null) MergeWithRemoval(group, match);
					else network.DeleteGroup(group, false);
				}

				//Merge add
				var currentGroups = network.Groups;
				foreach (var newGroup in newNetwork.groups)
				{
					if (newGroup == null || newGroup.settings == null) continue;

					var needAdd = true;
					// A response group with a null guid is always added.
					if (newGroup.settings.guid != null)
					{
						foreach (var group in currentGroups)
						{
							if (group == null || group.Settings == null) continue;

							if (string.Compare(group.Settings.Guid, newGroup.settings.guid, StringComparison.OrdinalIgnoreCase) == 0)
							{
								needAdd = false;
							}
						}
					}

					if (needAdd)
					{
						var group = (HostGroup)network.AddGroup(newGroup.settings, false);
						MergeWithRemoval(group, newGroup);
					}
				}
			}
		}
		private void MergeWithRemoval(HostGroup group, ProtoGroupType newGroup)
		{
			if (group == null || newGroup == null)
			{
				return;
			}

			//Merge removal
			if (newGroup.groups != null)
			{
				// In a child group, a null groups list means the group has no children, so all of
				// them are removed. At the network level, a null list is handled by ClearGroups in
				// MergeNetwork instead.
				foreach (var childGroup in group.Groups)
				{
					if (childGroup == null) continue;

					ProtoGroupType match = null;
					if (childGroup.Settings != null && childGroup.Settings.Guid != null)
					{
						foreach (var newChildGroup in newGroup.groups)
						{
							if (newChildGroup == null || newChildGroup.settings == null) continue;

							if (string.Compare(newChildGroup.settings.guid, childGroup.Settings.Guid, StringComparison.OrdinalIgnoreCase) == 0)
							{
								match = newChildGroup;
								break;
							}
						}
					}

					if (match != null) MergeWithRemoval(childGroup, match);
					else group.DeleteGroup(childGroup, false);
				}

				//Merge add
				var currentInternalGroups = group.Groups;
				foreach (var newChildGroup in newGroup.groups)
				{
					if (newChildGroup == null || newChildGroup.settings == null) continue;

					var needAdd = true;
					if (newChildGroup.settings.guid != null)
					{
						foreach (var cG in currentInternalGroups)
						{
							if (cG == null || cG.Settings == null) continue;

							if (string.Compare(cG.Settings.Guid, newChildGroup.settings.guid, StringComparison.OrdinalIgnoreCase) == 0)
							{
								needAdd = false;
							}
						}
					}

					if (needAdd)
					{
						var newChild = (HostGroup)group.AddGroup(newChildGroup.settings, false);
						MergeWithRemoval(newChild, newChildGroup);
					}
				}
			}
			else
			{
				foreach (var childGroup in group.Groups)
				{
					if (childGroup != null) group.DeleteGroup(childGroup, false);
				}
			}

			if (newGroup.hosts != null)
			{
				foreach (var childHost in group.Hosts)
				{
					if (childHost == null) continue;

					ProtoHostType match = null;
					if (childHost.Settings != null && childHost.Settings.Guid != null)
					{
						foreach (var newChildHost in newGroup.hosts)
						{
							if (newChildHost == null || newChildHost.settings == null) continue;

							if (string.Compare(newChildHost.settings.guid, childHost.Settings.Guid, StringComparison.OrdinalIgnoreCase) == 0)
							{
								match = newChildHost;
								break;
							}
						}
					}

					if (match != null)
					{
						childHost.UpdateSettings(new HostSettings(match.settings), false);
						// Assumes match.state is set; ToHostState is called on it without a null
						// check.
						childHost.UpdateState(match.state.ToHostState());
					}
					else
					{
						// Host removal uses DeleteHostLocally, which also takes the false flag
						// used for the other quiet merge calls.
						group.DeleteHostLocally(childHost, false);
					}
				}

				//Hosts
				var currentChildHosts = group.Hosts;
				foreach (var newChildHost in newGroup.hosts)
				{
					if (newChildHost == null || newChildHost.settings == null) continue;

					var needAdd = true;
					if (newChildHost.settings.guid != null)
					{
						foreach (var cH in currentChildHosts)
						{
							if (cH == null || cH.Settings == null) continue;

							if (string.Compare(cH.Settings.Guid, newChildHost.settings.guid, StringComparison.OrdinalIgnoreCase) == 0)
							{
								needAdd = false;
							}
						}
					}

					if (needAdd)
					{
						// New hosts are built straight from the response data.
						group.AddHost(new Host(newChildHost), false, true);
					}
				}

			}
			else
			{
				foreach (var childHost in group.Hosts)
				{
					if (childHost != null) group.DeleteHostLocally(childHost, false);
				}
			}
		}

		private void FireScanHostsStatusChangedEvent()
		{
			if (ScanHostsStatusChanged != null) ScanHostsStatusChanged(this, EventArgs.Empty);
		}

		private void FireIconsChangedEvent()
		{
			if (IconsChanged != null) IconsChanged(this, EventArgs.Empty);
		}

		private void FireGroupAddedEvent(IGeneralGroup group)
		{
			if (GroupAdded != null) GroupAdded(this, new NetworkEventArgs { Group = group});
		}

		private void FireGroupDeletedEvent(IGeneralGroup group)
		{
			if (GroupDeleted != null) GroupDeleted(this, new NetworkEventArgs { Group = group });
		}

		#endregion

		#region CC Support
		
		public bool CCCanAnalyze
		{
			get
			{
				var license = License;
				return license != null && license.IsCCEnabled && license.IsCCAnalysis ? true : false;
			}
		}
		public bool CCCanClean
		{
			get
			{
				var license = License;
				return license != null && license.IsCCEnabled && license.IsCCCleaning ? true : false;
			}
		}
		public bool CCCleanExpired
		{
			get
			{
				var license = License;
				return license != null && license.CleanExpired;
			}
		}
		/// <summary>
		/// Get all the hosts from all the groups and sub groups defined in the administrator model object
		/// </summary>
		public ICCHost[] CCAllHosts
		{
			get
			{
				var result = new List<ICCHost>();

				if (groups != null)
				{
					foreach (var g in groups)
					{
						result.AddRange(g.CCAllHosts);
					}
				}

				return result.ToArray();
			}
		}

		public CCSettings CCSettings
		{
			get { return ccSettings; }
			set
			{
				// Null, or a value equal to the current one, leaves the settings as they are.
				// UpdateCCSettings, by contrast, replaces the settings with any non-null value.
				if (value != null && !value.Equals(ccSettings))
				{
					ccSettings = value;
				}
			}
		}

		public void UpdateCCSettings(CCSettings settings)
		{
			if (settings != null)
			{
				ccSettings = settings;
			}
		}

		public void UpdateCCSettings(ProtoZalreTraSettingsTypeSettings settings)
		{
			if (settings != null)
			{
				ccSettings = new CCSettings(settings);
			}
		}

		public void CCUpdateHostState(ProtoNotificationType notification)
		{
			if (notification == null || notification.operationStatus == null)
			{
				return;
			}

			if (notification.operationStatus.StatusType == NotificationStatus.CCHostStateChanged)
			{
				if (notification.operationStatus.gnHostStatus != null &&
					notification.operationStatus.gnHostStatus.settings != null &&
					notification.operationStatus.ccHostStatus != null)
				{
					var host = FindHost(notification.operationStatus.gnHostStatus.settings.guid) as ICCHost;
					if (host != null)
					{
						// Assumes ccSettings is present; it is dereferenced without a null check.
						// Each part of the host is updated only when the notification carries it,
						// so parts that are missing keep their current values.
						if (notification.operationStatus.ccHostStatus.ccSettings.uninstallItems != null)
						{
							host.UpdateCCUninstallItems(notification.operationStatus.ccHostStatus.ccSettings);
						}
						if (notification.operationStatus.ccHostStatus.ccSettings.startupItems != null)
						{
							host.UpdateCCStartupItems(notification.operationStatus.ccHostStatus.ccSettings);
						}
						if (notification.operationStatus.ccHostStatus.ccSettings.appRules != null ||
							notification.operationStatus.ccHostStatus.ccSettings.registryRules != null ||
							notification.operationStatus.ccHostStatus.ccSettings.users != null ||
							notification.operationStatus.ccHostStatus.ccSettings.winRules != null)
						{
							host.UpdateCCRulesAndUsers(notification.operationStatus.ccHostStatus.ccSettings);
						}
					}
				}
			}
		}

		#endregion

		#region DF Support

		public bool DFCanAnalyze
		{
			get
			{
				var license = License;
				return license != null && license.IsDFEnabled && license.IsDFAnalysis ? true : false;
			}
		}
		public bool DFCanDefrag
		{
			get
			{
				var license = License;
				// Relies only on license.CanDefrag; it does not also check IsDFEnabled as
				// DFCanAnalyze does.
				return license != null && license.CanDefrag ? true : false;
			}
		}
		public bool DFDefragExpired
		{
			get
			{
				var license = License;
				return license != null && license.DefragExpired;
			}
		}

		/// <summary>
		/// Get all the hosts from all the groups and sub groups defined in the administrator model object
		/// </summary>
		public IDFHost[] DFAllHosts
		{
			get
			{
				var result = new List<IDFHost>();

				if (groups != null)
				{
					foreach (var g in groups)
					{
						result.AddRange(g.DFAllHosts);
					}
				}

				return result.ToArray();
			}
		}

		public DFSettings DFSettings { get; private set; }

		public void UpdateDFSettings(ProtoDFSettingsType settings)
		{
			if (settings != null)
			{
				DFSettings = new DFSettings(settings);
			}
		}

		public void UpdateDFSettings(DFSettings settings)
		{
			if (settings != null)
			{
				// Stores a new DFSettings built from the one passed in rather than the caller's
				// object.
				DFSettings = new DFSettings(settings);
			}
		}

		public void DFUpdateHostState(ProtoNotificationType notification)
		{
			if (notification == null || notification.operationStatus == null)
			{
				return;
			}

			if (notification.operationStatus.StatusType == NotificationStatus.DFHostStateChanged)
			{
				if (notification.operationStatus.gnHostStatus != null &&
					notification.operationStatus.gnHostStatus.settings != null &&
					notification.operationStatus.dfHostStatus != null &&
					notification.operationStatus.dfHostStatus.drives != null)
				{
					var host = FindHost(notification.operationStatus.gnHostStatus.settings.guid) as IDFHost;
					if (host != null)
					{
						host.DFUpdateDrives(notification.operationStatus.dfHostStatus.drives);
					}
				}
			}
		}

		#endregion
	}
}
