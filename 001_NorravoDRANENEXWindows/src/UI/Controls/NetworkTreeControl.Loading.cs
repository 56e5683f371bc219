/*
 * Builds and tears down the nodes of the tvMain tree for the model's services, their networks,
 * host groups, hosts and reporting trees, and prepares the host context menu. Each Load method
 * appends a node with AppendNode, fills it with UpdateNode, recurses into name-sorted children and
 * then subscribes this control's handlers to that entity's change events. Each matching Unload
 * method removes the handlers its Load counterpart adds directly, so load and unload calls must
 * stay paired. The node-level unloaders work bottom up: children first, then the entity held in
 * the node's Tag, then (for group, host and report nodes) the node itself. SetHostMenuItems
 * rebuilds the move-to-group submenu and the enabled state of host commands for one host and
 * group.
 */
namespace Norravo.DRANENEX.Windows.UI.Controls
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Menu;
    using DevExpress.XtraTreeList.Nodes;
    using Norravo.DRANENEX.Shared;
    using Norravo.DRANENEX.Shared.Interfaces;
    using Norravo.DRANENEX.Shared.Entities;
    using Norravo.DRANENEX.Windows.Helpers;
    using DevExpress.XtraCharts;

    // ReSharper disable RedundantBaseQualifier
    #endregion

    /// <summary>
    /// Provides the common network user control.
    /// </summary>
    public partial class NetworkTreeControl : XtraUserControl
    {
        #region Methods
        // ----------------------------------------------------------
        #region Host menu

        /// <summary>
        /// Sets the visibility of context menu's bar items.
        /// </summary>
        private void SetHostMenuItems(IGeneralHost host, IGeneralGroup group)
        {
            // The menu is left as it was when the host, its group or the group's settings are
            // missing; nothing below runs, so items keep their state from the previous call.
            if ((host == null) ||
                (group == null) ||
                (group.Settings == null))
            {
                return;
            }


            // The move-to-group submenu is offered only for hosts under an ordinary group;
            // folders, smart groups and networks without groups get a cleared, disabled submenu
            // instead.
            if ((group.Settings.Type != GroupType.Folder) &&
                (group.Settings.Type != GroupType.SmartGroup) &&
                (group.Network.Groups.Length > 0))
            {
                // Links are cleared on every call because the submenu is rebuilt each time;
                // without this, items from earlier calls would pile up.
                miMoveHostToGroup.ItemLinks.Clear();
                List<KeyValuePair<string, IGeneralGroup>> paths = new List<KeyValuePair<string, IGeneralGroup>>();
                // localPaths holds one root's results and is cleared before each root, while paths
                // accumulates the results of every root.
                List<KeyValuePair<string, IGeneralGroup>> localPaths = new List<KeyValuePair<string, IGeneralGroup>>();
                // Only groups whose type is Root start a walk; CalcGroupsPaths then descends
                // through all their children.
                foreach (IGeneralGroup rootGroup in host.Group.Network.Groups)
                {
                    if ((rootGroup != null) &&
                        (rootGroup.Settings != null))
                    {
                        if (rootGroup.Settings.Type == GroupType.Root)
                        {
                            localPaths.Clear();
                            // The current group is passed as the origin so it is left out of the
                            // list, though its subgroups are still visited and listed.
                            CalcGroupsPaths(group, string.Empty, rootGroup, ref localPaths);
                            paths.AddRange(localPaths);
                        }
                    }
                }
                if (paths.Count > 0)
                {
                    // The host's own group is filtered out too, and items are sorted by full path
                    // text, so they read like a directory listing, e.g. "Office", "Office\Lab",
                    // "Store".
                    foreach (KeyValuePair<string, IGeneralGroup> pathPair in
                        from p in paths
                        where !p.Value.Equals(host.Group)
                        orderby p.Key
                        select p)
                    {
                        BarButtonItem moveItem = new BarButtonItem();
                        moveItem.Caption = pathPair.Key;
                        // The target group travels in Tag; miHostMoveToGroup_ItemClick receives
                        // this item and can read the destination from it.
                        moveItem.Tag = pathPair.Value;
                        moveItem.ItemClick += new ItemClickEventHandler(this.miHostMoveToGroup_ItemClick);
                        this.miMoveHostToGroup.ItemLinks.Add(moveItem);
                    }
                    miMoveHostToGroup.Enabled = true;
                }
                else
                {
                    // No root produced any path, so the submenu is disabled.
                    miMoveHostToGroup.Enabled = false;
                }
            }
            else
            {
                // Clearing here as well keeps targets built for a previous host out of the
                // submenu.
                miMoveHostToGroup.ItemLinks.Clear();
                miMoveHostToGroup.Enabled = false;
            }

            // Client presence is read once and gates the audit, CC and DF commands below; because
            // && short-circuits, the per-action CanRunOperation checks run only when a client is
            // installed.
            bool hasCC = host.HasClientInstalled();
            bool canUpgrade = host.IsClientUpgradeAvailable();
            bool isCCEnabled = host.IsCCEnabled;
            bool isDFEnabled = host.IsDFEnabled;

            this.miHostPerformAudit.Enabled = hasCC && host.CanRunOperation(RequestAction.PerformAudit);
            
            // Settings items need only an installed client, not an allowed operation.
            this.miHostCCSettings.Enabled = hasCC;
            this.miHostCCAnalyze.Enabled = hasCC && host.CanRunOperation(RequestAction.RunCCAnalize);
            this.miHostCCClean.Enabled = hasCC && host.CanRunOperation(RequestAction.RunCCClean);
            this.miHostCCRegistryClean.Enabled = hasCC && host.CanRunOperation(RequestAction.RunCCRegistryClean);

            this.miHostDFAnalyzeSystemDrive.Enabled = hasCC && host.CanRunOperation(RequestAction.RunDFAnalizeSystemDrive);
            this.miHostDFDefragSystemDrive.Enabled = hasCC && host.CanRunOperation(RequestAction.RunDFDefragSystemDrive);
            this.miHostDFSettings.Enabled = hasCC;
            
            // Install and uninstall depend on the host's own checks rather than on hasCC.
            this.miHostInstallClient.Enabled = host.CanInstallClient();
            this.miHostUninstallClient.Enabled = host.CanUninstallClient();

            // Install and upgrade share one slot: when an upgrade is available the install item is
            // hidden and the upgrade item shown, otherwise the reverse.
            this.miHostInstallClient.Visibility = canUpgrade ? BarItemVisibility.Never : BarItemVisibility.Always;
            this.miHostUpgradeClient.Visibility = canUpgrade ? BarItemVisibility.Always : BarItemVisibility.Never;

            this.miHostRefresh.Enabled = host.CanRunOperation(RequestAction.RefreshHostData);
            // Remote desktop is enabled only for these four host states; every other state
            // disables it.
            this.miHostRemoteDesktop.Enabled = (host.State == HostState.TargetComputerOnline) || (host.State == HostState.TargetServiceIsNotMatchSavedData) || (host.State == HostState.TargetServiceIsNotMatchCacheFile) || (host.State == HostState.TargetServiceIsAlreadyInstalledOutsideTheDRANENEX);

            // These parent menus are computed last because they read the Enabled values assigned
            // above; a menu is enabled only when its feature flag is on and at least one of its
            // items is usable. Moving these lines earlier would make them use the previous host's
            // item states.
            this.miHostCCMenu.Enabled = isCCEnabled && (miHostCCAnalyze.Enabled || miHostCCClean.Enabled || miHostCCRegistryClean.Enabled || miHostCCSettings.Enabled);
            this.miHostDFMenu.Enabled = isDFEnabled && (miHostDFAnalyzeSystemDrive.Enabled || miHostDFDefragSystemDrive.Enabled || miHostDFSettings.Enabled);
        }

        /// <summary>
        /// Calculates the groups paths.
        /// </summary>
        /// <param name="originGroup">The origin group.</param>
        /// <param name="parentPath">The parent path.</param>
        /// <param name="group">The group.</param>
        /// <param name="paths">The paths.</param>
        private void CalcGroupsPaths(IGeneralGroup originGroup, string parentPath, IGeneralGroup group, ref List<KeyValuePair<string, IGeneralGroup>> paths)
        {
            // Walks depth first from a root, adding one entry per visited group except the origin;
            // a null origin or group ends that branch without adding anything.
            if ((originGroup != null) && (group != null))
            {
                if (group.Settings != null)
                {
                    if (!originGroup.Equals(group))
                    {
                        // The key is the full path text: the parent prefix plus this group's name,
                        // e.g. prefix "Network\Office\" and name "Lab" give "Network\Office\Lab".
                        paths.Add(new KeyValuePair<string, IGeneralGroup>(parentPath + group.Settings.Name, group));
                    }

                    // The prefix handed to children ends in a backslash, so a root named "Network"
                    // gives its children the prefix "Network\".
                    parentPath = string.Format("{0}{1}\\", parentPath, group.Settings.Name);
                }
                else
                {
                    // A group without settings adds no entry and contributes only a separator, so
                    // a child "Lab" below it under prefix "Network\" gets the key "Network\\Lab".
                    parentPath += @"\";
                }

                // Children are walked even when this group is the origin, so the origin's
                // subgroups remain move targets.
                foreach (IGeneralGroup childGroup in group.Groups)
                {
                    CalcGroupsPaths(originGroup, parentPath, childGroup, ref paths);
                }
            }
        }

        #endregion
        // ----------------------------------------------------------
        /// <summary>
        /// Loads existing Agents model structure.
        /// </summary>
        /// <param name="model">An Agents model instance.</param>
        private void LoadModel(Model model)
        {
            // A null model leaves the tree untouched.
            if (model == null)
            {
                return;
            }

            // The administrator node becomes the model's node: its Tag holds the model and every
            // service node is appended beneath it.
            TreeListNode adminNode = FindAdministratorNode();
            adminNode.Tag = model;
            // Model-level subscriptions route services added or removed later to
            // Model_AcServiceAdded and Model_AcServiceDeleted.
            model.AcServiceAdded += new EventHandler<AcServiceEventArgs>(this.Model_AcServiceAdded);
            model.AcServiceDeleted += new EventHandler<AcServiceEventArgs>(this.Model_AcServiceDeleted);
            // The loop reads the control's model field rather than the parameter, so the field
            // must already hold the services to show. Each service gets its own node and service
            // events only (fullLoad false); its network and reports are not loaded here.
            foreach (IGeneralACService acService in this.model.ACServices)
            {
                this.LoadAcService(acService, adminNode, false, true);
            }
            adminNode.Expanded = true;
        }

        /// <summary>
        /// Loads the AC service.
        /// </summary>
        /// <param name="acService">The AC service.</param>
        /// <param name="parentNode">The parent node.</param>
        /// <param name="fullLoad">if set to <c>true</c> [full load].</param>
        /// <param name="createSubNode">if set to <c>true</c> [create sub node].</param>
        private void LoadAcService(IGeneralACService acService, TreeListNode parentNode, bool fullLoad, bool createSubNode)
        {
            // Nothing is created or subscribed when either argument is null.
            if ((acService == null) || (parentNode == null))
            {
                return;
            }

            TreeListNode subNode;
            // With createSubNode the service gets a new child node plus its service-level
            // subscriptions; only UnloadAcService with fullUnload true removes them, so the two
            // flags pair up.
            if (createSubNode)
            {
                subNode = tvMain.AppendNode(null, parentNode);
                UpdateNode(subNode, acService);
                // OperationStarted
                acService.OperationStarted += new EventHandler<AdministratorOperationEventArgs>(this.acService_OperationStarted);
                acService.OperationFinished += new EventHandler<AdministratorOperationEventArgs>(this.acService_OperationFinished);
                
                // NameChanged
                acService.NameChanged += new EventHandler(this.AcService_NameChanged);
                
                // LoginStateChanged
                acService.LoginStateChanged += new EventHandler(this.AcService_LoginStateChanged);

                // LicenseChanged
                acService.LicenseChanged += new EventHandler(this.AcService_LicenseChanged);
                
                // CheckLicenseChanged
                acService.CheckLicenseChanged += new EventHandler(this.AcService_CheckLicenseChanged);

                // DRANENEX1ImportAvailabilityChanged
                acService.DRANENEX1ImportAvailabilityChanged += new EventHandler(this.acService_DRANENEX1ImportAvailabilityChanged);

                // ConnectionStateChanged
                acService.ACCommunicator.ConnectionStateChanged += new EventHandler(this.AcService_ConnectionStateChanged);
            }
            else
            {
                // Without createSubNode the given node is reused, letting a full load fill an
                // existing service node without adding a second node or doubling its service-level
                // subscriptions.
                subNode = parentNode;
            }

            // A full load writes the network onto the service node and puts its groups directly
            // under it, then appends one reporting node after them.
            if (fullLoad)
            {
                LoadNetwork(acService.Network, subNode);
                
                LoadReporting(acService.Reporting, subNode);

                // NetworkChanged is subscribed only on a full load, yet UnloadAcService removes it
                // on every call.
                subNode.Expanded = true;
                // NetworkChanged
                acService.NetworkChanged += new EventHandler(this.AcService_NetworkChanged);
            }
        }
        /// <summary>
        /// Uns the load AC service.
        /// </summary>
        /// <param name="acService">The AC service.</param>
        /// <param name="fullUnload">if set to <c>true</c> [full unload].</param>
        private void UnloadAcService(IGeneralACService acService, bool fullUnload)
        {
            // A null service is ignored.
            if (acService == null)
            {
                return;
            }

            // NetworkChanged
            UnloadNetwork(acService.Network);
            // The network's handlers and NetworkChanged are removed on every unload, undoing what
            // a full LoadAcService added. Removal with a new delegate instance works because
            // delegates compare equal by target and method.
            acService.NetworkChanged -= new EventHandler(this.AcService_NetworkChanged);
            // Only a full unload drops the handlers added when the service node was created; a
            // partial unload keeps them, so the node still reacts to name, login, license, import,
            // operation and connection changes.
            if (fullUnload)
            {
                // ConnectionStateChanged
                acService.ACCommunicator.ConnectionStateChanged -= new EventHandler(this.AcService_ConnectionStateChanged);

                // NameChanged
                acService.NameChanged -= new EventHandler(this.AcService_NameChanged);
                
                // LoginStateChanged
                acService.LoginStateChanged -= new EventHandler(this.AcService_LoginStateChanged);

                // LicenseChanged
                acService.LicenseChanged -= new EventHandler(this.AcService_LicenseChanged);

                // CheckLicenseChanged
                acService.CheckLicenseChanged -= new EventHandler(this.AcService_CheckLicenseChanged);

                // DRANENEX1ImportAvailabilityChanged
                acService.DRANENEX1ImportAvailabilityChanged -= new EventHandler(this.acService_DRANENEX1ImportAvailabilityChanged);

                // OperationStarted
                acService.OperationStarted -= new EventHandler<AdministratorOperationEventArgs>(this.acService_OperationStarted);
                acService.OperationFinished -= new EventHandler<AdministratorOperationEventArgs>(this.acService_OperationFinished);
            }
        }

        /// <summary>
        /// Loads the network.
        /// </summary>
        /// <param name="network">The network.</param>
        /// <param name="parentNode">The parent node.</param>
        private void LoadNetwork(IGeneralNetwork network, TreeListNode parentNode)
        {
            // A missing network, group list or parent node leaves the tree unchanged.
            if ((network == null) || (network.Groups == null) || (parentNode == null))
            {
                return;
            }

            try
            {
                // Redraw and unbound loading are suspended while nodes are appended, and the
                // finally block resumes both even if loading throws, so the tree is not left
                // suspended.
                tvMain.BeginUpdate();
                tvMain.BeginUnboundLoad();

                // The network's data is written onto the parent (service) node itself; no separate
                // network node is created.
                UpdateNode(parentNode, network);
                if (network != null)
                {
                    // Top-level groups are ordered by name; null groups or groups without settings
                    // sort as the empty string, which puts them first, and LoadGroup then skips
                    // them.
                    foreach (IGeneralGroup group in
                        from g in network.Groups
                        orderby (g != null) && (g.Settings != null) ? g.Settings.Name : string.Empty
                        select g)
                    {
                        // Top-level groups pass noPositionUpdate false, while all their nested
                        // groups and hosts get true.
                        LoadGroup(group, parentNode, false);
                    }

                    parentNode.Expanded = true;

                    // GroupAdded/GroupDeleted.
                    network.GroupAdded += new EventHandler<NetworkEventArgs>(this.Network_GroupAdded);
                    // Network-level handlers are attached only after the groups are in the tree;
                    // UnloadNetwork removes these same four.
                    network.GroupDeleted += new EventHandler<NetworkEventArgs>(this.Network_GroupDeleted);

                    // OperationStarted/OperationFinished.
                    network.OperationStarted += new EventHandler<NetworkOperationEventArgs>(this.Network_OperationStarted);
                    network.OperationFinished += new EventHandler<NetworkOperationEventArgs>(this.Network_OperationFinished);
                }
            }
            finally
            {
                tvMain.EndUnboundLoad();
                tvMain.EndUpdate();
            }
        }

        /// <summary>
        /// Unloads the network.
        /// </summary>
        /// <param name="network">The network.</param>
        private void UnloadNetwork(IGeneralNetwork network)
        {
            if (network == null)
            {
                return;
            }

            // GroupAdded/GroupDeleted.
            network.GroupAdded -= new EventHandler<NetworkEventArgs>(this.Network_GroupAdded);
            network.GroupDeleted -= new EventHandler<NetworkEventArgs>(this.Network_GroupDeleted);

            // OperationStarted/OperationFinished.
            network.OperationStarted -= new EventHandler<NetworkOperationEventArgs>(this.Network_OperationStarted);
            network.OperationFinished -= new EventHandler<NetworkOperationEventArgs>(this.Network_OperationFinished);
        }

        /// <summary>
        /// Loads the group.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <param name="parentNode">The parent node.</param>
        /// <param name="noPositionUpdate">if set to <c>true</c> [no position update].</param>
        private TreeListNode LoadGroup(IGeneralGroup group, TreeListNode parentNode, bool noPositionUpdate)
        {
            // Returns null and creates no node when the group or its settings are missing.
            if ((group == null) || (group.Settings == null))
            {
                return null;
            }

            // The group's node is appended and filled before its children so they can be attached
            // under it.
            TreeListNode subNode = tvMain.AppendNode(null, parentNode);
            this.UpdateNode(subNode, group, noPositionUpdate);

            // The foreach casts every child to HostGroup, so children must be HostGroup instances
            // or null (null is skipped by LoadGroup); any other IGeneralGroup implementation
            // throws InvalidCastException.
            foreach (HostGroup childGroup in
                from g in @group.Groups
                orderby (g != null) && (g.Settings != null) ? g.Settings.Name : string.Empty
                select g)
            {
                // Recursion builds the whole subtree, and nested groups pass noPositionUpdate
                // true.
                LoadGroup(childGroup, subNode, true);
            }

            // Hosts follow all subgroups under the same node, also sorted by name, and must
            // likewise be Host instances for the cast to succeed.
            foreach (Host childHost in
                from h in @group.Hosts
                orderby (h != null) && (h.Settings != null) ? h.Settings.Name : string.Empty
                select h)
            {
                LoadHost(childHost, subNode, true);
            }
            // GroupChanged
            group.DataChanged += new EventHandler(this.Group_DataChanged);

            // HostAdded/HostDeleted
            group.HostAdded += new EventHandler<HostGroupEventArgs>(this.Group_HostAdded);
            // Handlers are attached only once the subtree is built; UnloadGroup removes these same
            // five.
            group.HostDeleted += new EventHandler<HostGroupEventArgs>(this.Group_HostDeleted);

            // GroupAdded/GroupDeleted.
            group.GroupAdded += new EventHandler<NetworkEventArgs>(this.Group_GroupAdded);
            group.GroupDeleted += new EventHandler<NetworkEventArgs>(this.Group_GroupDeleted);

            return subNode;
        }

        /// <summary>
        /// Unloads the group.
        /// </summary>
        /// <param name="group">The group.</param>
        private void UnloadGroup(IGeneralGroup group)
        {
            if (group == null)
            {
                return;
            }

            // GroupChanged
            group.DataChanged -= new EventHandler(this.Group_DataChanged);

            // HostAdded/HostDeleted
            group.HostAdded -= new EventHandler<HostGroupEventArgs>(this.Group_HostAdded);
            group.HostDeleted -= new EventHandler<HostGroupEventArgs>(this.Group_HostDeleted);

            // GroupAdded/GroupDeleted.
            group.GroupAdded -= new EventHandler<NetworkEventArgs>(this.Group_GroupAdded);
            group.GroupDeleted -= new EventHandler<NetworkEventArgs>(this.Group_GroupDeleted);
        }

        /// <summary>
        /// Loads the host.
        /// </summary>
        /// <param name="host">The host.</param>
        /// <param name="parentNode">The parent node.</param>
        /// <param name="noPositionUpdate">if set to <c>true</c> [no position update].</param>
        private void LoadHost(IGeneralHost host, TreeListNode parentNode, bool noPositionUpdate)
        {
            if ((host == null) || (host.Settings == null))
            {
                return;
            }

            // Hosts are leaf nodes: one node each and no children.
            TreeListNode subNode = tvMain.AppendNode(null, parentNode);
            this.UpdateNode(subNode, host, noPositionUpdate);

            // StateChanged | IsInstalledChanged
            host.StateChanged += new EventHandler(this.Host_DataChanged);
            // StateChanged and DataChanged are both handled by Host_DataChanged, and UnloadHost
            // removes both.
            host.DataChanged += new EventHandler(this.Host_DataChanged);
        }

        /// <summary>
        /// Unloads the host.
        /// </summary>
        /// <param name="host">The host.</param>
        private void UnloadHost(IGeneralHost host)
        {
            if (host == null)
            {
                return;
            }

            // StateChanged | IsInstalledChanged
            host.StateChanged -= new EventHandler(this.Host_DataChanged);
            host.DataChanged -= new EventHandler(this.Host_DataChanged);
        }

        /// <summary>
        /// Loads the reporting.
        /// </summary>
        /// <param name="reporting">The reporting.</param>
        /// <param name="parentNode">The parent node.</param>
        private void LoadReporting(Reporting reporting, TreeListNode parentNode)
        {
            // Nothing is added when the reports tree is missing, so that service shows no
            // reporting node.
            if ((reporting == null) || (reporting.ReportsTree == null) || (parentNode == null))
            {
                return;
            }

            try
            {
                tvMain.BeginUpdate();
                tvMain.BeginUnboundLoad();

                // One reporting node is appended under the service node; LoadReports writes the
                // reports tree onto this same node and puts its report groups beneath it.
                TreeListNode subNode = tvMain.AppendNode(null, parentNode);
                UpdateNode(subNode, reporting);
                LoadReports(reporting.ReportsTree, subNode);

                // ReportsChanged
                reporting.ReportsChanged += new EventHandler(this.Reporting_ReportsChanged);
            }
            finally
            {
                tvMain.EndUnboundLoad();
                tvMain.EndUpdate();
            }

        }
        /// <summary>
        /// Unloads the reporting.
        /// </summary>
        /// <param name="reporting">The reporting.</param>
        private void UnloadReporting(Reporting reporting)
        {
            if (reporting == null)
            {
                return;
            }

            // Reports-tree handlers are removed before the reporting handler, the reverse of
            // LoadReporting's order.
            UnloadReports(reporting.ReportsTree);
            // ReportsChanged
            reporting.ReportsChanged -= new EventHandler(this.Reporting_ReportsChanged);
        }

        /// <summary>
        /// Loads the reports.
        /// </summary>
        /// <param name="reportsTree">The reports tree.</param>
        /// <param name="parentNode">The parent node.</param>
        private void LoadReports(ReportsTree reportsTree, TreeListNode parentNode)
        {
            if ((reportsTree == null) || (parentNode == null))
            {
                return;
            }

            try
            {
                // When called from LoadReporting, this Begin/End pair runs nested inside that
                // method's own pair.
                tvMain.BeginUpdate();
                tvMain.BeginUnboundLoad();

                UpdateNode(parentNode, reportsTree);

                // The query is deferred and runs when the foreach enumerates it, ordering groups
                // by name with unnamed ones sorting as the empty string.
                IEnumerable<RPReportGroup> groups = from g in reportsTree.Groups
                                                    orderby (g != null) && (g.Settings != null) ? g.Settings.Name : string.Empty
                                                    select g;
                foreach (RPReportGroup group in groups)
                {
                    LoadReportGroup(group, parentNode);
                }

                parentNode.Expanded = true;
                // GroupAdded/GroupDeleted.
                reportsTree.GroupAdded += new EventHandler<ReportingEventArgs>(this.Reports_GroupAdded);
                // UnloadReports removes these two handlers.
                reportsTree.GroupDeleted += new EventHandler<ReportingEventArgs>(this.Reports_GroupDeleted);
            }
            finally
            {
                tvMain.EndUnboundLoad();
                tvMain.EndUpdate();
            }
        }

        /// <summary>
        /// Unloads the reports.
        /// </summary>
        /// <param name="reportsTree">The reports tree.</param>
        private void UnloadReports(ReportsTree reportsTree)
        {
            if (reportsTree == null)
            {
                return;
            }

            // GroupAdded/GroupDeleted.
            reportsTree.GroupAdded -= new EventHandler<ReportingEventArgs>(this.Reports_GroupAdded);
            reportsTree.GroupDeleted -= new EventHandler<ReportingEventArgs>(this.Reports_GroupDeleted);
        }

        /// <summary>
        /// Loads the report group.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <param name="parentNode">The parent node.</param>
        private TreeListNode LoadReportGroup(RPReportGroup group, TreeListNode parentNode)
        {
            if ((group == null) || (group.Settings == null))
            {
                return null;
            }

            TreeListNode subNode = tvMain.AppendNode(null, parentNode);
            UpdateNode(subNode, group);

            // Child report groups and reports are ordered by the text RPHelper returns for each,
            // called with "Group" or "Report" respectively.
            IEnumerable<RPReportGroup> childGroups = from g in @group.Groups
                                                     orderby RPHelper.FindReportGroupName(g, "Group")
                                                     select g;
            foreach (RPReportGroup childGroup in childGroups)
            {
                LoadReportGroup(childGroup, subNode);
            }

            IEnumerable<RPPredefinedReport> childReports = from r in @group.Reports
                                                           orderby RPHelper.FindReportName(r, "Report")
                                                           select r;
            foreach (RPPredefinedReport childReport in childReports)
            {
                // Reports are appended after all child groups under the same node.
                LoadPredefinedReport(childReport, subNode);
            }

            // GroupChanged
            group.DataChanged += new EventHandler(this.ReportGroup_DataChanged);

            // ReportAdded/ReportDeleted
            group.ReportAdded += new EventHandler<ReportingEventArgs>(this.ReportGroup_ReportAdded);
            group.ReportDeleted += new EventHandler<ReportingEventArgs>(this.ReportGroup_ReportDeleted);

            // GroupAdded/GroupDeleted
            group.GroupAdded += new EventHandler<ReportingEventArgs>(this.ReportGroup_GroupAdded);
            // Handlers attach once the subtree exists; UnloadReportGroup removes these same five.
            group.GroupDeleted += new EventHandler<ReportingEventArgs>(this.ReportGroup_GroupDeleted);

            return subNode;
        }

        /// <summary>
        /// Unloads the report group.
        /// </summary>
        /// <param name="group">The group.</param>
        private void UnloadReportGroup(RPReportGroup group)
        {
            if (group == null)
            {
                return;
            }

            // GroupChanged
            group.DataChanged -= new EventHandler(this.ReportGroup_DataChanged);

            // ReportAdded/ReportDeleted
            group.ReportAdded -= new EventHandler<ReportingEventArgs>(this.ReportGroup_ReportAdded);
            group.ReportDeleted -= new EventHandler<ReportingEventArgs>(this.ReportGroup_ReportDeleted);

            // GroupAdded/GroupDeleted
            group.GroupAdded -= new EventHandler<ReportingEventArgs>(this.ReportGroup_GroupAdded);
            group.GroupDeleted -= new EventHandler<ReportingEventArgs>(this.ReportGroup_GroupDeleted);
        }

        /// <summary>
        /// Loads the predefined report.
        /// </summary>
        /// <param name="report">The report.</param>
        /// <param name="parentNode">The parent node.</param>
        private void LoadPredefinedReport(RPPredefinedReport report, TreeListNode parentNode)
        {
            // A null report adds nothing.
            if (report == null)
            {
                return;
            }

            TreeListNode subNode = tvMain.AppendNode(null, parentNode);
            UpdateNode(subNode, report);

            // A predefined report lists host groups; each goes through the full LoadGroup, so its
            // subgroups and hosts appear under the report node and receive the same group and host
            // subscriptions as in the network tree.
            IEnumerable<HostGroup> groups = from g in report.Groups
                                            orderby (g != null) && (g.Settings != null) ? g.Settings.Name : string.Empty
                                            select g;
            foreach (HostGroup group in groups)
            {
                LoadGroup(group, subNode, false);
            }

            // ReportChanged
            report.DataChanged += new EventHandler(this.Report_DataChanged);

            // GroupAdded/GroupDeleted
            report.GroupAdded += new EventHandler<NetworkEventArgs>(this.Report_GroupAdded);
            // UnloadPredefinedReport removes these same three handlers.
            report.GroupDeleted += new EventHandler<NetworkEventArgs>(this.Report_GroupDeleted);
        }

        /// <summary>
        /// Unloads the predefined report.
        /// </summary>
        /// <param name="report">The report.</param>
        private void UnloadPredefinedReport(RPPredefinedReport report)
        {
            if (report == null)
            {
                return;
            }

            // ReportChanged
            report.DataChanged -= new EventHandler(this.Report_DataChanged);

            // GroupAdded/GroupDeleted
            report.GroupAdded -= new EventHandler<NetworkEventArgs>(this.Report_GroupAdded);
            report.GroupDeleted -= new EventHandler<NetworkEventArgs>(this.Report_GroupDeleted);
        }

        /// <summary>
        /// Unloads the AC service node.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="fullUnload">if set to <c>true</c> [full unload].</param>
        private void UnloadAcServiceNode(TreeListNode node, bool fullUnload)
        {
            if (node == null)
            {
                return;
            }

            try
            {
                tvMain.BeginUpdate();
                tvMain.BeginUnboundLoad();

                // Children are unloaded from index 0 until none remain; the loop ends only because
                // UnloadNode is expected to remove each child from node.Nodes.
                while (node.Nodes.Count > 0)
                {
                    UnloadNode(node.Nodes[0]);
                }

                // A service node carries a KeyValuePair of service and network in Tag; any other
                // Tag skips the service unsubscribe.
                if (node.Tag is KeyValuePair<IGeneralACService, IGeneralNetwork>)
                {
                    UnloadAcService(((KeyValuePair<IGeneralACService, IGeneralNetwork>)node.Tag).Key, fullUnload);
                }

                // The node itself is removed only on a full unload; a partial unload leaves the
                // empty service node in place, still subscribed to its service-level events.
                if (fullUnload && (node.ParentNode != null))
                {
                    node.ParentNode.Nodes.Remove(node);
                }
            }
            finally
            {
                tvMain.EndUnboundLoad();
                tvMain.EndUpdate();
            }
        }
        /// <summary>
        /// Uns the load network node.
        /// </summary>
        /// <param name="node">The node.</param>
        private void UnloadNetworkNode(TreeListNode node)
        {
            if (node == null)
            {
                return;
            }

            try
            {
                tvMain.BeginUpdate();
                tvMain.BeginUnboundLoad();

                // Unloads every child except the reporting node. Example: children [A, Reporting,
                // B]: A is unloaded, Reporting moves to index 0 and sets i to 1, B is unloaded,
                // and the loop stops with only Reporting left.
                int i = 0;
                while (node.Nodes.Count > i)
                {
                    if (node.Nodes[i].Tag is KeyValuePair<Reporting, ReportsTree>)
                    {
                        // Setting i to 1 rather than i + 1 holds because every child before the
                        // reporting node has already been removed; UnloadNode must still remove
                        // each child it is given, or the loop would not end.
                        i = 1;
                        continue;
                    }
                    UnloadNode(node.Nodes[i]);
                }

                // Only the network's handlers are removed; the service node, its reporting child,
                // and its service-level and NetworkChanged subscriptions stay.
                if (node.Tag is KeyValuePair<IGeneralACService, IGeneralNetwork>)
                {
                    UnloadNetwork(((KeyValuePair<IGeneralACService, IGeneralNetwork>)node.Tag).Value);
                }
            }
            finally
            {
                tvMain.EndUnboundLoad();
                tvMain.EndUpdate();
            }
        }

        /// <summary>
        /// Unloads the host node.
        /// </summary>
        /// <param name="node">The node.</param>
        private void UnloadHostNode(TreeListNode node)
        {
            if (node == null)
            {
                return;
            }

            try
            {
                tvMain.BeginUpdate();
                tvMain.BeginUnboundLoad();

                // Host nodes have no children, so only the host's handlers are removed before the
                // node is detached.
                if (node.Tag is IGeneralHost)
                {
                    UnloadHost((IGeneralHost)node.Tag);
                }

                if (node.ParentNode != null)
                {
                    node.ParentNode.Nodes.Remove(node);
                }
            }
            finally
            {
                tvMain.EndUnboundLoad();
                tvMain.EndUpdate();
            }
        }

        /// <summary>
        /// Unloads the group node.
        /// </summary>
        /// <param name="node">The node.</param>
        private void UnloadGroupNode(TreeListNode node)
        {
            if (node == null)
            {
                return;
            }

            try
            {
                tvMain.BeginUpdate();
                tvMain.BeginUnboundLoad();

                // Subgroups and hosts are unloaded first, then the group's own handlers, and
                // finally the node leaves its parent; a node without a parent stays in the tree.
                while (node.Nodes.Count > 0)
                {
                    UnloadNode(node.Nodes[0]);
                }

                if (node.Tag is IGeneralGroup)
                {
                    UnloadGroup((IGeneralGroup)node.Tag);
                }

                if (node.ParentNode != null)
                {
                    node.ParentNode.Nodes.Remove(node);
                }
            }
            finally
            {
                tvMain.EndUnboundLoad();
                tvMain.EndUpdate();
            }
        }

        /// <summary>
        /// Unloads the report group node.
        /// </summary>
        /// <param name="node">The node.</param>
        private void UnloadReportGroupNode(TreeListNode node)
        {
            if (node == null)
            {
                return;
            }

            try
            {
                tvMain.BeginUpdate();
                tvMain.BeginUnboundLoad();

                while (node.Nodes.Count > 0)
                {
                    UnloadNode(node.Nodes[0]);
                }

                // Tag must be an RPReportGroup for its handlers to be removed; the node is
                // detached either way when it has a parent.
                if (node.Tag is RPReportGroup)
                {
                    UnloadReportGroup((RPReportGroup)node.Tag);
                }

                if (node.ParentNode != null)
                {
                    node.ParentNode.Nodes.Remove(node);
                }
            }
            finally
            {
                tvMain.EndUnboundLoad();
                tvMain.EndUpdate();
            }
        }

        /// <summary>
        /// Unloads the predefined report node.
        /// </summary>
        /// <param name="node">The node.</param>
        private void UnloadPredefinedReportNode(TreeListNode node)
        {
            if (node == null)
            {
                return;
            }

            try
            {
                tvMain.BeginUpdate();
                tvMain.BeginUnboundLoad();

                while (node.Nodes.Count > 0)
                {
                    // The report's host-group children are unloaded first, then the report's three
                    // handlers, and finally the node itself.
                    UnloadNode(node.Nodes[0]);
                }

                if (node.Tag is RPPredefinedReport)
                {
                    UnloadPredefinedReport((RPPredefinedReport)node.Tag);
                }

                if (node.ParentNode != null)
                {
                    node.ParentNode.Nodes.Remove(node);
                }
            }
            finally
            {
                tvMain.EndUnboundLoad();
                tvMain.EndUpdate();
            }
        }

        #endregion
    }

    // ReSharper restore RedundantBaseQualifier
}
