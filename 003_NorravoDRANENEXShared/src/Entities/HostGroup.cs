/*
 * Models one node in a tree of host groups. Each node holds its own settings, child groups and
 * hosts, plus a guid index over its direct hosts, while the recursive properties and searches walk
 * the whole subtree. Adding a child group or a host sets its parent link and network reference and
 * raises the matching event, and the Network setter passes one reference down every level. A
 * lock-guarded table records operations that have been started but not yet finished, keyed by
 * action and request id. The last sections hold CC rules and settings, which can be merged by
 * group name and pushed to direct hosts, and DF settings, all gated by flags read from the
 * network's license.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norravo.DRANENEX.Shared.Entities.Defraggler;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class HostGroup : IGeneralGroup, ICCGroup, IDFGroup
    {
        /// <summary>
        /// Set through the Network property, so every descendant group ends up with the same
        /// reference; hosts are not updated by that setter.
        /// </summary>
        private Network network;
        /// <summary>
        /// Direct child groups only. This stays null until the first child is added, except that
        /// the ProtoGroupType constructor creates it empty; readers go through Groups, which turns
        /// null into an empty array.
        /// </summary>
        private List<HostGroup> groups;
        private GroupSettings settings;
        /// <summary>
        /// Direct hosts only, null until the first AddHost unless the ProtoGroupType constructor
        /// created it; Hosts turns null into an empty array.
        /// </summary>
        private List<Host> hosts;
        /// <summary>
        /// Indexes this group's direct hosts by settings guid; child groups keep their own, and
        /// FindHost walks them. When two hosts share a guid, the first one added keeps the entry.
        /// </summary>
        private Dictionary<String, IGeneralHost> hostDictionary;

        /// <summary>
        /// For each action, the (request id, tag) pairs started but not yet finished. A key exists
        /// only while its list is non-empty, and the table is read or written only while holding
        /// runningOperationsLock.
        /// </summary>
        private Dictionary<RequestAction, List<KeyValuePair<RequestIdType, object>>> runningOperations;
        private readonly object runningOperationsLock;

        /// <summary>
        /// Every other constructor chains here for the operation table, the lock and the host
        /// index; groups and hosts are left null.
        /// </summary>
        public HostGroup()
        {
            runningOperations = new Dictionary<RequestAction, List<KeyValuePair<RequestIdType, object>>>();
            runningOperationsLock = new object();
            settings = new GroupSettings();
            hostDictionary = new Dictionary<string, IGeneralHost>();
        }

        public HostGroup(string name)
            : this()
        {
            settings = new GroupSettings { Name = name };
        }

        /// <summary>
        /// Stores the given object itself without the null check that the Settings setter applies.
        /// </summary>
        public HostGroup(GroupSettings settings)
            : this()
        {
            this.settings = settings;
        }

        public HostGroup(ProtoGroupSettingsType settings)
            : this()
        {
            this.settings = new GroupSettings(settings);
        }

        /// <summary>
        /// When loadChildren is true, builds the whole subtree depth first: each child group is
        /// fully built by its own recursive call before AddGroup attaches it. GroupAdded and
        /// HostAdded are raised during construction, but no handler can be subscribed yet. Network
        /// stays null at every level until it is assigned on the root.
        /// </summary>
        public HostGroup(ProtoGroupType group, bool loadChildren)
            : this()
        {
            if(group == null)
            {
                throw new ArgumentNullException("group");
            }

            settings = new GroupSettings(group.settings);
            // Unlike the other constructors, both lists exist here even when loadChildren is
            // false, so this group never reports them as null.
            groups = new List<HostGroup>();
            hosts = new List<Host>();

            if (loadChildren)
            {
                if (group.groups != null)
                {
                    for (var i = 0; i < group.groups.Length; i++)
                    {
                        AddGroup(new HostGroup(group.groups[i], loadChildren));
                    }
                }
                if (group.hosts != null)
                {
                    for (var i = 0; i < group.hosts.Length; i++)
                    {
                        AddHost(new Host(group.hosts[i]));
                    }
                }
            }
        }


        public event EventHandler DataChanged;
        public event EventHandler<HostGroupOperationEventArgs> OperationStarted;
        public event EventHandler<HostGroupOperationEventArgs> OperationFinished;
        public event EventHandler<HostGroupEventArgs> HostAdded;
        public event EventHandler<HostGroupEventArgs> HostDeleted;
        public event EventHandler<NetworkEventArgs> GroupAdded;
        public event EventHandler<NetworkEventArgs> GroupDeleted;


        /// <summary>
        /// Null while the group is not attached to a network.
        /// </summary>
        public IGeneralACService AcService
        {
            get { return Network != null ? Network.AdministratorModel : null; }
        }

        /// <summary>
        /// Null when there is no network or no administrator model; every license-gated flag below
        /// then reads false.
        /// </summary>
        public LicenseInfo License
        {
            get { return Network != null && Network.AdministratorModel != null ? Network.AdministratorModel.License : null; }
        }

        /// <summary>
        /// IsDFEnabled and IsCCEnabled read false when License is null, and otherwise pass through
        /// the license's own flag.
        /// </summary>
        public bool IsDFEnabled
        {
            get
            {
                var licenseInfo = License;
                return licenseInfo != null && licenseInfo.IsDFEnabled;
            }
        }

        public bool IsCCEnabled
        {
            get
            {
                var licenseInfo = License;
                return licenseInfo != null && licenseInfo.IsCCEnabled;
            }
        }

        public IGeneralGroup ParentGroup { get; private set; }

        /// <summary>
        /// Returns a copy of the list, so changing the array leaves the group's children unchanged.
        /// </summary>
        public HostGroup[] Groups
        {
            get
            {
                if (groups == null)
                {
                    return new HostGroup[] { };
                }

                return this.groups.ToArray();
            }
        }

        /// <summary>
        /// Lists every descendant but not this group itself: first all direct children, then each
        /// child's descendants in turn. For example, children A and B, with A holding A1 and B
        /// holding B1, give [A, B, A1, B1].
        /// </summary>
        public HostGroup[] AllGroups
        {
            get
            {
                var list = new List<HostGroup>();
                list.AddRange(Groups);
                if (groups != null)
                {
                    foreach (var group in groups)
                    {
                        list.AddRange(group.AllGroups);
                    }
                }

                return list.ToArray();
            }
        }

        /// <summary>
        /// Assigning on the root updates every descendant group recursively, because each child's
        /// setter repeats the loop over its own children.
        /// </summary>
        public Network Network
        {
            get { return network; }
            set
            {
                network = value;
                foreach (var g in Groups)
                {
                    g.Network = value;
                }
            }
        }

        /// <summary>
        /// A null value is ignored silently. Any non-null value, even the same object, replaces the
        /// settings and raises DataChanged.
        /// </summary>
        public GroupSettings Settings
        {
            get { return settings; }
            set
            {
                if (value != null)
                {
                    settings = value;
                    FireDataChangedEvent();
                }
            }
        }

        /// <summary>
        /// Returns a copy of this group's own hosts; hosts in child groups are not included.
        /// </summary>
        public Host[] Hosts
        {
            get
            {
                if (hosts == null)
                {
                    return new Host[] { };
                }

                return hosts.ToArray();
            }
        }

        /// <summary>
        /// This group's hosts come first, then each child's whole subtree in order, so a
        /// three-level tree lists hosts depth first, group by group.
        /// </summary>
        public Host[] AllHosts
        {
            get
            {
                var list = new List<Host>();
                if (hosts != null)
                {
                    list.AddRange(hosts);
                }
                if (groups != null)
                {
                    foreach (var group in groups)
                    {
                        list.AddRange(group.AllHosts);
                    }
                }

                return list.ToArray();
            }
        }

        /// <summary>
        /// Adds this group's hosts to the recursive total of each child, so an empty subtree counts
        /// as 0.
        /// </summary>
        public int TotalHostCount
        {
            get 
            { 
                var counter = Hosts.Length;
                foreach(var g in Groups)
                {
                    counter += g.TotalHostCount;
                }

                return counter;
            }
        }

        /// <summary>
        /// Tests this group's hosts first and then each child subtree in order, returning true at
        /// the first match; an empty subtree gives false. The next three methods follow the same
        /// pattern with a different host test.
        /// </summary>
        public bool AnyHostHasClientInstalled()
        {
            foreach (var h in Hosts)
            {
                if (h.HasClientInstalled())
                {
                    return true;
                }
            }
            foreach (var g in Groups)
            {
                if (g.AnyHostHasClientInstalled())
                {
                    return true;
                }
            }

            return false;
        }

        public bool AnyHostHasClientInstalledForAnotherDRANENEX()
        {
            foreach (var h in Hosts)
            {
                if (h.HasClientInstalledForAnotherDRANENEX())
                {
                    return true;
                }
            }
            foreach (var g in Groups)
            {
                if (g.AnyHostHasClientInstalledForAnotherDRANENEX())
                {
                    return true;
                }
            }

            return false;
        }

        public bool AnyHostCanInstallClient()
        {
            foreach (var h in Hosts)
            {
                if (h.CanInstallClient())
                {
                    return true;
                }
            }
            foreach (var g in Groups)
            {
                if (g.AnyHostCanInstallClient())
                {
                    return true;
                }
            }

            return false;
        }

        public bool AnyHostCanUninstallClient()
        {
            foreach (var h in Hosts)
            {
                if (h.CanUninstallClient())
                {
                    return true;
                }
            }
            foreach (var g in Groups)
            {
                if (g.AnyHostCanUninstallClient())
                {
                    return true;
                }
            }

            return false;
        }

        public bool AnyHostIsClientUpgradeAvailable()
        {
            foreach (var h in Hosts)
            {
                if (h.IsClientUpgradeAvailable())
                {
                    return true;
                }
            }
            foreach (var g in Groups)
            {
                if (g.AnyHostIsClientUpgradeAvailable())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Unlike the methods above, this one looks only at this group's own hosts and never at
        /// child groups. A host counts only if its client is installed and it allows the
        /// PerformAuditOnHost action.
        /// </summary>
        public bool AnyHostCanPerformAudit()
        {
            foreach (var h in Hosts)
            {
                if (h.HasClientInstalled() && h.CanRunOperation(RequestAction.PerformAuditOnHost))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Looks in this group's index first, then searches the children depth first and returns
        /// the first hit, or null if there is none. Hosts added with a blank guid are never
        /// indexed, so this cannot find them. A null guid makes the dictionary lookup throw
        /// ArgumentNullException.
        /// </summary>
        public IGeneralHost FindHost(String guid)
        {
            IGeneralHost host;
            if (hostDictionary.TryGetValue(guid, out host))
            {
                return host;
            }

            foreach (var g in Groups)
            {
                host = g.FindHost(guid);
                if (host != null)
                {
                    return host;
                }
            }
            return null;
        }

        /// <summary>
        /// Compares names ignoring case and scans all direct children before descending, so a
        /// direct child wins over a deeper group with the same name. Below that level, the first
        /// child's subtree is searched fully before the next. This group's own name is never
        /// compared.
        /// </summary>
        public IGeneralGroup FindGroupByName(String name)
        {
            foreach (var g in Groups)
            {
                // Children with no settings are skipped in this pass rather than throwing.
                if(g != null && g.Settings != null && String.Compare(g.Settings.Name, name, true) == 0)
                {
                    return g;
                }
            }
            foreach (var g in Groups)
            {
                var gg = g.FindGroupByName(name);
                if (gg != null)
                {
                    return gg;
                }
            }

            return null;
        }

        /// <summary>
        /// Creates the child from its settings and gives it this group's network and parent link
        /// before adding it. Passing fireEvent as false adds the child without raising GroupAdded.
        /// No check is made for an existing child with the same guid.
        /// </summary>
        public IGeneralGroup AddGroup(ProtoGroupSettingsType groupSettings, bool fireEvent = true)
        {
            if (groupSettings == null)
            {
                throw new ArgumentNullException("groupSettings");
            }

            if (groups == null)
            {
                groups = new List<HostGroup>();
            }

            var group = new HostGroup(groupSettings);
            group.Network = this.Network;
            group.ParentGroup = this;
            groups.Add(group);
            if (fireEvent)
            {
                FireGroupAddedEvent(group);
            }

            return group;
        }

        /// <summary>
        /// Always raises GroupAdded. The child's previous network and parent are overwritten, and
        /// its Network setter pushes this group's network through the child's whole subtree.
        /// </summary>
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

            group.Network = this.Network;
            group.ParentGroup = this;
            groups.Add(group);
            FireGroupAddedEvent(group);
        }

        /// <summary>
        /// Works from a snapshot array, so removals from groups do not shift the items being
        /// walked. Each child is removed by Equals, which matches on guid, and GroupDeleted is
        /// raised once per child, in list order. With no children the loop does nothing.
        /// </summary>
        public void ClearGroups()
        {
            var gs = Groups;
            for (var i = 0; i < gs.Length; i++)
            {
                groups.RemoveAll(g => gs[i].Equals(g));
                FireGroupDeletedEvent(gs[i]);
            }
        }

        /// <summary>
        /// Searches direct children only. Every child that the given group's Equals accepts is
        /// removed; for a HostGroup that means a guid match ignoring case. GroupDeleted is raised
        /// once, and only if something matched and fireEvent is true.
        /// </summary>
        public void DeleteGroup(IGeneralGroup group, bool fireEvent = true)        
        {
            if (group == null || group.Settings == null)
            {
                throw new ArgumentNullException("group");
            }

            if (groups.Exists(g => group.Equals(g)))
            {
                groups.RemoveAll(g => group.Equals(g));
                if (fireEvent)
                {
                    FireGroupDeletedEvent(group);
                }
            }
        }

        /// <summary>
        /// Matches the guid with case-sensitive ordinal equality, unlike Equals, searches direct
        /// children only and raises no event.
        /// </summary>
        public void DeleteGroup(String groupGuid)
        {
            groups.RemoveAll(g => groupGuid.Equals(g.Settings.Guid));
        }

        /// <summary>
        /// A host added through this overload starts in the Offline state.
        /// </summary>
        public void AddHost(ProtoHostSettingsType settings, bool fireEvent = true)
        {
            AddHost(settings, HostState.Offline, fireEvent);
        }

        public void AddHost(ProtoHostSettingsType settings, HostState initialState, bool fireEvent = true)
        {
            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }

            var host = new Host(initialState, settings);
            AddHost(host, fireEvent);
        }

        /// <summary>
        /// Only Host instances are accepted; any other IGeneralHost, like null, throws
        /// ArgumentNullException. With assignGroup false the host's Group is left as it was. The
        /// host is always appended, but it is indexed only when its guid is non-blank and not yet
        /// present.
        /// </summary>
        public void AddHost(IGeneralHost host, bool fireEvent = true, bool assignGroup = true)
        {
            var h = host as Host;
            if(h == null)
            {
                throw new ArgumentNullException("host");
            }

            if (hosts == null)
            {
                hosts = new List<Host>();
            }

            if (assignGroup)
            {
                h.Group = this;
            }

            hosts.Add(h);
            // add to dictionary
            if (h != null && h.Settings != null && !String.IsNullOrWhiteSpace(h.Settings.Guid) && !hostDictionary.ContainsKey(h.Settings.Guid))
            {
                hostDictionary[h.Settings.Guid] = h;
            }
            if (fireEvent)
            {
                FireHostAddedEvent(h);
            }
        }

        /// <summary>
        /// Removes every host whose settings name equals the given host's name (ordinal and
        /// case-sensitive), rather than matching by identity or guid, while the index entry is
        /// removed by guid. HostDeleted receives the host cast to Host, which is null for any other
        /// IGeneralHost type.
        /// </summary>
        public void DeleteHostLocally(IGeneralHost host, bool fireEvent = true)
        {
            if (host == null || host.Settings == null)
            {
                throw new ArgumentNullException("host");
            }

            hosts.RemoveAll(h => h.Settings.Name == host.Settings.Name);

            // remove from dictionary
            if (!String.IsNullOrWhiteSpace(host.Settings.Guid) && hostDictionary.ContainsKey(host.Settings.Guid))
            {
                hostDictionary.Remove(host.Settings.Guid);
            }

            if (fireEvent)
            {
                FireHostDeletedEvent(host as Host);
            }
        }

        /// <summary>
        /// Edits the current Settings object in place instead of replacing it, then raises
        /// DataChanged.
        /// </summary>
        public void UpdateGroup(string name, string defaultCredentialsId)
        {
            this.Settings.Name = name;
            this.Settings.DefaultCredentialsGuid = defaultCredentialsId;

            FireDataChangedEvent();
        }

        /// <summary>
        /// Returns a copy taken under the lock, so a caller can iterate it while other threads
        /// start or finish operations. An action with nothing running gives an empty array.
        /// </summary>
        public KeyValuePair<RequestIdType, object>[] GetRunningOperations(RequestAction action)
        {
            lock (runningOperationsLock)
            {
                if (runningOperations.ContainsKey(action))
                {
                    return runningOperations[action].ToArray();
                }

                return new KeyValuePair<RequestIdType, object>[] { };
            }
        }

        /// <summary>
        /// The shorter overloads pass RequestIdType.NullValue as the id and null as the tag.
        /// </summary>
        public void FireOperationStartedEvent(RequestAction action)
        {
            FireOperationStartedEvent(action, RequestIdType.NullValue);
        }

        public void FireOperationStartedEvent(RequestAction action, RequestIdType requestId)
        {
            FireOperationStartedEvent(action, requestId, null);
        }

        /// <summary>
        /// Records the pair under the lock and then raises OperationStarted outside it, so event
        /// handlers run without holding the lock. Each start adds its own entry, even when the same
        /// id is already recorded for that action.
        /// </summary>
        public void FireOperationStartedEvent(RequestAction action, RequestIdType requestId, object tag)
        {
            lock (runningOperationsLock)
            {
                if (!runningOperations.ContainsKey(action))
                {
                    runningOperations[action] = new List<KeyValuePair<RequestIdType, object>>();
                }
                runningOperations[action].Add(new KeyValuePair<RequestIdType, object>(requestId, tag));
            }

            if (OperationStarted != null)
            {
                OperationStarted(this, new HostGroupOperationEventArgs(this, action, requestId));
            }
        }

        public void FireOperationFinishedEvent(RequestAction action)
        {
            FireOperationFinishedEvent(action, RequestIdType.NullValue);
        }

        /// <summary>
        /// Removes every entry of the action whose id equals requestId, then drops the action's key
        /// once its list is empty. For example, starting ids 1 and 2 for one action leaves two
        /// entries; finishing 1 leaves [2]; finishing 2 removes the key, so GetRunningOperations
        /// returns an empty array. OperationFinished is raised even when nothing matched.
        /// </summary>
        public void FireOperationFinishedEvent(RequestAction action, RequestIdType requestId)
        {
            lock (runningOperationsLock)
            {
                if (runningOperations.ContainsKey(action))
                {
                    runningOperations[action].RemoveAll(r => r.Key == requestId);
                    if (runningOperations[action].Count == 0)
                    {
                        runningOperations.Remove(action);
                    }
                }
            }

            if (OperationFinished != null)
            {
                OperationFinished(this, new HostGroupOperationEventArgs(this, action, requestId));
            }
        }


        /// <summary>
        /// These private helpers raise their event only when at least one handler is subscribed.
        /// </summary>
        private void FireHostAddedEvent(Host host)
        {
            if (HostAdded != null)
            {
                HostAdded(this, new HostGroupEventArgs { Host = host });
            }
        }

        private void FireHostDeletedEvent(Host host)
        {
            if (HostDeleted != null)
            {
                HostDeleted(this, new HostGroupEventArgs { Host = host });
            }
        }

        private void FireDataChangedEvent()
        {
            if (DataChanged != null)
            {
                DataChanged(this, EventArgs.Empty);
            }
        }

        private void FireGroupAddedEvent(IGeneralGroup group)
        {
            if (GroupAdded != null)
            {
                GroupAdded(this, new NetworkEventArgs { Group = group });
            }
        }

        private void FireGroupDeletedEvent(IGeneralGroup group)
        {
            if (GroupDeleted != null)
            {
                GroupDeleted(this, new NetworkEventArgs { Group = group });
            }
        }


        #region ZalreTra

        public event EventHandler CCDataChanged;
        public event EventHandler CCResultsChanged;

        /// <summary>
        /// Needs a license with CC enabled and analysis allowed; CCCanClean needs CC enabled and
        /// cleaning allowed.
        /// </summary>
        public bool CCCanAnalyze 
        {
            get
            {
                var licenseInfo = License;
                return licenseInfo != null && licenseInfo.IsCCEnabled && licenseInfo.IsCCAnalysis;
            }
        }

        public bool CCCanClean 
        {
            get
            {
                var licenseInfo = License;
                return licenseInfo != null && licenseInfo.IsCCEnabled && licenseInfo.IsCCCleaning;
            }
        }

        /// <summary>
        /// Reads only the license's CleanExpired flag, without checking IsCCEnabled.
        /// </summary>
        public bool CCCleanExpired
        {
            get
            {
                var licenseInfo = License;
                return licenseInfo != null && licenseInfo.CleanExpired;
            }
        }

        /// <summary>
        /// Same order as AllHosts: this group's hosts first, then each child's subtree.
        /// </summary>
        public ICCHost[] CCAllHosts 
        { 
            get
            {
                var list = new List<ICCHost>();
                if (hosts != null)
                {
                    list.AddRange(hosts);
                }
                if (groups != null)
                {
                    foreach (var group in groups)
                    {
                        list.AddRange(group.CCAllHosts);
                    }
                }

                return list.ToArray();
            }
        }
        /// <summary>
        /// Returns a copy of this group's direct hosts only.
        /// </summary>
        public ICCHost[] CCHosts 
        { 
            get
            {
                if (hosts == null)
                {
                    return new ICCHost[] { };
                }

                return hosts.ToArray();
            }
        }
        /// <summary>
        /// Null until one of the update methods below first runs.
        /// </summary>
        public CCSettings CCSettings { get; private set; }

        /// <summary>
        /// Replaces CCSettings with a new object built from the message. The previous object's
        /// icons, three rule sets and users are carried over, so those stay as they were. A null
        /// message leaves everything unchanged, and no event is raised.
        /// </summary>
        public void UpdateCCSettings(ProtoZalreTraSettingsTypeSettings settings)
        {
            if (settings == null)
            {
                return;
            }

            var ccSettings = new CCSettings(settings);
            if (CCSettings != null)
            {
                ccSettings.Icons = CCSettings.Icons;
                ccSettings.ApplicationRules = CCSettings.ApplicationRules;
                ccSettings.WindowsRules = CCSettings.WindowsRules;
                ccSettings.RegistryRules = CCSettings.RegistryRules;
                ccSettings.Users = CCSettings.Users;
            }
            CCSettings = ccSettings;
        }

        /// <summary>
        /// Copies only the option fields into the existing object, creating it first if it is
        /// missing. Icons, rules and users are left untouched, and no event is raised.
        /// </summary>
        public void UpdateCCSettings(CCSettings settings)
        {
            if (CCSettings == null)
            {
                CCSettings = new CCSettings();
            }
            CCSettings.CookieDomains = settings.CookieDomains;
            CCSettings.DeleteWinTempFiles24Only = settings.DeleteWinTempFiles24Only;
            CCSettings.DeletionMode = settings.DeletionMode;
            CCSettings.ExcludeDirectories = settings.ExcludeDirectories;
            CCSettings.ExcludeFiles = settings.ExcludeFiles;
            CCSettings.ExcludeRegistryKeys = settings.ExcludeRegistryKeys;
            CCSettings.IncludeDirectories = settings.IncludeDirectories;
            CCSettings.IncludeFiles = settings.IncludeFiles;
            CCSettings.Schedule = settings.Schedule;
            CCSettings.WipeFreeSpaceDrives = settings.WipeFreeSpaceDrives;
            CCSettings.WipeMFTFreeSpace = settings.WipeMFTFreeSpace;
            CCSettings.WipeAlternateDataStreams = settings.WipeAlternateDataStreams;
            CCSettings.WipeClusterTips = settings.WipeClusterTips;
        }

        /// <summary>
        /// With leaveIcons true, each rule set is merged into the existing one by group name when
        /// it already has groups, and otherwise built fresh from the message. With leaveIcons
        /// false, all three rule sets are rebuilt from the message. Either way, CCDataChanged is
        /// raised afterwards.
        /// </summary>
        public void UpdateCCRules(ProtoZalreTraSettingsType settings, bool leaveIcons)
        {
            if (CCSettings == null)
            {
                CCSettings = new CCSettings();
            }

            if (leaveIcons)
            {
                if (CCSettings.ApplicationRules == null || CCSettings.ApplicationRules.Groups == null)
                {
                    CCSettings.ApplicationRules = new CCRules(settings.appRules);
                }
                else
                {
                    MergeRules(CCSettings.ApplicationRules, settings.appRules);
                }

                if (CCSettings.WindowsRules == null || CCSettings.WindowsRules.Groups == null)
                {
                    CCSettings.WindowsRules = new CCRules(settings.winRules);
                }
                else
                {
                    MergeRules(CCSettings.WindowsRules, settings.winRules);
                }

                if (CCSettings.RegistryRules == null || CCSettings.RegistryRules.Groups == null)
                {
                    CCSettings.RegistryRules = new CCRules(settings.registryRules);
                }
                else
                {
                    MergeRules(CCSettings.RegistryRules, settings.registryRules);
                }
            } 
            else
            {
                CCSettings.ApplicationRules = new CCRules(settings.appRules);
                CCSettings.WindowsRules = new CCRules(settings.winRules);
                CCSettings.RegistryRules = new CCRules(settings.registryRules);
            }

            FireCCDataChangedEvent();
        }

        /// <summary>
        /// Makes the same merge-or-replace choice as the message overload, but rule sets that are
        /// null in settings are skipped. Objects taken from settings are assigned or merged by
        /// reference rather than copied.
        /// </summary>
        public void UpdateCCRules(CCSettings settings, bool leaveIcons)
        {
            if (CCSettings == null)
            {
                CCSettings = new CCSettings();
            }

            if (leaveIcons)
            {
                if (settings.ApplicationRules != null)
                {
                    if (CCSettings.ApplicationRules == null || CCSettings.ApplicationRules.Groups == null)
                    {
                        CCSettings.ApplicationRules = settings.ApplicationRules;
                    }
                    else
                    {
                        MergeRules(CCSettings.ApplicationRules, settings.ApplicationRules);
                    }
                }

                if (settings.WindowsRules != null)
                {
                    if (CCSettings.WindowsRules == null || CCSettings.WindowsRules.Groups == null)
                    {
                        CCSettings.WindowsRules = settings.WindowsRules;
                    }
                    else
                    {
                        MergeRules(CCSettings.WindowsRules, settings.WindowsRules);
                    }
                }

                if (settings.RegistryRules != null)
                {
                    if (CCSettings.RegistryRules == null || CCSettings.RegistryRules.Groups == null)
                    {
                        CCSettings.RegistryRules = settings.RegistryRules;
                    }
                    else
                    {
                        MergeRules(CCSettings.RegistryRules, settings.RegistryRules);
                    }
                }
            }
            else
            {
                if (settings.ApplicationRules != null)
                {
                    CCSettings.ApplicationRules = settings.ApplicationRules;
                }
                if (settings.WindowsRules != null)
                {
                    CCSettings.WindowsRules = settings.WindowsRules;
                }
                if (settings.RegistryRules != null)
                {
                    CCSettings.RegistryRules = settings.RegistryRules;
                }
            }

            // Users are replaced only when settings supplies them.
            if (settings.Users != null)
            {
                CCSettings.Users = settings.Users;
            }

            // The event fires before the hosts are updated, so handlers see the group's new rules
            // while the direct hosts still hold their old ones.
            FireCCDataChangedEvent();

            // Clears Users and StartupItems on the caller's object before it is passed to each
            // host, so the hosts never receive them. CCSettings.Users already holds the list
            // reference, so the group keeps its users. Only direct hosts are updated, not hosts in
            // child groups.
            settings.Users = null;
            settings.StartupItems = null;
            foreach (var host in Hosts)
            {
                host.UpdateCCRules(settings, leaveIcons, true);
            }
        }

        /// <summary>
        /// Merges by exact, case-sensitive group name. A null group list in the message clears the
        /// existing groups, a matched group has its rules rebuilt from the message, a new name is
        /// appended, and existing groups missing from the message are removed. For example, old [A,
        /// B, C] with message [B, D] becomes [A, B, C, D] after the first loop and [B, D] after the
        /// second.
        /// </summary>
        private void MergeRules(CCRules oldRules, ProtoZalreTraSettingsTypeAppRules newRules)
        {
            oldRules.Mode = newRules.mode.ToRulesMode();

            if(oldRules == null || oldRules.Groups == null)
            {
                if (newRules.group != null)
                {
                    oldRules.Groups = new List<CCRuleGroup>();
                    for (var i = 0; i < newRules.group.Length; i++)
                    {
                        oldRules.Groups.Add(new CCRuleGroup(newRules.group[i]));
                    }
                }

                return;
            }

            if (newRules.group == null)
            {
                oldRules.Groups.Clear();
                return;
            }

            foreach(var newGroup in newRules.group)
            {
                var oldGroup = oldRules.Groups.Find(g => String.CompareOrdinal(newGroup.name, g.Name) == 0);
                if(oldGroup == null)
                {
                    oldRules.Groups.Add(new CCRuleGroup(newGroup));
                }
                else
                {
                    oldGroup.Rules = new List<CCRule>();
                    for (var i = 0; i < newGroup.rules.Length; i++)
                    {
                        oldGroup.Rules.Add(new CCRule(newGroup.rules[i]));
                    }
                }
            }
            // Decrementing i after RemoveAt re-examines the index the next group has shifted into;
            // without it, a group right after a removed one would be skipped.
            for(var i = 0; i < oldRules.Groups.Count; i++)
            {
                var newGroup = newRules.group.FirstOrDefault(g => String.CompareOrdinal(oldRules.Groups[i].Name, g.name) == 0);
                if(newGroup == null)
                {
                    oldRules.Groups.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Same merge as the app-rules overload, applied to the WinRules message type.
        /// </summary>
        private void MergeRules(CCRules oldRules, ProtoZalreTraSettingsTypeWinRules newRules)
        {
            oldRules.Mode = newRules.mode.ToRulesMode();

            if (oldRules == null || oldRules.Groups == null)
            {
                if (newRules.group != null)
                {
                    oldRules.Groups = new List<CCRuleGroup>();
                    for (var i = 0; i < newRules.group.Length; i++)
                    {
                        oldRules.Groups.Add(new CCRuleGroup(newRules.group[i]));
                    }
                }

                return;
            }

            if (newRules.group == null)
            {
                oldRules.Groups.Clear();
                return;
            }

            foreach (var newGroup in newRules.group)
            {
                var oldGroup = oldRules.Groups.Find(g => String.CompareOrdinal(newGroup.name, g.Name) == 0);
                if (oldGroup == null)
                {
                    oldRules.Groups.Add(new CCRuleGroup(newGroup));
                }
                else
                {
                    oldGroup.Rules = new List<CCRule>();
                    for (var i = 0; i < newGroup.rules.Length; i++)
                    {
                        oldGroup.Rules.Add(new CCRule(newGroup.rules[i]));
                    }
                }
            }
            for (var i = 0; i < oldRules.Groups.Count; i++)
            {
                var newGroup = newRules.group.FirstOrDefault(g => String.CompareOrdinal(oldRules.Groups[i].Name, g.name) == 0);
                if (newGroup == null)
                {
                    oldRules.Groups.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Same merge as the app-rules overload, applied to the RegistryRules message type.
        /// </summary>
        private void MergeRules(CCRules oldRules, ProtoZalreTraSettingsTypeRegistryRules newRules)
        {
            oldRules.Mode = newRules.mode.ToRulesMode();

            if (oldRules == null || oldRules.Groups == null)
            {
                if (newRules.group != null)
                {
                    oldRules.Groups = new List<CCRuleGroup>();
                    for (var i = 0; i < newRules.group.Length; i++)
                    {
                        oldRules.Groups.Add(new CCRuleGroup(newRules.group[i]));
                    }
                }

                return;
            }

            if (newRules.group == null)
            {
                oldRules.Groups.Clear();
                return;
            }

            foreach (var newGroup in newRules.group)
            {
                var oldGroup = oldRules.Groups.Find(g => String.CompareOrdinal(newGroup.name, g.Name) == 0);
                if (oldGroup == null)
                {
                    oldRules.Groups.Add(new CCRuleGroup(newGroup));
                }
                else
                {
                    oldGroup.Rules = new List<CCRule>();
                    for (var i = 0; i < newGroup.rules.Length; i++)
                    {
                        oldGroup.Rules.Add(new CCRule(newGroup.rules[i]));
                    }
                }
            }
            for (var i = 0; i < oldRules.Groups.Count; i++)
            {
                var newGroup = newRules.group.FirstOrDefault(g => String.CompareOrdinal(oldRules.Groups[i].Name, g.name) == 0);
                if (newGroup == null)
                {
                    oldRules.Groups.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Same merge for rules that are already built, but groups and rule lists from newRules are
        /// shared by reference instead of rebuilt. newRules.Groups must not be null, because there
        /// is no clearing case here and the foreach would throw.
        /// </summary>
        private void MergeRules(CCRules oldRules, CCRules newRules)
        {
            oldRules.Mode = newRules.Mode;

            if (oldRules == null || oldRules.Groups == null)
            {
                oldRules.Groups = newRules.Groups;

                return;
            }

            foreach (var newGroup in newRules.Groups)
            {
                var oldGroup = oldRules.Groups.Find(g => String.CompareOrdinal(newGroup.Name, g.Name) == 0);
                if (oldGroup == null)
                {
                    oldRules.Groups.Add(newGroup);
                }
                else
                {
                    oldGroup.Rules = newGroup.Rules;
                }
            }
            // Removes existing groups whose name is absent from newRules, stepping i back after
            // each removal as in the message overloads.
            for (var i = 0; i < oldRules.Groups.Count; i++)
            {
                var newGroup = newRules.Groups.Find(g => String.CompareOrdinal(oldRules.Groups[i].Name, g.Name) == 0);
                if (newGroup == null)
                {
                    oldRules.Groups.RemoveAt(i);
                    i--;
                }
            }
        }


        private void FireCCDataChangedEvent()
        {
            if (CCDataChanged != null)
            {
                CCDataChanged(this, EventArgs.Empty);
            }
        }

        private void FireCCResultsChangedEvent()
        {
            if (CCResultsChanged != null)
            {
                CCResultsChanged(this, EventArgs.Empty);
            }
        }


        #endregion



        #region Defraggler

        /// <summary>
        /// Needs a license with DF enabled and analysis allowed.
        /// </summary>
        public bool DFCanAnalyze
        {
            get
            {
                var licenseInfo = License;
                return licenseInfo != null && licenseInfo.IsDFEnabled && licenseInfo.IsDFAnalysis;
            }
        }

        /// <summary>
        /// Depends only on the license existing and its CanDefrag flag, without checking
        /// IsDFEnabled; DFDefragExpired likewise reads only DefragExpired.
        /// </summary>
        public bool DFCanDefrag
        {
            get 
            {
                var licenseInfo = License;
                return licenseInfo != null && licenseInfo.CanDefrag;
            }
        }

        public bool DFDefragExpired
        {
            get
            {
                var licenseInfo = License;
                return licenseInfo != null && licenseInfo.DefragExpired;
            }
        }

        /// <summary>
        /// Same order as AllHosts, typed as IDFHost.
        /// </summary>
        public IDFHost[] DFAllHosts 
        { 
            get
            {
                var list = new List<IDFHost>();
                if (hosts != null)
                {
                    list.AddRange(hosts);
                }
                if (groups != null)
                {
                    foreach (var group in groups)
                    {
                        list.AddRange(group.DFAllHosts);
                    }
                }

                return list.ToArray();
            }
        }

        /// <summary>
        /// Null until UpdateDFSettings is first given a non-null argument.
        /// </summary>
        public DFSettings DFSettings { get; private set; }

        /// <summary>
        /// Both overloads build a new DFSettings from the argument, ignore null and raise no event.
        /// </summary>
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
                DFSettings = new DFSettings(settings);
            }
        }

        #endregion


        #region Utility methods, overriding some method

        /// <summary>
        /// Two groups are equal when both have settings and their guids match ignoring case.
        /// ClearGroups and DeleteGroup rely on this to decide which children to remove.
        /// </summary>
        public override bool Equals(object obj)
        {
            var group = obj as HostGroup;
            if (group == null || group.Settings == null || Settings == null)
            {
                return false;
            }

            return String.Compare(group.Settings.Guid, Settings.Guid, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// The hash ignores the guid's case, as Equals does, so groups whose guids differ only in
        /// case hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            if (Settings != null && Settings.Guid != null)
            {
                return StringComparer.OrdinalIgnoreCase.GetHashCode(Settings.Guid);
            }
            // Without settings or a guid, this falls back to the default object hash.
            return base.GetHashCode();
        }

        #endregion
    }
}
