/*
 * Keeps the tree's nodes in step with the network and reporting model, and carries out node
 * actions the user picks. Unload routines take down a subtree, choosing each node's handler by the
 * runtime type of its Tag. Merge routines reconcile a node's existing children with a fresh
 * collection: they keep nodes whose Tag is the same instance, rebuild nodes that are only equal,
 * remove nodes with no match, and add whatever is left. UpdateNode overloads set a node's label,
 * icon and Tag, and move it when its label changes. Delete and show routines ask the user first,
 * then change data locally, enqueue a worker-pool task, or open a modal form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.UI.Forms;
using Action = Norravo.DRANENEX.Shared.Entities.RequestAction;
namespace Norravo.DRANENEX.Windows.UI.Controls
{
  public partial class NetworkTreeControl : XtraUserControl
  {
    /// <summary>
    /// Tears down a reporting node and all of its children, then detaches the node itself from its
    /// parent. Because Begin/End calls are paired in finally, the tree leaves update mode even if
    /// an unload throws.
    /// </summary>
    private void UnloadReportingNode(TreeListNode node)
    {
      if (node == null)
        return;
      try
      {
        tvMain.BeginUpdate();
        tvMain.BeginUnboundLoad();
        while (node.Nodes.Count > 0) UnloadNode(node.Nodes[0]);
        // The Tag has the same shape that UpdateNode(Reporting) stores, so its Key is the
        // Reporting object.
        if (node.Tag is KeyValuePair<Reporting, ReportsTree>) UnloadReporting(((KeyValuePair<Reporting, ReportsTree>)node.Tag).Key);
        if (node.ParentNode != null) node.ParentNode.Nodes.Remove(node);
      }
      finally
      {
        tvMain.EndUnboundLoad();
        tvMain.EndUpdate();
      }
    }

    /// <summary>
    /// Unlike UnloadReportingNode, this clears only the children and the ReportsTree (the Tag's
    /// Value) and leaves the node itself in the tree.
    /// </summary>
    private void UnloadReportsNode(TreeListNode node)
    {
      if (node == null)
        return;
      try
      {
        tvMain.BeginUpdate();
        tvMain.BeginUnboundLoad();
        while (node.Nodes.Count > 0) UnloadNode(node.Nodes[0]);
        if (node.Tag is KeyValuePair<Reporting, ReportsTree>) UnloadReports(((KeyValuePair<Reporting, ReportsTree>)node.Tag).Value);
      }
      finally
      {
        tvMain.EndUnboundLoad();
        tvMain.EndUpdate();
      }
    }

    /// <summary>
    /// Chooses a teardown routine from the Tag's runtime type. The reporting pair is checked first,
    /// and a Tag matching none of the types is left alone.
    /// </summary>
    private void UnloadNode(TreeListNode node)
    {
      if (node == null)
        return;
      if (node.Tag is KeyValuePair<Reporting, ReportsTree>)
      {
        UnloadReportingNode(node);
        return;
      }
      if (node.Tag is IGeneralGroup) UnloadGroupNode(node);
      else if (node.Tag is IGeneralHost) UnloadHostNode(node);
      else if (node.Tag is RPReportGroup) UnloadReportGroupNode(node);
      else if (node.Tag is RPPredefinedReport) UnloadPredefinedReportNode(node);
    }

    /// <summary>
    /// Reconciles a network node's group children with newNetwork.Groups. For example, with
    /// children A and B and new groups A (same instance) and C: A is merged in place, B is
    /// unloaded, and C stays in the list and is loaded at the end.
    /// </summary>
    private void MergeNetwork(TreeListNode node, IGeneralNetwork newNetwork)
    {
      if (node == null || newNetwork == null)
        return;
      List<HostGroup> list = newNetwork.Groups.ToList();
      // The children are copied to an array because unloading and loading change node.Nodes while
      // the loop runs.
      TreeListNode[] array = new TreeListNode[node.Nodes.Count];
      node.Nodes.CopyTo(array, 0);
      for (int i = 0; i < array.Length; i++)
      {
        TreeListNode treeListNode = array[i];
        IGeneralGroup generalGroup = treeListNode.Tag as IGeneralGroup;
        if (treeListNode == null || generalGroup == null)
          continue;
        // Matching uses Equals, so an equal group that is a different instance still counts as
        // found.
        IGeneralGroup newGroup = list.FirstOrDefault<HostGroup>((HostGroup ng) =>
        {
          return generalGroup.Equals(ng);
        });
        if (newGroup == null)
        {
          UnloadGroupNode(treeListNode);
          continue;
        }
        // For interface-typed variables, == compares references, so only the very same instance is
        // merged in place. An equal but different instance is rebuilt in the else branch.
        if (generalGroup == newGroup)
        {
          MergeGroup(treeListNode, newGroup);
          // Passing true skips repositioning, so the order of the top-level groups is left
          // unchanged here.
          UpdateNode(treeListNode, newGroup, true);
        }
        else
        {
          UnloadGroupNode(treeListNode);
          LoadGroup(generalGroup, node, false);
        }
        // Removing every equal entry leaves only groups that have no node yet, and these are
        // loaded below.
        list.RemoveAll((HostGroup ng) =>
        {
          return generalGroup.Equals(ng);
        });
      }
      // An empty node means nothing was kept, so the leftovers are loaded sorted by name. A group
      // without Settings sorts with an empty key. Otherwise they are appended unsorted, with false
      // as LoadGroup's last argument.
      if (node.Nodes.Count == 0)
      {
        foreach (IGeneralGroup group in (from g in list orderby g != null && g.Settings != null ? g.Settings.Name : string.Empty select g).ToList<IGeneralGroup>())
          LoadGroup(group, node, true);
        return;
      }
      foreach (IGeneralGroup group in list)
        LoadGroup(group, node, false);
    }

    /// <summary>
    /// Recursive counterpart of MergeNetwork for one group node, reconciling subgroups and hosts at
    /// the same time. Each child is sent to the group branch or the host branch by its Tag type.
    /// </summary>
    private void MergeGroup(TreeListNode node, IGeneralGroup group)
    {
      if (node == null || group == null)
        return;
      List<HostGroup> list = group.Groups.ToList<HostGroup>();
      List<Host> list2 = group.Hosts.ToList<Host>();
      TreeListNode[] array = new TreeListNode[node.Nodes.Count];
      node.Nodes.CopyTo(array, 0);
      for (int i = 0; i < array.Length; i++)
      {
        TreeListNode treeListNode = array[i];
        IGeneralGroup oldGroup = treeListNode.Tag as IGeneralGroup;
        IGeneralHost oldHost = treeListNode.Tag as IGeneralHost;
        if (treeListNode == null) continue;
        if (oldGroup != null)
        {
          IGeneralGroup newGroup = list.FirstOrDefault<HostGroup>((HostGroup ng) =>
          {
            return oldGroup.Equals(ng);
          });
          if (newGroup == null)
          {
            UnloadGroupNode(treeListNode);
          }
          else
          {
            if (oldGroup == newGroup)
            {
              MergeGroup(treeListNode, newGroup);
              // Here false allows a renamed subgroup to move through FindGroupNodeNewPosition.
              UpdateNode(treeListNode, newGroup, false);
            }
            else
            {
              UnloadGroupNode(treeListNode);
              LoadGroup(oldGroup, node, false);
            }
            list.RemoveAll((HostGroup ng) =>
            {
              return oldGroup.Equals(ng);
            });
          }
        }
        else if (oldHost != null)
        {
          IGeneralHost newHost = list2.FirstOrDefault<Host>((Host nh) =>
          {
            return oldHost.Equals(nh);
          });
          if (newHost == null)
          {
            UnloadHostNode(treeListNode);
          }
          else
          {
            // A host that is the same instance is refreshed in place without recursing, because
            // host nodes are not descended into here.
            if (oldHost == newHost)
            {
              UpdateNode(treeListNode, newHost, false);
            }
            else
            {
              UnloadHostNode(treeListNode);
              LoadHost(oldHost, node, false);
            }
            list2.RemoveAll((Host nh) =>
            {
              return oldHost.Equals(nh);
            });
          }
        }
      }
      // As in MergeNetwork, an empty node gets its leftovers sorted by name, groups before hosts.
      // A node that still has children gets them appended in collection order.
      if (node.Nodes.Count == 0)
      {
        foreach (IGeneralGroup group2 in (from g in list orderby g != null && g.Settings != null ? g.Settings.Name : string.Empty select g)
                    .ToList<IGeneralGroup>()) LoadGroup(group2, node, true);
        foreach (IGeneralHost host in (from h in list2
                   orderby h != null && h.Settings != null ? h.Settings.Name : string.Empty
                   select h).ToList<IGeneralHost>()) LoadHost(host, node, true);
        return;
      }
      foreach (IGeneralGroup group2 in list) LoadGroup(group2, node, false);
      foreach (IGeneralHost host in list2) LoadHost(host, node, false);
    }

    /// <summary>
    /// Reconciles report-group children with newReports.Groups using the same find, keep, rebuild
    /// or remove steps. Leftover groups are always appended without sorting.
    /// </summary>
    private void MergeReports(TreeListNode node, ReportsTree newReports)
    {
      if (node == null || newReports == null)
        return;
      List<RPReportGroup> list = newReports.Groups.ToList<RPReportGroup>();
      TreeListNode[] array = new TreeListNode[node.Nodes.Count];
      node.Nodes.CopyTo(array, 0);
      for (int i = 0; i < array.Length; i++)
      {
        TreeListNode treeListNode = array[i];
        RPReportGroup group = treeListNode.Tag as RPReportGroup;
        if (treeListNode == null || group == null)
          continue;
        RPReportGroup newGroup = list.FirstOrDefault<RPReportGroup>((RPReportGroup ng) =>
        {
          return group.Equals(ng);
        });
        if (newGroup == null)
        {
          // A report group that is no longer present is removed with UnloadReportGroupNode, as is
          // a replaced one below.
          UnloadReportGroupNode(treeListNode);
          continue;
        }
        if (group == newGroup)
        {
          UpdateNode(treeListNode, newGroup);
        }
        else
        {
          UnloadReportGroupNode(treeListNode);
          LoadReportGroup(group, node);
        }
        list.RemoveAll((RPReportGroup ng) =>
        {
          return group.Equals(ng);
        });
      }
      foreach (RPReportGroup reportGroup in list)
        LoadReportGroup(reportGroup, node);
    }

    /// <summary>
    /// Gives the node a fixed administrator label and icon 0. Neither argument is null-checked.
    /// </summary>
    private void UpdateNode(TreeListNode node, Model model)
    {
      node.SetValue(colMain, CultureManager.Strings[TRS.NETTREECTRL_Node_Administrator]);
      node.ImageIndex = 0;
      node.SelectImageIndex = 0;
      node.Tag = model;
    }

    /// <summary>
    /// The old label is read before it is overwritten so that a rename can be detected.
    /// </summary>
    private void UpdateNode(TreeListNode node, IGeneralACService acService)
    {
      if (acService != null && node != null)
      {
        object value = node.GetValue(colMain);
        string strA = value as string;
        // A network refresh in progress takes priority over a connect in progress, so only one
        // suffix is shown at a time.
        if (acService.Network != null && acService.Network.GetRunningOperations(Action.ACSERVICE_REFRESH).Length > 0)
        {
          node.SetValue(colMain,
            string.Format("{0} ({1})", acService.Name,
              CultureManager.Strings[TRS.NETTREECTRL_Node_Network_Refreshing]));
        }
        else if (acService.GetRunningOperations(Action.ACSERVICE_CONNECT).Length > 0)
        {
          node.SetValue(colMain,
            string.Format("{0} ({1})", acService.Name,
              CultureManager.Strings[TRS.NETTREECTRL_Node_Network_Connecting]));
        }
        else
          node.SetValue(colMain, acService.Name);
        node.ImageIndex = 1;
        node.SelectImageIndex = 1;
        node.Tag = new KeyValuePair<IGeneralACService, IGeneralNetwork>(acService, acService.Network);
        // The suffix makes the label differ from Name, so this also fires when an operation starts
        // or ends. For example, an old "Main (Connecting)" against Name "Main" compares non-zero
        // and the node is repositioned.
        if (strA == null || string.Compare(strA, acService.Name, StringComparison.InvariantCulture) != 0)
          tvMain.SetNodeIndex(node, FindNodeNewPosition(node.ParentNode, acService.Name, node.Id));
      }
    }

    /// <summary>
    /// Only the Tag is replaced, using the same pair shape as service nodes. The label and icon are
    /// left as they are.
    /// </summary>
    private void UpdateNode(TreeListNode node, IGeneralNetwork network)
    {
      if (network == null)
        return;
      node.Tag = new KeyValuePair<IGeneralACService, IGeneralNetwork>(network.AdministratorModel, network);
    }

    /// <summary>
    /// Neither node nor group is null-checked, and group.Settings must be non-null. An INACTIVE
    /// group uses icon 13 and every other type uses icon 2.
    /// </summary>
    private void UpdateNode(TreeListNode node, IGeneralGroup group, bool noPositionUpdate)
    {
      string strA = node.GetValue(colMain) as string;
      node.SetValue(colMain, group.Settings.Name);
      if (group.Settings.Type == GroupType.INACTIVE)
      {
        node.ImageIndex = 13;
        node.SelectImageIndex = 13;
      }
      else
      {
        node.ImageIndex = 2;
        node.SelectImageIndex = 2;
      }
      node.Tag = group;
      // The node moves only when repositioning is allowed and the name really changed, compared
      // under the invariant culture.
      if (!noPositionUpdate && (strA == null || string.Compare(strA, group.Settings.Name, StringComparison.InvariantCulture) != 0))
        tvMain.SetNodeIndex(node, FindGroupNodeNewPosition(node.ParentNode, group.Settings.Name, node.Id));
    }

    /// <summary>
    /// Maps the host state to an icon. Looping, CleaningMemory and NetworkScanning share icon 7,
    /// and a state not listed keeps the previous icon.
    /// </summary>
    private void UpdateNode(TreeListNode node, IGeneralHost host, bool noPositionUpdate)
    {
      if (node == null || host == null || host.Settings == null)
        return;
      string strA = node.GetValue(colMain) as string;
      node.SetValue(colMain, host.Settings.Name);
      node.Tag = host;
      if (host.State == HostState.Online)
      {
        node.ImageIndex = 4;
        node.SelectImageIndex = 4;
      }
      else if (host.State == HostState.Offline)
      {
        node.ImageIndex = 5;
        node.SelectImageIndex = 5;
      }
      else if (host.State == HostState.DataFetchError)
      {
        node.ImageIndex = 6;
        node.SelectImageIndex = 6;
      }
      else if (host.State == HostState.Looping)
      {
        node.ImageIndex = 7;
        node.SelectImageIndex = 7;
      }
      else if (host.State == HostState.FetchingData)
      {
        node.ImageIndex = 8;
        node.SelectImageIndex = 8;
      }
      else if (host.State == HostState.Inactive)
      {
        node.ImageIndex = 3;
        node.SelectImageIndex = 3;
      }
      else if (host.State == HostState.CleaningMemory)
      {
        node.ImageIndex = 7;
        node.SelectImageIndex = 7;
      }
      else if (host.State == HostState.NetworkScanning)
        node.ImageIndex = node.SelectImageIndex = 7;
      if (!noPositionUpdate && (strA == null || string.Compare(strA, host.Settings.Name, StringComparison.InvariantCulture) != 0))
        tvMain.SetNodeIndex(node, FindHostNodeNewPosition(node.ParentNode, host.Settings.Name, node.Id));
    }

    /// <summary>
    /// Stores the Reporting/ReportsTree pair that UnloadNode and UnloadReportingNode recognise,
    /// together with a fixed label and icon 9.
    /// </summary>
    private void UpdateNode(TreeListNode node, Reporting reporting)
    {
      if (reporting == null || node == null)
        return;
      node.SetValue(colMain, CultureManager.Strings[TRS.NETTREECTRL_Node_Reporting]);
      node.ImageIndex = 9;
      node.SelectImageIndex = 9;
      node.Tag = new KeyValuePair<Reporting, ReportsTree>(reporting, reporting.ReportsTree);
    }

    /// <summary>
    /// Updates only the Tag. The label and icon set by UpdateNode(Reporting) stay unchanged.
    /// </summary>
    private void UpdateNode(TreeListNode node, ReportsTree reports)
    {
      if (reports == null)
        return;
      node.Tag = new KeyValuePair<Reporting, ReportsTree>(reports.Reporting, reports);
    }

    /// <summary>
    /// The new title comes from RPHelper with "Group" passed as its second argument. When the title
    /// is unchanged the method returns before repositioning.
    /// </summary>
    private void UpdateNode(TreeListNode node, RPReportGroup group)
    {
      if (group == null || node == null)
        return;
      object value = node.GetValue(this.colMain);
      string str1 = value as string;
      string newTitle = RPHelper.FindReportGroupName(group, "Group");
      node.SetValue(this.colMain, newTitle);
      node.ImageIndex = 14;
      node.SelectImageIndex = 14;
      node.Tag = group;
      if (str1 != null && string.Compare(str1, newTitle, StringComparison.InvariantCulture) == 0)
        return;
      this.tvMain.SetNodeIndex(node, this.FindReportGroupNodeNewPosition(node.ParentNode, newTitle, node.Id));
    }

    private void UpdateNode(TreeListNode node, RPPredefinedReport predReport)
    {
      if (predReport == null || node == null)
        return;
      object value = node.GetValue(this.colMain);
      string str1 = value as string;
      string newTitle = RPHelper.FindReportName(predReport, "Report");
      node.SetValue(this.colMain, newTitle);
      // Views other than the four listed keep the PredefinedReport icon. The enum value is used
      // directly as the image index.
      NetworkTreeControl.IconIndex iconIndex = NetworkTreeControl.IconIndex.PredefinedReport;
      switch (predReport.DefaultView)
      {
        case RPReportChartView.Table:
          iconIndex = NetworkTreeControl.IconIndex.ChartTable;
          break;
        case RPReportChartView.CrossTable:
          iconIndex = NetworkTreeControl.IconIndex.ChartCrossTable;
          break;
        case RPReportChartView.Bar:
          iconIndex = NetworkTreeControl.IconIndex.ChartBar;
          break;
        case RPReportChartView.Pie:
          iconIndex = NetworkTreeControl.IconIndex.ChartPie;
          break;
      }
      node.ImageIndex = (int) iconIndex;
      node.SelectImageIndex = (int) iconIndex;
      node.Tag = predReport;
      if (str1 != null && string.Compare(str1, newTitle, StringComparison.InvariantCulture) == 0)
        return;
      // Report nodes are placed with the general FindNodeNewPosition, not a report-specific
      // finder.
      this.tvMain.SetNodeIndex(node, this.FindNodeNewPosition(node.ParentNode, newTitle, node.Id));
    }

    /// <summary>
    /// Refuses to delete a service while its communicator is connected. Otherwise, after a Yes, it
    /// deletes from the model and saves settings at once, without a worker task. acService is not
    /// null-checked.
    /// </summary>
    private void DeleteAcService(IGeneralACService acService)
    {
      if (acService.ACCommunicator.IsConnected)
        ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETTREECTRL_CannotDeleteOpenedConnectionText], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, null);
      else
      {
        if (ControlsHelper.MessageBox(string.Format(CultureManager.Strings[TRS.NETTREECTRL_Network_DeletePromptText], acService.Name), Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, null) != DialogResult.Yes)
          return;
        this.model.DeleteACService(acService);
        SettingsHelper.SaveSettings(false);
      }
    }

    private void DeleteGroup(IGeneralGroup group)
    {
      if (group == null)
        return;
      // The node is looked up by the id of the group's network administrator model. If no node is
      // found the method returns without asking the user.
      TreeListNode groupNode = this.FindGroupNode(this.model.GetId(group.Network.AdministratorModel), group);
      if (groupNode == null)
        return;
      if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETTREECTRL_Group_DeletePromptText], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, null) != DialogResult.Yes)
        return;
      // A group shown under a predefined report is removed from that report synchronously. Any
      // other group is deleted through a GROUP_DELETE task on the worker pool.
      if (groupNode.ParentNode != null && groupNode.ParentNode.Tag is RPPredefinedReport)
      {
        RPPredefinedReport predefinedReport = groupNode.ParentNode.Tag as RPPredefinedReport;
        if (predefinedReport == null)
          return;
        predefinedReport.DeleteGroup(group);
      }
      else if (group.ParentGroup == null)
      {
        // A root group, with no ParentGroup, is deleted from its network. A nested group is
        // deleted from its parent group in the next branch.
        this.workerPoolManager.EnqueueTask(this.poolName, new ACServiceTask(group.AcService, Action.GROUP_DELETE, new ACServiceTask.SimpleACRequestInvoker(() => this.generalPlugin.DeleteGroup(group.Network, group))));
      }
      else
      {
        this.workerPoolManager.EnqueueTask(this.poolName, new ACServiceTask(group.AcService, Action.GROUP_DELETE, new ACServiceTask.SimpleACRequestInvoker(() => this.generalPlugin.DeleteGroup(group.ParentGroup, group))));
      }
    }

    private void DeleteRegularHost(IGeneralHost host)
    {
      if (host == null)
        return;
      if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETTREECTRL_Host_DeletePromptText], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, null) != DialogResult.Yes)
        return;
      // The delete runs later on the worker pool under HOST_DELETE, so this method returns before
      // the host is gone.
      this.workerPoolManager.EnqueueTask(this.poolName, new ACServiceTask(host.AcService, Action.HOST_DELETE, new ACServiceTask.SimpleACRequestInvoker(() => this.generalPlugin.DeleteHost(host))));
    }

    private void DeleteTemporaryGroupHost(IGeneralHost host, IGeneralGroup group)
    {
      if (host == null || group == null)
        return;
      if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETTREECTRL_Host_DeletePromptText], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, null) != DialogResult.Yes)
        return;
      // A host of a temporary group is removed locally through the group and no service task is
      // enqueued.
      group.DeleteHostLocally(host, true);
    }

    private void DeletePredefinedReport(RPPredefinedReport report)
    {
      if (report == null)
        return;
      if (ControlsHelper.MessageBox(string.Format(CultureManager.Strings[TRS.NETTREECTRL_Report_DeletePromptText], RPHelper.FindReportName(report, "Report")), Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, null) != DialogResult.Yes)
        return;
      // The task is queued on the service of the report's Reporting object, and the lambda
      // captures the report.
      this.workerPoolManager.EnqueueTask(this.poolName, new ACServiceTask(report.Reporting.AcService, Action.RP_REPORT_DELETE, new ACServiceTask.SimpleACRequestInvoker(() => this.rpPlugin.DeletePredefinedReport(report))));
    }

    /// <summary>
    /// Shows the dialog modally and calls Cleanup after it closes. host is not null-checked, since
    /// host.Group is read right away.
    /// </summary>
    private void ShowHostProperties(IGeneralHost host)
    {
      HostPropertiesForm hostPropertiesForm = new HostPropertiesForm();
      hostPropertiesForm.Initialize(host, host.Group);
      hostPropertiesForm.ShowDialog();
      hostPropertiesForm.Cleanup();
    }

    private void ShowHostCCSettings(ICCHost host)
    {
      if (host == null)
        return;
      // The cast throws if host does not also implement IGeneralHost. When CC is not enabled the
      // user sees a not-purchased message instead of the form.
      if (!((IGeneralHost)host).IsCCEnabled)
        ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETTREECTRL_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
      else
      {
        CCSettingsForm ccSettingsForm = new CCSettingsForm();
        ccSettingsForm.Initialize(host);
        ccSettingsForm.ShowDialog();
        ccSettingsForm.Cleanup();
      }
    }

    private void ShowHostDFSettings(IDFHost host)
    {
      if (host == null)
        return;
      // Same rule as the CC path: the host must implement IGeneralHost, and DF must be enabled
      // before the settings form opens.
      if (!((IGeneralHost)host).IsDFEnabled)
        ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETTREECTRL_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
      else
      {
        var  dfSettingsForm = new DFSettingsForm();
        dfSettingsForm.Initialize(host);
        dfSettingsForm.ShowDialog();
        dfSettingsForm.Cleanup();
      }
    }
  }
}
