/*
 * Part of the network tree control: it opens modal property and settings dialogs for groups and
 * networks, queues refresh and force-refresh work on the shared worker pool, starts audit, drive
 * and CC actions through helper classes, and finds nodes in the tree. The node searches rely on
 * one layout of tvMain. The first root node is the administrator node. Its children are network
 * nodes tagged with a KeyValuePair of service and network. Each network node's reports node, when
 * present, is its last child, and groups, hosts, report groups and predefined reports sit below
 * these.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.ActionTakers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.UI.Forms;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    public partial class NetworkTreeControl : XtraUserControl
    {
        #region Private methods
        #region Properties

        /// <summary>
        /// Picks the dialog by group type: FW groups get GroupPropertiesForm and AD groups get
        /// GroupADPropertiesForm. Any other type, or a null group, does nothing. Both forms receive
        /// the credentials held in the settings of the group's network administrator model.
        /// </summary>
        private void ShowGroupProperties(IGeneralGroup group)
        {
            if (group != null)
            {
                if (group.Settings.Type == GroupType.FW)
                {
                    GroupPropertiesForm propDlg = new GroupPropertiesForm();
                    // Initialize must run before ShowDialog so the form has the group and
                    // credentials to show. ShowDialog blocks until the user closes the form, and
                    // Cleanup then runs on the closed form.
                    propDlg.Initialize(group, group.Network.AdministratorModel.Settings.Credentials);
                    propDlg.ShowDialog();
                    propDlg.Cleanup();
                }
                else if (group.Settings.Type == GroupType.AD)
                {
                    GroupADPropertiesForm propDlg = new GroupADPropertiesForm();
                    propDlg.Initialize(group, group.Network.AdministratorModel.Settings.Credentials);
                    propDlg.ShowDialog();
                    propDlg.Cleanup();
                }
            }
        }

        /// <summary>
        /// Opens the CC settings dialog for one group. A null group returns silently. A group
        /// without CC enabled gets a localized error box instead of the form, so the form is only
        /// built for groups where the feature is on.
        /// </summary>
        private void ShowGroupCCSettings(ICCGroup group)
        {
            if (group == null)
                return;

            if (!group.IsCCEnabled)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETTREECTRL_FeatureNotPurchased],
                                          Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error,
                                          null);
                return;
            }

            // Create, Initialize, ShowDialog, Cleanup is the same sequence the other dialog
            // methods here use. Cleanup comes after the modal call returns.
            CCSettingsForm settingsForm = new CCSettingsForm();
            settingsForm.Initialize(group);
            settingsForm.ShowDialog();
            settingsForm.Cleanup();
        }

        /// <summary>
        /// Same pattern as the CC group dialog, but gated on IsDFEnabled and showing
        /// DFSettingsForm. A null group returns, and a disabled feature gets the not-purchased
        /// error box.
        /// </summary>
        private void ShowGroupDFSettings(IDFGroup group)
        {
            if (group == null)
                return;

            if (!group.IsDFEnabled)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETTREECTRL_FeatureNotPurchased],
                                          Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error,
                                          null);
                return;
            }

            DFSettingsForm settingsForm = new DFSettingsForm();
            settingsForm.Initialize(group);
            settingsForm.ShowDialog();
            settingsForm.Cleanup();
        }

        /// <summary>
        /// Network-level twin of the group CC dialog. CCSettingsForm.Initialize takes the network
        /// here, so the same form edits settings at either level.
        /// </summary>
        private void ShowNetworkCCSettings(ICCNetwork network)
        {
            if (network == null)
                return;

            if (!network.IsCCEnabled)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETTREECTRL_FeatureNotPurchased],
                                          Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error,
                                          null);
                return;
            }

            CCSettingsForm settingsForm = new CCSettingsForm();
            settingsForm.Initialize(network);
            settingsForm.ShowDialog();
            settingsForm.Cleanup();
        }

        /// <summary>
        /// Network-level twin of the group DF dialog, with the same null check and the same feature
        /// check before the form is built.
        /// </summary>
        private void ShowNetworkDFSettings(IDFNetwork network)
        {
            if (network == null)
                return;

            if (!network.IsDFEnabled)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETTREECTRL_FeatureNotPurchased],
                                          Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error,
                                          null);
                return;
            }

            DFSettingsForm settingsForm = new DFSettingsForm();
            settingsForm.Initialize(network);
            settingsForm.ShowDialog();
            settingsForm.Cleanup();
        }
        #endregion

        #region Refresh And Reload and Force Refresh

        /// <summary>
        /// Force-refreshes one host as a chain of callbacks, each step starting only after the
        /// previous one reports back. It queues a ForceRefresh task that starts a state refresh,
        /// then an info refresh, then the optional CC and DF refreshes, and finally queues a
        /// ConnectAgent task. Every task goes into the same pool under poolName. The method returns
        /// as soon as the first task is queued, and the chain then continues from the plugin
        /// callbacks.
        /// </summary>
        private void ForceRefreshHost(IGeneralHost host)
        {
            if (host == null)
                return;

            workerPoolManager.EnqueueTask(poolName, 
                new ACServiceTask(host.AcService, RequestAction.ForceRefresh,
                                    delegate
                                        {
                                            return
                                                generalPlugin.StartForceRefreshState(host,
                                                                                     delegate(
                                                                                         object sender,
                                                                                         EndHostActionCallbackEventArgs e)
                                                                                     {
                                                                                         // A failed state refresh ends the chain here, with
                                                                                         // no info refresh, drive refresh or reconnect, and
                                                                                         // nothing is shown to the user.
                                                                                         if (
                                                                                             e.ErrorCode !=
                                                                                             ErrorCode.Success)
                                                                                             return;

                                                                                         generalPlugin.
                                                                                             StartForceRefreshInfo(
                                                                                                 e.Host,
                                                                                                 delegate(
                                                                                                     object sender2,
                                                                                                     EndHostActionCallbackEventArgs
                                                                                                         e2)
                                                                                                     {

                                                                                                         // The info refresh must succeed before any feature
                                                                                                         // refresh or reconnect is tried.
                                                                                                         if (
                                                                                                             e2.ErrorCode !=
                                                                                                             ErrorCode.
                                                                                                                 Success)
                                                                                                             return;

                                                                                                         // The callback's host, not the captured host, is
                                                                                                         // used from here on, so a null host in the event
                                                                                                         // args ends the chain.
                                                                                                         if (
                                                                                                             e2.
                                                                                                                 Host ==
                                                                                                             null)
                                                                                                             return;

                                                                                                         // The CC rule refresh is started with no callback,
                                                                                                         // so the connect step below neither waits for it nor
                                                                                                         // learns its result.
                                                                                                         if (
                                                                                                             e2.
                                                                                                                 Host.
                                                                                                                 IsCCEnabled)
                                                                                                             ccPlugin.
                                                                                                                 StartForceRefreshCCRules
                                                                                                                 (
                                                                                                                     e2.
                                                                                                                         Host as
                                                                                                                     ICCHost);


                                                                                                         // For DF hosts the reconnect is deferred until the
                                                                                                         // drive refresh calls back. Hosts without DF
                                                                                                         // reconnect right away in the else branch.
                                                                                                         if (
                                                                                                             e2.
                                                                                                                 Host.
                                                                                                                 IsDFEnabled)
                                                                                                         {
                                                                                                             dfPlugin.
                                                                                                                 StartForceRefreshDrives
                                                                                                                 (
                                                                                                                     e2.
                                                                                                                         Host as
                                                                                                                     IDFHost,
                                                                                                                     delegate
                                                                                                                         (
                                                                                                                         object
                                                                                                                             sender3
                                                                                                                         ,
                                                                                                                         EndHostActionCallbackEventArgs
                                                                                                                             e3)
                                                                                                                         {

                                                                                                                             // This callback checks only that e3.Host is set, not
                                                                                                                             // e3.ErrorCode. The connect task is therefore queued
                                                                                                                             // whatever result the drive refresh reports.
                                                                                                                             if
                                                                                                                                 (
                                                                                                                                 e3.
                                                                                                                                     Host ==
                                                                                                                                 null
                                                                                                                                 )
                                                                                                                                 return;

                                                                                                                             // The connect is queued as a new pool task under the
                                                                                                                             // host's own service rather than run inside the
                                                                                                                             // plugin callback.
                                                                                                                             workerPoolManager
                                                                                                                                 .
                                                                                                                                 EnqueueTask
                                                                                                                                 (
                                                                                                                                     poolName,
                                                                                                                                     new
                                                                                                                                         ACServiceTask
                                                                                                                                         (e3.
                                                                                                                                              Host
                                                                                                                                              .
                                                                                                                                              AcService
                                                                                                                                          ,
                                                                                                                                          RequestAction
                                                                                                                                              .
                                                                                                                                              ConnectAgent
                                                                                                                                          ,
                                                                                                                                          delegate
                                                                                                                                              {
                                                                                                                                                  // The task delegate calls
                                                                                                                                                  // CheckHostOperationsAndConnect and then returns
                                                                                                                                                  // Success regardless of what that call does, so the
                                                                                                                                                  // pool always sees this step as successful.
                                                                                                                                                  generalPlugin
                                                                                                                                                      .
                                                                                                                                                      CheckHostOperationsAndConnect
                                                                                                                                                      (
                                                                                                                                                          e3
                                                                                                                                                              .
                                                                                                                                                              Host
                                                                                                                                                      );
                                                                                                                                                  return
                                                                                                                                                      ErrorCode
                                                                                                                                                          .
                                                                                                                                                          Success;
                                                                                                                                              }
                                                                                                                                         )
                                                                                                                             );
                                                                                                                    }
                                                                                                                 );
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // Non-DF path: the same ConnectAgent task as above,
                                                                                                            // queued straight after the info refresh succeeds.
                                                                                                            workerPoolManager
                                                                                                                .
                                                                                                                EnqueueTask
                                                                                                                (
                                                                                                                    poolName,
                                                                                                                    new
                                                                                                                        ACServiceTask
                                                                                                                        (e2.
                                                                                                                             Host
                                                                                                                             .
                                                                                                                             AcService
                                                                                                                         ,
                                                                                                                         RequestAction
                                                                                                                             .
                                                                                                                             ConnectAgent
                                                                                                                         ,
                                                                                                                         delegate
                                                                                                                             {
                                                                                                                                 generalPlugin
                                                                                                                                     .
                                                                                                                                     CheckHostOperationsAndConnect
                                                                                                                                     (
                                                                                                                                         e2
                                                                                                                                             .
                                                                                                                                             Host
                                                                                                                                     );
                                                                                                                                 return
                                                                                                                                     ErrorCode
                                                                                                                                         .
                                                                                                                                         Success;
                                                                                                                             }
                                                                                                                        )
                                                                                                                );
                                                                                                        }
                                                                                                     }
                                                                                                 );
                                                                                     });
                                        }
                                ));
        }

        /// <summary>
        /// Queues one RefreshState task for each host directly in the group, then recurses into
        /// every child group. Each host in the subtree is therefore queued once, and results arrive
        /// through RefreshGroupHostStateCallback. For example, a group with 2 hosts and one child
        /// group holding 3 hosts queues 5 tasks. The call returns before any of them run.
        /// </summary>
        private void Refresh(IGeneralGroup group)
        {
            if (group == null)
                return;

            foreach (Host host in group.Hosts)
            {
                // The local copy gives each queued delegate its own captured variable. The
                // delegate reads it later, when the pool runs the task, after the loop has moved
                // on.
                Host tempHost = host;

                workerPoolManager.EnqueueTask(poolName,
                    new ACServiceTask(host.AcService, RequestAction.RefreshState,
                                      delegate
                                          {
                                              return
                                                  generalPlugin.RefreshState(
                                                      tempHost,
                                                      this.RefreshGroupHostStateCallback);
                                          }));
            }

            // Child groups are refreshed after this group's own hosts are queued, so a parent's
            // hosts enter the pool ahead of its children's hosts.
            foreach (IGeneralGroup childGroup in group.Groups)
                Refresh(childGroup);
        }

        /// <summary>
        /// Only AD groups with settings can be reloaded, and anything else returns without a
        /// dialog. The reload runs inside ModalActionForm, which calls the delegate and blocks the
        /// UI until the form closes. After that the form is cleaned up and disposed.
        /// </summary>
        private void ReloadAD(IGeneralGroup group)
        {
            if (group == null || group.Settings == null || group.Settings.Type != GroupType.AD)
                return;

            ModalActionForm form = new ModalActionForm();
            form.Initialize(group, RequestAction.ReloadAD,
                            delegate
                                {
                                    return generalPlugin.ReloadADGroup(group);
                                });
            form.ShowDialog();
            form.Cleanup();
            form.Dispose();
        }

        #endregion
        #region Defragmenter

        /// <summary>
        /// These six methods are thin overloads that hand the action to DFActionTaker. The overload
        /// is chosen by the argument's static type (network, group or host), and each type maps to
        /// its own helper method.
        /// </summary>
        void AnalyzeSystemDrives(IDFNetwork network)
        {
            DFActionTaker.AnalyzeNetworkSystemDrives(network);
        }

        void DefragSystemDrives(IDFNetwork network)
        {
            DFActionTaker.DefragNetworkSystemDrives(network);
        }

        /// <summary>
        /// Group-level analyze and defrag of system drives, picked over the network overloads when
        /// the argument is typed IDFGroup.
        /// </summary>
        void AnalyzeSystemDrives(IDFGroup group)
        {
            DFActionTaker.AnalyzeGroupSystemDrives(group);
        }

        void DefragSystemDrives(IDFGroup group)
        {
            DFActionTaker.DefragGroupSystemDrives(group);
        }

        /// <summary>
        /// Single-host analyze and defrag of system drives, delegated to the host-specific
        /// DFActionTaker methods.
        /// </summary>
        void AnalyzeSystemDrives(IDFHost host)
        {
            DFActionTaker.AnalyzeHostSystemDrives(host);
        }

        void DefragSystemDrives(IDFHost host)
        {
            DFActionTaker.DefragHostSystemDrives(host);
        }
        #endregion

        #region Cleaner & Registry Cleaner

        /// <summary>
        /// CC actions for a whole network: analyze, clean, and registry clean. Each hands the work
        /// to a CCActionTaker method, which by its name starts a modal run.
        /// </summary>
        void CCAnalyze(ICCNetwork network)
        {
            CCActionTaker.CleanerAnalyzeHostsStartModal(network);
        }

        void CCClean(ICCNetwork network)
        {
            CCActionTaker.CleanerCleanHostsStartModal(network);
        }

        void CCRegistryClean(ICCNetwork network)
        {
            CCActionTaker.RegistryCleanEntireHostsStartModal(network);
        }

        /// <summary>
        /// Group-level CC actions use the same plural CCActionTaker methods as the network ones,
        /// with a different argument type.
        /// </summary>
        void CCAnalyze(ICCGroup group)
        {
            CCActionTaker.CleanerAnalyzeHostsStartModal(group);
        }

        void CCClean(ICCGroup group)
        {
            CCActionTaker.CleanerCleanHostsStartModal(group);
        }

        void CCRegistryClean(ICCGroup group)
        {
            CCActionTaker.RegistryCleanEntireHostsStartModal(group);
        }

        /// <summary>
        /// Single-host CC actions use the singular CCActionTaker methods (Host rather than Hosts).
        /// </summary>
        void CCAnalyze(ICCHost host)
        {
            CCActionTaker.CleanerAnalyzeHostStartModal(host);
        }

        void CCClean(ICCHost host)
        {
            CCActionTaker.CleanerCleanHostStartModal(host);
        }

        void CCRegistryClean(ICCHost host)
        {
            CCActionTaker.RegistryCleanEntireHostStartModal(host);
        }
        #endregion

        #region Performance Audit
        /// <summary>
        /// Builds three parallel arrays for ModalActionForm: the hosts, one RequestAction per host
        /// and one invoker per host, all sharing the same index. For example, 3 hosts give arrays
        /// of length 3, and index 1 of each array refers to the second host. A null network does
        /// nothing.
        /// </summary>
        private void PerformAudit(IGeneralNetwork network)        
        {
            if (network != null)
            {
                ModalActionForm form = new ModalActionForm();
                form.Prompt = CultureManager.Strings[TRS.NETTREECTRL_GN_StartingAuditOnHosts];

                // The hosts array is read once, and the same array is passed to the form, so its
                // order matches the order of the action and task lists built in the loop.
                IGeneralHost[] hosts = network.AllHosts;

                List<ACServiceTask.SimpleACRequestInvoker> tasks = new List<ACServiceTask.SimpleACRequestInvoker>();
                List<RequestAction> acts = new List<RequestAction>();
                foreach (IGeneralHost host in hosts)
                {
                    // Each delegate captures its own local copy of the host, so each task audits
                    // the host at its own index when the form runs it.
                    IGeneralHost tmpHost = host;
                    tasks.Add(delegate
                    {
                        return this.generalPlugin.StartPerformHostAudit(tmpHost);
                    }
                    );
                    // The network-level audit tags each entry with RequestAction.PerformAudit,
                    // while the group and host overloads use PerformHostAudit.
                    acts.Add(RequestAction.PerformAudit);

                }

                // The network overload initializes the form with network.AdministratorModel, while
                // the group overload passes group.AcService in the same position.
                form.Initialize(network.AdministratorModel, hosts, acts.ToArray(), tasks.ToArray());
                form.ShowDialog();

                form.Cleanup();
            }
        }

        /// <summary>
        /// Group twin of the network audit, building the same parallel arrays of hosts, actions and
        /// invokers from group.AllHosts.
        /// </summary>
        private void PerformAudit(IGeneralGroup group)
        {
            if (group != null)
            {
                ModalActionForm form = new ModalActionForm();
                form.Prompt = CultureManager.Strings[TRS.NETTREECTRL_GN_StartingAuditOnHosts];

                IGeneralHost[] hosts = group.AllHosts;

                List<ACServiceTask.SimpleACRequestInvoker> tasks = new List<ACServiceTask.SimpleACRequestInvoker>();
                List<RequestAction> acts = new List<RequestAction>();
                foreach (IGeneralHost host in hosts)
                {
                    IGeneralHost tmpHost = host;
                    tasks.Add(delegate
                                  {
                                      return this.generalPlugin.StartPerformHostAudit(tmpHost);
                                  }
                    );
                    acts.Add(RequestAction.PerformHostAudit);

                }

                // Initialize takes the arrays in the order hosts, actions, tasks, so the three
                // lists must stay index-aligned as the loop builds them.
                form.Initialize(group.AcService, hosts, acts.ToArray(), tasks.ToArray());
                form.ShowDialog();

                form.Cleanup();
            }
        }

        /// <summary>
        /// Single-host audit: the prompt is set in an object initializer before Initialize, and the
        /// host is captured directly because no loop variable is involved.
        /// </summary>
        private void PerformAudit(IGeneralHost host)
        {
            if (host != null)
            {
                ModalActionForm form = new ModalActionForm() { Prompt = CultureManager.Strings[TRS.NETTREECTRL_GN_StartingAuditOnHost] };
                form.Initialize(host, RequestAction.PerformHostAudit,
                                delegate
                                    {
                                        return this.generalPlugin.StartPerformHostAudit(host);
                                    });
                form.ShowDialog();
                form.Cleanup();
            }
        }
        #endregion

        #region Find nodes

        /// <summary>
        /// The administrator node is taken to be the first root node. An empty tree returns null,
        /// and every search below then returns null too.
        /// </summary>
        private TreeListNode FindAdministratorNode()
        {
            if (tvMain.Nodes.Count > 0)
                return tvMain.Nodes[0];
            return null;
        }

        /// <summary>
        /// The service node and the network node are the same tree node, so this simply forwards to
        /// FindNetworkNode.
        /// </summary>
        private TreeListNode FindAcServiceNode(int acServiceId)
        {
            return FindNetworkNode(acServiceId);
        }

        /// <summary>
        /// Looks only at the direct children of the administrator node, with no recursion. It
        /// compares model.GetId of each KeyValuePair key with acServiceId and returns the first
        /// match. Children with any other tag are skipped.
        /// </summary>
        private TreeListNode FindNetworkNode(int acServiceId)
        {
            TreeListNode administratorNode = FindAdministratorNode();
            if (administratorNode == null)
                return null;
            if (administratorNode.Nodes.Count > 0)
            {
                foreach (TreeListNode networkNode in administratorNode.Nodes)
                {
                    if (networkNode.Tag is KeyValuePair<IGeneralACService, IGeneralNetwork>)
                    {
                        if (model.GetId(((KeyValuePair<IGeneralACService, IGeneralNetwork>)networkNode.Tag).Key) == acServiceId)
                        {
                            return networkNode;
                        }
                    }
                }

                return null;
            }
            return null;
        }

        /// <summary>
        /// The reports node is only looked for in the last child of the service node, and its tag
        /// must be a KeyValuePair of Reporting and ReportsTree. If the last child has any other
        /// tag, the method returns null.
        /// </summary>
        private TreeListNode FindReportsNode(int acServiceId)
        {
            TreeListNode acServiceNode = FindAcServiceNode(acServiceId);
            if (acServiceNode == null)
                return null;

            if (acServiceNode.Nodes.Count > 0)
            {
                if (acServiceNode.Nodes[acServiceNode.Nodes.Count - 1].Tag is KeyValuePair<Reporting, ReportsTree>)
                {
                    return acServiceNode.Nodes[acServiceNode.Nodes.Count - 1];
                }
            }
            return null;
        }

        /// <summary>
        /// A null report returns null. When no reports node exists, the null parent is passed on
        /// and the overload below returns null for it.
        /// </summary>
        private TreeListNode FindReportNode(int acServiceId, RPPredefinedReport report)
        {
            if (report != null)
                return FindReportNode(FindReportsNode(acServiceId), report.Id);
            return null;
        }


        /// <summary>
        /// Depth-first search that descends only into report groups and matches predefined reports
        /// by Id, ignoring case. Nodes with other tags are neither matched nor searched below. The
        /// first match in tree order wins.
        /// </summary>
        private TreeListNode FindReportNode(TreeListNode parentNode, string reportId)
        {
            if (parentNode == null)
                return null;

            foreach (TreeListNode childNode in parentNode.Nodes)
            {
                if (childNode != null)
                {
                    var rppr = childNode.Tag as RPReportGroup;
                    var rpr = childNode.Tag as RPPredefinedReport;
                    if (rppr != null)
                    {
                        var node = FindReportNode(childNode, reportId);
                        if (node != null)
                            return node;
                    }
                    else if (rpr != null && string.Compare(rpr.Id, reportId, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return childNode;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Depth-first search for a group whose settings Guid matches, ignoring case. The search
        /// passes through groups, report groups and predefined reports. Host nodes and nodes with
        /// other tags are not descended into, and a null or empty guid returns null at once.
        /// </summary>
        private TreeListNode FindGroupNode(TreeListNode parentNode, string guid)
        {
            if (parentNode != null && !string.IsNullOrEmpty(guid))
            {
                foreach (TreeListNode childNode in parentNode.Nodes)
                {
                    IGeneralGroup group = childNode.Tag as IGeneralGroup;
                    RPReportGroup reportGroup = childNode.Tag as RPReportGroup;
                    RPPredefinedReport predefReport = childNode.Tag as RPPredefinedReport;
                    if (group != null)
                    {
                        if (group.Settings != null && string.Compare(group.Settings.Guid, guid, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            return childNode;
                        }
                        else
                        {
                            // A group that does not match is still searched below, so nested
                            // groups are found at any depth.
                            var node = FindGroupNode(childNode, guid);
                            if (node != null)
                                return node;
                        }
                    }
                    else if (reportGroup != null)
                    {
                        var node = FindGroupNode(childNode, guid);
                        if (node != null)
                            return node;    
                    }
                    else if (predefReport != null)
                    {
                        var node = FindGroupNode(childNode, guid);
                        if (node != null)
                            return node;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Searches the network subtree first and then the reports subtree. The second search is
        /// needed because the reports node's KeyValuePair tag is not one of the types the recursive
        /// search descends into, so the first search never reaches report content.
        /// </summary>
        private TreeListNode FindGroupNode(int acServiceId, IGeneralGroup group)
        {
            if (group != null && group.Settings != null)
            {
                TreeListNode networkNode = FindAcServiceNode(acServiceId);
                TreeListNode node = FindGroupNode(networkNode, group.Settings.Guid);
                if (node != null)
                    return node;

                return FindGroupNode(FindReportsNode(acServiceId), group.Settings.Guid);
            }
            return null;
        }

        /// <summary>
        /// Matches only report groups, by settings Guid and ignoring case. The search descends only
        /// through report groups, so other nodes and their subtrees are skipped.
        /// </summary>
        private TreeListNode FindReportGroupNode(TreeListNode parentNode, string guid)
        {
            if (parentNode != null && !string.IsNullOrEmpty(guid))
            {
                foreach (TreeListNode childNode in parentNode.Nodes)
                {
                    var rpGroup = childNode.Tag as RPReportGroup;
                    if (rpGroup != null)
                    {
                        if (rpGroup.Settings != null &&
                            string.Compare(rpGroup.Settings.Guid, guid, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            return childNode;
                        }

                        var node = FindReportGroupNode(childNode, guid);
                        if (node != null)
                            return node;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Report groups are looked for only under the reports node of the given service, and a
        /// missing reports node gives null.
        /// </summary>
        private TreeListNode FindReportGroupNode(int acServiceId, RPReportGroup group)
        {
            if (group != null && group.Settings != null)
            {
                TreeListNode acNode = FindReportsNode(acServiceId);
                return FindReportGroupNode(acNode, group.Settings.Guid);
            }
            return null;
        }

        /// <summary>
        /// Finds a node showing the host, first under the network node and then under the reports
        /// node. The previousNode argument lets a caller step to the next node that shows the same
        /// host. Because previousNode is passed by ref to both searches, a match that clears it in
        /// the network subtree makes the reports search return that subtree's first match.
        /// </summary>
        private TreeListNode FindHostNode(int acServiceId, IGeneralHost host, ref TreeListNode previousNode)
        {
            if (host != null && host.Settings != null)
            {
                TreeListNode node = null;
                TreeListNode networkNode = FindNetworkNode(acServiceId);
                node = this.FindHostNode(networkNode, host.Settings.Guid, ref previousNode);
                if (node != null)
                    return node;

                return this.FindHostNode(FindReportsNode(acServiceId), host.Settings.Guid, ref previousNode);
            }
            return null;
        }

        /// <summary>
        /// Convenience overload that pulls the guid from the host's settings. A null host or null
        /// settings returns null without searching.
        /// </summary>
        private TreeListNode FindHostNode(TreeListNode parentNode, IGeneralHost host, ref TreeListNode previousNode)
        {
            if (host != null && host.Settings != null)
            {
                return FindHostNode(parentNode, host.Settings.Guid, ref previousNode);
            }
            return null;
        }

        /// <summary>
        /// With previousNode null, the first matching host node is returned. Otherwise matches are
        /// skipped until the one whose Id equals previousNode.Id, which clears previousNode without
        /// being returned, so the next match is returned. For example, matches with Ids 4, 9 and 15
        /// and previousNode Id 9 skip 4, clear at 9 and return 15.
        /// </summary>
        private TreeListNode FindHostNode(TreeListNode parentNode, string guid, ref TreeListNode previousNode)
        {
            if (parentNode != null && !string.IsNullOrEmpty(guid))
            {
                foreach (TreeListNode childNode in parentNode.Nodes)
                {
                    IGeneralGroup group = childNode.Tag as IGeneralGroup;
                    IGeneralHost host = childNode.Tag as IGeneralHost;
                    var reportGroup = childNode.Tag as RPReportGroup;
                    var predefReport = childNode.Tag as RPPredefinedReport;
                    if (host != null)
                    {
                        if (host.Settings != null && string.Compare(host.Settings.Guid, guid, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            if (previousNode == null)
                                return childNode;

                            // Matching on Id clears previousNode but lets the loop continue, so
                            // the node the caller already has is never returned again. If it was
                            // the last match, the search returns null with previousNode now null.
                            if (previousNode.Id == childNode.Id)
                                previousNode = null;
                        }
                    }
                    else if (group != null)
                    {
                        // Groups, report groups and predefined reports are all searched below.
                        // Host nodes themselves are not descended into.
                        var node = FindHostNode(childNode, guid, ref previousNode);
                        if (node != null)
                            return node;
                    }
                    else if (reportGroup != null)
                    {
                        var node = FindHostNode(childNode, guid, ref previousNode);
                        if (node != null)
                            return node;
                    }
                    else if (predefReport != null)
                    {
                        var node = FindHostNode(childNode, guid, ref previousNode);
                        if (node != null)
                            return node;
                    }
                }
            }

            return null;
        }
#endregion

        #region Get nodes data

        /// <summary>
        /// Only the first entry of a multiple selection is used, and no selection gives null.
        /// </summary>
        private TreeListNode GetSelectedNode()
        {
            if (tvMain.Selection.Count > 0)
                return tvMain.Selection[0];

            return null;
        }

        /// <summary>
        /// Returns a service only when the selected node is a network node with the KeyValuePair
        /// tag. Any other selection gives null.
        /// </summary>
        private IGeneralACService GetSelectedAcService()
        {
            TreeListNode node = GetSelectedNode();
            if (node == null)
                return null;
            if (node.Tag is KeyValuePair<IGeneralACService, IGeneralNetwork>)
            {
                return ((KeyValuePair<IGeneralACService, IGeneralNetwork>)node.Tag).Key;
            }
            return null;
        }

        /// <summary>
        /// Takes the Value half of the same KeyValuePair tag that GetSelectedAcService reads the
        /// Key from.
        /// </summary>
        private IGeneralNetwork GetSelectedNetwork()
        {
            TreeListNode node = GetSelectedNode();
            if (node == null)
                return null;
            if (node.Tag is KeyValuePair<IGeneralACService, IGeneralNetwork>)
            {
                return ((KeyValuePair<IGeneralACService, IGeneralNetwork>)node.Tag).Value;
            }
            return null;
        }

        /// <summary>
        /// The tag is cast to the concrete HostGroup, so a node whose tag implements IGeneralGroup
        /// through another type gives null here.
        /// </summary>
        private IGeneralGroup GetSelectedGroup()
        {
            if (tvMain.Selection.Count > 0)
                return tvMain.Selection[0].Tag as HostGroup;

            return null;
        }

        /// <summary>
        /// Returns the group that owns the selected node, for example the group above a selected
        /// host. A root selection, or a parent whose tag is not a group, gives null.
        /// </summary>
        private IGeneralGroup GetSelectedHostTreeGroup()
        {
            TreeListNode node = GetSelectedNode();
            if (node == null || node.ParentNode == null)
                return null;

            return node.ParentNode.Tag as IGeneralGroup;
        }



        /// <summary>
        /// Casts to the concrete Host type, so tags of other IGeneralHost types come back as null.
        /// </summary>
        private IGeneralHost GetSelectedHost()
        {
            if (tvMain.Selection.Count > 0)
                return tvMain.Selection[0].Tag as Host;

            return null;
        }

        /// <summary>
        /// Gives null when nothing is selected or the selected node is not a predefined report.
        /// </summary>
        private RPPredefinedReport GetSelectedPredefinedReport()
        {
            if (tvMain.Selection.Count > 0)
                return tvMain.Selection[0].Tag as RPPredefinedReport;

            return null;
        }

        #endregion

        /// <summary>
        /// Raises CurrentAcServiceChanged with empty args, but only when at least one handler is
        /// attached.
        /// </summary>
        private void FireCurrentAcServiceChangedEvent()
        {
            if (this.CurrentAcServiceChanged != null)
                this.CurrentAcServiceChanged(this, EventArgs.Empty);
        }

        #endregion
    }
}
