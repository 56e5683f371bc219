/*
 * Keeps the tree view in step with the administrator model by handling its change events. The
 * model raises events for AC services, networks, groups, hosts and reports, and this control also
 * handles its own Load event and its context menu clicks. Almost every model handler follows the
 * same path. It casts the sender or the event args and returns early on null, then inside
 * ControlsHelper.InvokeIfRequired it finds the tree node with model.GetId plus a Find*Node helper,
 * and then updates, loads or unloads that node. The handlers share the model, the tvMain tree and
 * two fields that name the group whose node may be expanded after an add.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraCharts;
using DevExpress.XtraTreeList.Nodes;
using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Utils;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using KVPACServiceNetwork = System.Collections.Generic.KeyValuePair<Norravo.DRANENEX.Shared.Interfaces.IGeneralACService, Norravo.DRANENEX.Shared.Interfaces.IGeneralNetwork>;
using KVPReportingReportsTree = System.Collections.Generic.KeyValuePair<Norravo.DRANENEX.Shared.Entities.Reporting, Norravo.DRANENEX.Shared.Entities.ReportsTree>;
using Norravo.DRANENEX.Windows.Properties;
using Norravo.DRANENEX.Windows.UI.Forms;
using DevExpress.XtraTreeList.Columns;

namespace Norravo.DRANENEX.Windows.UI.Controls {
    public partial class NetworkTreeControl : DevExpress.XtraEditors.XtraUserControl {

        #region AcService

        /// <summary>
        /// Shows the prohibited-persons warning only when the license field holds exactly the text
        /// "ProhibitedPersons". The null checks come first, so a service with no license, or a
        /// license without that field, does nothing.
        /// </summary>
        private void AcService_CheckLicenseChanged(object sender, EventArgs e) {
            IGeneralACService acService = sender as IGeneralACService;
            if (acService == null) return;

            // Logging, the message box and the event are all inside the helper callback, so they
            // happen together, in this order.
            ControlsHelper.InvokeIfRequired(this, () => {
                if (acService.License != null && acService.License.LicenseProhibitedPersons != null && acService.License.LicenseProhibitedPersons == "ProhibitedPersons") {
                    log.Info(string.Format("License ({0}):", acService.Name));
                    log.Info(string.Format("Type: {0}{1}", acService.License.IsTest ? "TEST" : "NORMAL", acService.License.IsTrial ? " TRIAL" : string.Empty));
                    log.Info("Client name: " + acService.License.Client);
                    log.Info("Company: " + acService.License.Company);
                    log.Info("Prohibited: " + CultureManager.Strings[TRS.NETTREECTRL_ProhibitedPersons]);
                    ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETTREECTRL_ProhibitedPersons], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The event is raised only after the ControlsHelper.MessageBox call returns.
                    FireProhibitedPersonsAcServiceEvent();
                }
            });
        }
        /// <summary>
        /// Offers the version 1 import wizard only when the service reports the import is available
        /// and model.GetConnectedTimes returns exactly 1. A count of 0 or 2 skips the wizard.
        /// Unlike the other handlers, this one goes through BeginInvokeIfRequired.
        /// </summary>
        private void acService_DRANENEX1ImportAvailabilityChanged(object sender, EventArgs e) {
            IGeneralACService acService = sender as IGeneralACService;
            if (acService == null) return;

            ControlsHelper.BeginInvokeIfRequired(this, () => {
                if (acService.IsDRANENEX1ImportAvailable && model.GetConnectedTimes(acService) == 1) {
                    ImportFromV1WizardForm dialog = new ImportFromV1WizardForm();
                    dialog.Initialize(acService);
                    // ShowDialog is modal, so Cleanup runs only after the wizard closes.
                    DialogResult res = dialog.ShowDialog();
                    dialog.Cleanup();
                    // Only an OK result marks the import as done, through Program.Model rather
                    // than the control's model field, and reloads the network. Cancel leaves both
                    // untouched.
                    if (res == DialogResult.OK) {
                        Program.Model.SetBeenV1Import(acService, true);
                        RefreshNetwork(acService.Network);
                    }
                }
            });
        }

        /// <summary>
        /// The service node is found by the model's id for the service and redrawn so it shows the
        /// new name.
        /// </summary>
        private void AcService_NameChanged(object sender, EventArgs e) {
            IGeneralACService acService = sender as IGeneralACService;
            if (acService == null) return;

            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindAcServiceNode(model.GetId(acService));
                if (node != null) UpdateNode(node, acService);
            });
        }
        /// <summary>
        /// Logs the group and host counts on the thread that raised the event, before the tree work
        /// is handed to the helper.
        /// </summary>
        private void AcService_NetworkChanged(object sender, EventArgs e) {
            IGeneralACService acService = sender as IGeneralACService;
            if (acService == null) return;

            if (acService.Network != null) {
                log.Info(string.Format("DRANENEX Network ({0}):", acService.Name));
                log.Info("Groups: " + acService.Network.AllGroupsCount.ToString());
                log.Info("Hosts: " + acService.Network.AllHostsCount.ToString());
            }

            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindNetworkNode(model.GetId(acService));
                // A network node's Tag holds the service and its network as a pair. When Tag.Value
                // is the same object as acService.Network, the existing children are merged in
                // place. When it is null or a different object, the node is emptied and rebuilt.
                // For example, a service that now has a new network object gets a full reload.
                if (node != null && node.Tag is KVPACServiceNetwork) {
                    KVPACServiceNetwork acNetwork = (KVPACServiceNetwork)node.Tag;
                    try {
                        // The two Begin calls are closed in reverse order in the finally block.
                        // This means an exception in the merge or load cannot leave the tree stuck
                        // in update or unbound-load mode.
                        tvMain.BeginUpdate();
                        tvMain.BeginUnboundLoad();

                        if (acNetwork.Value != null && acNetwork.Value == acService.Network) {
                            MergeNetwork(node, acService.Network);
                        }
                        else {
                            UnloadNetworkNode(node);
                            LoadNetwork(acService.Network, node);
                        }
                    }
                    finally {
                        tvMain.EndUnboundLoad();
                        tvMain.EndUpdate();
                    }
                }
            });
        }
        /// <summary>
        /// The started and finished handlers do the same thing. Each redraws the service node so it
        /// can show the service's current operation state.
        /// </summary>
        private void acService_OperationStarted(object sender, AdministratorOperationEventArgs e) {
            IGeneralACService acService = sender as Norravo.DRANENEX.Shared.Interfaces.IGeneralACService;
            if (acService == null) return;

            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindAcServiceNode(model.GetId(acService));
                if (node != null) UpdateNode(node, acService);
            });
        }
        private void acService_OperationFinished(object sender, AdministratorOperationEventArgs e) {
            IGeneralACService acService = sender as Norravo.DRANENEX.Shared.Interfaces.IGeneralACService;
            if (acService == null) return;

            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindAcServiceNode(model.GetId(acService));
                if (node != null) UpdateNode(node, acService);
            });
        }

        #endregion

        #region Network

        /// <summary>
        /// Removes the deleted group's node. It then removes every node for each host that belonged
        /// to the group, wherever those nodes sit under the same service.
        /// </summary>
        private void Network_GroupDeleted(object sender, NetworkEventArgs e) {
            if (e.Group == null || e.Group.Network == null || e.Group.Network.AdministratorModel == null) return;
            ControlsHelper.InvokeIfRequired(this, () => {
                try {
                    tvMain.BeginUpdate();
                    TreeListNode node = FindGroupNode(model.GetId(e.Group.Network.AdministratorModel), e.Group);
                    UnloadGroupNode(node);
                    foreach (IGeneralHost host in e.Group.AllHosts) {
                        if ((host != null) && (host.Group != null) && (host.Group.Network != null) && (host.Group.Network.AdministratorModel != null)) {
                            TreeListNode remainingNode = null;
                            // FindHostNode searches the whole service subtree, so a host listed
                            // under several groups is found once per loop pass.
                            TreeListNode pcNode = FindHostNode(model.GetId(host.Group.Network.AdministratorModel), host, ref remainingNode);
                            while (pcNode != null) {
                                // A copy under another group is removed through that group's
                                // DeleteHostLocally. A copy with no group parent is unloaded
                                // directly. The loop relies on each pass removing the node it
                                // found.
                                if ((pcNode.ParentNode != null) && (pcNode.ParentNode.Tag is IGeneralGroup)) {
                                    ((IGeneralGroup)pcNode.ParentNode.Tag).DeleteHostLocally(host, true);
                                }
                                else {
                                    UnloadHostNode(pcNode);
                                }
                                // The search restarts from the top because the node just found has
                                // been removed. The loop ends when no node for the host remains.
                                remainingNode = null;
                                pcNode = FindHostNode(model.GetId(host.Group.Network.AdministratorModel), host, ref remainingNode);
                            }
                        }
                    }
                }
                finally {
                    // EndUpdate is in finally so that redraw resumes even if a removal throws.
                    tvMain.EndUpdate();
                }
            });
        }

        /// <summary>
        /// New top-level groups are added under the network node, and the network node is then
        /// expanded so the new group is visible.
        /// </summary>
        private void Network_GroupAdded(object sender, NetworkEventArgs e) {
            if (e.Group == null) return;
            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindNetworkNode(model.GetId(e.Group.Network.AdministratorModel));
                if (node != null) {
                    LoadGroup(e.Group, node, false);
                    node.Expanded = true;
                }
            });
        }
        /// <summary>
        /// An aborted rescan restarts Program.Refresher. This happens on the raising thread, before
        /// the node update and whatever the operation was.
        /// </summary>
        private void Network_OperationFinished(object sender, NetworkOperationEventArgs e) {
            IGeneralNetwork network = sender as IGeneralNetwork;
            if (network == null) return;

            if (e.Action == RequestAction.RescanNetwork && e.Error == ErrorCode.OperationAborted) {
                Program.Refresher.Start();
            }

            ControlsHelper.InvokeIfRequired(this, () => {
                // Network operations are shown on the owning service's node, which is reached
                // through network.AdministratorModel.
                TreeListNode node = FindAcServiceNode(model.GetId(network.AdministratorModel));
                if (node != null) UpdateNode(node, network.AdministratorModel);
            });
        }
        private void Network_OperationStarted(object sender, NetworkOperationEventArgs e) {
            IGeneralNetwork network = sender as IGeneralNetwork;
            if (network == null) return;

            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindAcServiceNode(model.GetId(network.AdministratorModel));
                if (node != null) UpdateNode(node, network.AdministratorModel);
            });
        }
        #endregion

        #region Group

        /// <summary>
        /// Redraws the group's node, passing false as UpdateNode's third argument.
        /// </summary>
        private void Group_DataChanged(object sender, EventArgs e) {
            IGeneralGroup group = sender as IGeneralGroup;
            if (group == null) return;

            ControlsHelper.InvokeIfRequired(this, () =>
            {
                TreeListNode node = FindGroupNode(model.GetId(group.Network.AdministratorModel), group);
                if (node != null) UpdateNode(node, group, false);
            });
        }
        /// <summary>
        /// Settings must be non-null as well, because the branch below depends on the group type.
        /// </summary>
        private void Group_HostDeleted(object sender, HostGroupEventArgs e) {
            IGeneralGroup group = sender as IGeneralGroup;
            if ((e.Host == null) || (group == null) || (group.Network == null) || (group.Network.AdministratorModel == null) || (group.Settings == null)) return;
            ControlsHelper.InvokeIfRequired(this, () => {
                try {
                    tvMain.BeginUpdate();
                    int acId = model.GetId(group.Network.AdministratorModel);
                    // For a Computers-type group, only the host node under this group's own node
                    // is removed. Copies elsewhere are left alone.
                    if (group.Settings.Type == GroupType.Computers) {
                        TreeListNode remainingNode = null;
                        TreeListNode groupNode = FindGroupNode(acId, group);
                        TreeListNode pcNode = FindHostNode(groupNode, e.Host, ref remainingNode);
                        if (pcNode != null) {
                            UnloadHostNode(pcNode);
                        }
                    }
                    else {
                        // For any other group type, every node for the host under the service is
                        // removed. A copy whose parent is a Computers-type group is deleted
                        // through that group's DeleteHostLocally, and any other copy is unloaded
                        // directly.
                        TreeListNode remainingNode = null;
                        TreeListNode pcNode = FindHostNode(acId, e.Host, ref remainingNode);
                        while (pcNode != null) {
                            if ((pcNode.ParentNode != null) && (pcNode.ParentNode.Tag is IGeneralGroup) && (((IGeneralGroup)pcNode.ParentNode.Tag).Settings != null) && (((IGeneralGroup)pcNode.ParentNode.Tag).Settings.Type == GroupType.Computers)) {
                                ((IGeneralGroup)pcNode.ParentNode.Tag).DeleteHostLocally(e.Host, true);
                            }
                            else {
                                UnloadHostNode(pcNode);
                            }
                            // The search starts again from scratch after each removal, as in the
                            // group-delete loops.
                            remainingNode = null;
                            pcNode = FindHostNode(acId, e.Host, ref remainingNode);
                        }
                    }
                }
                finally {
                    tvMain.EndUpdate();
                }
            });
        }

        /// <summary>
        /// Adds the host under its group's node. The node is expanded only when this group is the
        /// one held in expandGroupOnGroupOrHostAdded, so other groups keep their expanded or
        /// collapsed state.
        /// </summary>
        private void Group_HostAdded(object sender, HostGroupEventArgs e) {
            IGeneralGroup group = sender as IGeneralGroup;
            if (group == null || e.Host == null) return;
            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindGroupNode(model.GetId(group.Network.AdministratorModel), group);
                if (node != null) {
                    LoadHost(e.Host, node, false);
                    if (group == expandGroupOnGroupOrHostAdded) {
                        node.Expanded = true;
                    }
                }
            });
        }
        /// <summary>
        /// Does the same work as Network_GroupDeleted, but only runs when the sender is a group,
        /// meaning a subgroup was removed from it.
        /// </summary>
        private void Group_GroupDeleted(object sender, NetworkEventArgs e) {
            if (!(sender is IGeneralGroup) || e.Group == null || e.Group.Network == null || e.Group.Network.AdministratorModel == null) return;
            ControlsHelper.InvokeIfRequired(this, () => {
                try {
                    tvMain.BeginUpdate();
                    TreeListNode node = FindGroupNode(model.GetId(e.Group.Network.AdministratorModel), e.Group);
                    UnloadGroupNode(node);
                    foreach (IGeneralHost host in e.Group.AllHosts) {
                        if ((host != null) && (host.Group != null) && (host.Group.Network != null) && (host.Group.Network.AdministratorModel != null)) {
                            TreeListNode remainingNode = null;
                            TreeListNode pcNode = FindHostNode(model.GetId(host.Group.Network.AdministratorModel), host, ref remainingNode);
                            while (pcNode != null) {
                                if ((pcNode.ParentNode != null) && (pcNode.ParentNode.Tag is IGeneralGroup)) {
                                    ((IGeneralGroup)pcNode.ParentNode.Tag).DeleteHostLocally(host, true);
                                }
                                else {
                                    UnloadHostNode(pcNode);
                                }
                                remainingNode = null;
                                pcNode = FindHostNode(model.GetId(host.Group.Network.AdministratorModel), host, ref remainingNode);
                            }
                        }
                    }
                }
                finally {
                    tvMain.EndUpdate();
                }
            });
        }

        /// <summary>
        /// The new subgroup is loaded under the sender group's node. The same expand field decides
        /// whether that node opens.
        /// </summary>
        private void Group_GroupAdded(object sender, NetworkEventArgs e) {
            IGeneralGroup group = sender as IGeneralGroup;
            if (group == null || e.Group == null) return;
            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindGroupNode(model.GetId(group.Network.AdministratorModel), group);
                if (node != null) {
                    LoadGroup(e.Group, node, false);
                    if (group == expandGroupOnGroupOrHostAdded) {
                        node.Expanded = true;
                    }
                }
            });
        }

        #endregion

        #region Host

        /// <summary>
        /// A host can appear once in the network section and several times in the reports section.
        /// The two sections are therefore searched separately.
        /// </summary>
        private void Host_DataChanged(object sender, EventArgs e) {
            IGeneralHost host = sender as IGeneralHost;
            if (host == null) return;

            ControlsHelper.InvokeIfRequired(this, () => {
                //network section
                TreeListNode remainingNode = null;
                // FindHostNode is given the network node as its root, so only the first match
                // under the network is updated.
                TreeListNode node = FindHostNode(FindNetworkNode(model.GetId(host.Group.Network.AdministratorModel)), host, ref remainingNode);
                if (node != null) UpdateNode(node, host, false);

                //reports section
                remainingNode = null;
                node = FindHostNode(FindReportsNode(model.GetId(host.Group.Network.AdministratorModel)), host, ref remainingNode);
                // In the reports section, every matching node is updated.
                while (node != null) {
                    UpdateNode(node, host, false);
                    // Passing the last match back as remainingNode makes the next search continue
                    // after that node. Without it, the same node would be found forever.
                    remainingNode = node;
                    node = FindHostNode(FindReportsNode(model.GetId(host.Group.Network.AdministratorModel)), host, ref remainingNode);
                }
            });
        }

        #endregion

        #region Reports

        /// <summary>
        /// Applies the same merge-or-rebuild choice as AcService_NetworkChanged, this time to the
        /// reports node's Reporting/ReportsTree pair. Only the merge path expands the node
        /// afterwards.
        /// </summary>
        private void Reporting_ReportsChanged(object sender, EventArgs e) {
            Reporting reporting = sender as Reporting;
            if (reporting == null) return;

            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindReportsNode(model.GetId(reporting.AcService));
                if (node != null && node.Tag is KVPReportingReportsTree) {
                    KVPReportingReportsTree kvp = (KVPReportingReportsTree)node.Tag;
                    tvMain.BeginUpdate();
                    if (kvp.Value != null && kvp.Value == reporting.ReportsTree) {
                        MergeReports(node, reporting.ReportsTree);
                        node.Expanded = true;
                    }
                    else {
                        UnloadReportsNode(node);
                        LoadReports(reporting.ReportsTree, node);
                    }
                    tvMain.EndUpdate();
                }

            });
        }

        /// <summary>
        /// Locates the report group node by the id of its reporting's service and unloads it.
        /// </summary>
        private void Reports_GroupDeleted(object sender, ReportingEventArgs e) {
            if (e.Group == null || e.Group.Reporting == null || e.Group.Reporting.AcService == null) return;
            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindReportGroupNode(model.GetId(e.Group.Reporting.AcService), e.Group);
                UnloadReportGroupNode(node);
            });
        }

        /// <summary>
        /// A new top-level report group is loaded under the reports node, and that node is
        /// expanded.
        /// </summary>
        private void Reports_GroupAdded(object sender, ReportingEventArgs e) {
            if (e.Group == null) return;
            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindReportsNode(model.GetId(e.Group.Reporting.AcService));
                if (node != null) {
                    LoadReportGroup(e.Group, node);
                    node.Expanded = true;
                }
            });
        }

        /// <summary>
        /// Redraws a single report group node after its data changes.
        /// </summary>
        private void ReportGroup_DataChanged(object sender, EventArgs e) {
            RPReportGroup group = sender as RPReportGroup;
            if (group == null) return;

            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindReportGroupNode(model.GetId(group.Reporting.AcService), group);
                if (node != null) UpdateNode(node, group);
            });
        }

        /// <summary>
        /// Removes one predefined report's node from the tree.
        /// </summary>
        private void ReportGroup_ReportDeleted(object sender, ReportingEventArgs e) {
            if (e.Report == null || e.Report.Reporting == null || e.Report.Reporting.AcService == null) return;

            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindReportNode(model.GetId(e.Report.Reporting.AcService), e.Report);
                UnloadPredefinedReportNode(node);
            });
        }

        /// <summary>
        /// Adds the report under its group's node. The node is expanded only when this group is the
        /// one held in expandReportGroupOnGroupOrReportAdded.
        /// </summary>
        private void ReportGroup_ReportAdded(object sender, ReportingEventArgs e) {
            RPReportGroup group = sender as RPReportGroup;
            if (group == null || e.Report == null) return;
            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindReportGroupNode(model.GetId(group.Reporting.AcService), group);
                if (node != null) {
                    LoadPredefinedReport(e.Report, node);
                    if (group == expandReportGroupOnGroupOrReportAdded) {
                        node.Expanded = true;
                    }
                }
            });
        }

        /// <summary>
        /// Runs only when the sender is a report group, meaning a subgroup of it was removed.
        /// </summary>
        private void ReportGroup_GroupDeleted(object sender, ReportingEventArgs e) {
            if (!(sender is RPReportGroup) || e.Group == null || e.Group.Reporting == null || e.Group.Reporting.AcService == null) return;
            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindReportGroupNode(model.GetId(e.Group.Reporting.AcService), e.Group);
                UnloadReportGroupNode(node);
            });
        }

        /// <summary>
        /// The new report subgroup is loaded under the sender group's node, with the same expand
        /// rule as ReportGroup_ReportAdded.
        /// </summary>
        private void ReportGroup_GroupAdded(object sender, ReportingEventArgs e) {
            RPReportGroup group = sender as RPReportGroup;
            if (group == null || e.Group == null) return;
            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindReportGroupNode(model.GetId(group.Reporting.AcService), group);
                if (node != null) {
                    LoadReportGroup(e.Group, node);
                    if (group == expandReportGroupOnGroupOrReportAdded) {
                        node.Expanded = true;
                    }
                }
            });
        }

        /// <summary>
        /// Redraws the report's node. It returns early when the report has no Reporting, since that
        /// is needed to find the service id.
        /// </summary>
        private void Report_DataChanged(object sender, EventArgs e) {
            RPPredefinedReport report = sender as RPPredefinedReport;
            if (report == null || report.Reporting == null) return;

            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindReportNode(model.GetId(report.Reporting.AcService), report);
                if (node != null) UpdateNode(node, report);
            });
        }

        /// <summary>
        /// The sender must be a predefined report. The node removed is a network-style group node,
        /// found through the group's network and administrator model.
        /// </summary>
        private void Report_GroupDeleted(object sender, NetworkEventArgs e) {
            if (!(sender is RPPredefinedReport) || e.Group == null || e.Group.Network == null || e.Group.Network.AdministratorModel == null) return;
            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindGroupNode(model.GetId(e.Group.Network.AdministratorModel), e.Group);
                UnloadGroupNode(node);
            });
        }

        /// <summary>
        /// LoadGroup returns the node it created. That node is focused, so the new group under the
        /// report becomes the current selection.
        /// </summary>
        private void Report_GroupAdded(object sender, NetworkEventArgs e) {
            RPPredefinedReport report = sender as RPPredefinedReport;
            if (report == null || e.Group == null) return;
            ControlsHelper.InvokeIfRequired(this, () => {
                TreeListNode node = FindReportNode(model.GetId(report.Reporting.AcService), report);
                if (node != null) {
                    TreeListNode newNode = LoadGroup(e.Group, node, false);
                    if (newNode != null) {
                        tvMain.FocusedNode = newNode;
                    }
                }
            });
        }

        #endregion

        /// <summary>
        /// The tree is filled only when a model has already been assigned. The load is wrapped in
        /// BeginUpdate and EndUpdate so the tree redraws once at the end.
        /// </summary>
        private void NetworkTreeControl_Load(object sender, EventArgs e) {
            if (model != null) {
                try {
                    tvMain.BeginUpdate();
                    LoadModel(model);
                }
                finally {
                    tvMain.EndUpdate();
                }
            }
        }

        private void miAdministratorAddNetwork_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            AddNewNetwork();
        }

        /// <summary>
        /// Acts on the service of the current selection and does nothing when none is selected.
        /// </summary>
        private void miAcServiceDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            IGeneralACService acService = CurrentAcService;
            if (acService == null) return;
            DeleteAcService(acService);
        }

        private void miAcServiceEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            EditAcService();
        }

        /// <summary>
        /// Skips Connect when the service's communicator already reports a connection.
        /// </summary>
        private void miAcServiceConnect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            IGeneralACService acService = CurrentAcService;
            if (acService == null) return;
            if (acService.ACCommunicator.IsConnected) return;
            Connect(acService);
        }

        private void miAcServiceDisconnect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            DisconnectAcService();
        }

        /// <summary>
        /// The scan starts only after the user answers Yes. It is queued on the worker pool named
        /// by poolName as an ACServiceTask, so StartScanHosts runs as a pool task rather than
        /// inside the click handler.
        /// </summary>
        private void miScanHosts_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            IGeneralNetwork network = GetSelectedNetwork();
            if (network == null) return;
            if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETVIEWCTRL_Menu_ScanForHosts_Confirm], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                workerPoolManager.EnqueueTask(poolName, new ACServiceTask(network.AdministratorModel, RequestAction.StartScanHosts, () => generalPlugin.StartScanHosts(network, true)));
            }
        }

        private void miNetworkCCSettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            CCShowNetworkSettings();
        }
    }
}
