/*
 * Handles the context-menu commands and focus events of a DevExpress tree that lists
 * administration services, their networks, groups, hosts and predefined reports. Network and group
 * commands usually ask for Yes/No confirmation, then start a bulk operation and raise an
 * action-taken event naming the affected network service, group or host. Host commands mostly run
 * without confirmation and act on whatever host is currently selected. Focus, expand and collapse
 * are allowed only when the recorded `lastButton` is Left, Right or None. After a node gains
 * focus, the handler sends out a selection event chosen by the node's `Tag` type, and it raises
 * the service-changed event whenever the owning service differs from `previousAcService`.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.UI.Forms;


namespace Norravo.DRANENEX.Windows.UI.Controls
{
	public partial class NetworkTreeControl : XtraUserControl
	{
		#region ACService related event handlers

		#region Network context menu events

		/// <summary>
		/// Opens DF settings only when the selected network implements `IDFNetwork`; a network of
		/// another kind does nothing here.
		/// </summary>
		private void miNetworkDFSettings_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The `is` test is also false for null, so having no network selected returns here as
			// well.
			if (!(GetSelectedNetwork() is IDFNetwork))
				return;

			ShowNetworkDFSettings(GetSelectedNetwork() as IDFNetwork);
		}

		private void miNetworkAddNewGroup_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddNetworkGroup();
		}

		private void miNetworkInstallClient_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The confirmation text is filled in with `AllHostsCount` of the selected network, so
			// the user sees how many hosts the install will reach before answering.
			if (ControlsHelper.MessageBox(string.Format(CultureManager.Strings[TRS.NETVIEWCTRL_Menu_InstallAgent_Confirm], GetSelectedNetwork().AllHostsCount), Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				InstallAgentOnNetwork();
		}

		private void miNetworkUpgradeClient_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (ControlsHelper.MessageBox(string.Format(CultureManager.Strings[TRS.NETVIEWCTRL_Menu_UpgradeAgent_Confirm], GetSelectedNetwork().AllHostsCount), Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				UpgradeAgentOnNetwork();
		}

		/// <summary>
		/// Uninstall is shown as a modal form instead of a direct call, and the form's steps run in
		/// order: `Initialize` with the target, then the mode, then `ShowDialog` (which blocks
		/// until closed), then `Cleanup`.
		/// </summary>
		private void miNetworkUninstallClient_ItemClick(object sender, ItemClickEventArgs e)
		{
			IGeneralNetwork selectedNetwork = GetSelectedNetwork();

			// With no network selected, no dialog is shown at all.
			if (selectedNetwork == null)
				return;

			if (ControlsHelper.MessageBox(string.Format(CultureManager.Strings[TRS.NETVIEWCTRL_Menu_UninstallAgent_Confirm], GetSelectedNetwork().AllHostsCount), Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				InstallClientForm frmInstallClient = new InstallClientForm();
				frmInstallClient.Initialize(selectedNetwork);
				// `WorkMode` is set after `Initialize`, so the form shares its install setup with
				// install but runs in uninstall mode.
				frmInstallClient.WorkMode = InstallClientForm.Mode.Uninstall;
				frmInstallClient.ShowDialog();
				// `Cleanup` runs only after the modal dialog returns, however the user closed it.
				frmInstallClient.Cleanup();
			}
		}

		private void miNetworkRefresh_ItemClick(object sender, ItemClickEventArgs e)
		{
			RefreshNetwork(null);
		}

		private void miNetworkPerformAudit_ItemClick(object sender, ItemClickEventArgs e)
		{
			// An audit starts only after the user confirms; answering No leaves the network
			// untouched.
			if (ControlsHelper.MessageBox(string.Format(CultureManager.Strings[TRS.NETVIEWCTRL_Menu_AuditNetwork_Confirm], GetSelectedNetwork().AllHostsCount), Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				PerformNetworkAudit();
		}

		private void miNetworkDFDefragSystemDrives_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (ControlsHelper.MessageBox(string.Format(CultureManager.Strings[TRS.NETVIEWCTRL_Menu_DFDefrag_Confirm], GetSelectedNetwork().AllHostsCount), Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				DFDefragNetworkSystemDrives();
				// The action-taken event is raised with no host or group and only
				// `CurrentAcService`, marking a network-wide action; it fires only after the user
				// confirms and the defrag call has been made.
				FireActionTakenEvent(null, null, CurrentAcService, RequestAction.DFDefragSystemDrives);
			}
		}

		private void miNetworkDFAnalyzeSystemDrives_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (ControlsHelper.MessageBox(string.Format(CultureManager.Strings[TRS.NETVIEWCTRL_Menu_DFAnalyze_Confirm], GetSelectedNetwork().AllHostsCount), Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				DFAnalyzeNetworkSystemDrives();
				// Same order as defrag: the analyze operation first, then the event with only the
				// current service set.
				FireActionTakenEvent(null, null, CurrentAcService, RequestAction.DFAnalyseSystemDrives);
			}
		}

		private void miNetworkCCAnalyze_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (ControlsHelper.MessageBox(string.Format(CultureManager.Strings[TRS.NETVIEWCTRL_Menu_CCAnalyze_Confirm], GetSelectedNetwork().AllHostsCount), Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				CCAnalyzeNetwork();
				FireActionTakenEvent(null, null, CurrentAcService, RequestAction.CCAnalyse);
			}
		}

		private void miNetworkCCClean_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (ControlsHelper.MessageBox(string.Format(CultureManager.Strings[TRS.NETVIEWCTRL_Menu_CCClean_Confirm], GetSelectedNetwork().AllHostsCount), Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// The trial-check event is raised before the clean starts, then the clean runs,
				// then the action-taken event. Every clean and registry-clean handler for networks
				// and groups uses this order.
				FireTrialCheckCleanClickedEvent();
				CCCleanNetwork();
				FireActionTakenEvent(null, null, CurrentAcService, RequestAction.CCClean);
			}
		}
		
		private void miNetworkCCRegistryClean_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Registry clean uses its own confirmation string but follows the same three steps as
			// the plain clean above.
			if (ControlsHelper.MessageBox(string.Format(CultureManager.Strings[TRS.NETVIEWCTRL_Menu_CCRegistryClean_Confirm], GetSelectedNetwork().AllHostsCount), Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				FireTrialCheckCleanClickedEvent();
				CCRegistryCleanNetwork();
				FireActionTakenEvent(null, null, CurrentAcService, RequestAction.CCRegClean);
			}
		}

		#endregion // Network context menu events

		#endregion ACService related event handlers

		#region Groups related event handlers

		#region Group context menu events

		/// <summary>
		/// A new subgroup needs a selected parent group; with none, no form opens.
		/// </summary>
		private void miGroupAddNewGroup_ItemClick(object sender, ItemClickEventArgs e)
		{
			IGeneralGroup parentGroup = GetSelectedGroup();

			if (parentGroup == null)
				return;

			// `expandGroupOnGroupOrHostAdded` holds the parent only while the modal form is open
			// and is reset to null right after, so it names a group only for additions made
			// through this dialog.
			expandGroupOnGroupOrHostAdded = parentGroup;

			NewGroupForm frmNewGroup = new NewGroupForm();
			// The form receives the credentials stored in the settings of the parent's network
			// administrator model.
			frmNewGroup.Initialize(parentGroup, parentGroup.Network.AdministratorModel.Settings.Credentials);
			frmNewGroup.ShowDialog();
			frmNewGroup.Cleanup();

			expandGroupOnGroupOrHostAdded = null;
		}

		private void miGroupAddNewHost_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Adding a host is handed to `AddGroupHost`, which reads the current group selection
			// itself.
			AddGroupHost();
		}

		private void miGroupProperties_ItemClick(object sender, ItemClickEventArgs e)
		{
			EditGroup();
		}

		private void miGroupCCSettings_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Display selected group CCF settings
			CCShowGroupSettings();
		}

		private void miGroupDFSettings_ItemClick(object sender, ItemClickEventArgs e)
		{
			// DF settings apply only to groups that implement `IDFGroup`; other groups and a null
			// selection return.
			if (!(GetSelectedGroup() is IDFGroup))
				return;

			ShowGroupDFSettings(GetSelectedGroup() as IDFGroup);
		}

		private void miGroupDelete_ItemClick(object sender, ItemClickEventArgs e)
		{
			IGeneralGroup group = GetSelectedGroup();

			// Deletion needs a selected group; `DeleteGroup` receives the exact instance checked
			// here.
			if (group == null)
				return;

			DeleteGroup(group);
		}

		private void miGroupAnalyze_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Group confirmations use fixed strings without a host count, unlike the network
			// confirmations above, which format in `AllHostsCount`.
			if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.GROUPSMRCTRL_Menu_CC_Analyze_Confirm], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				CCAnalyzeGroup();
				// The group passed to the event is read from the selection again after the analyze
				// call, with host and service left null.
				FireActionTakenEvent(null, GetSelectedGroup(), null, RequestAction.CCAnalyse);
			}
		}

		private void miGroupClean_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.GROUPSMRCTRL_Menu_CC_Clean_Confirm], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Same order as the network clean: trial-check event, then clean, then
				// action-taken event for the selected group.
				FireTrialCheckCleanClickedEvent();
				CCCleanGroup();
				FireActionTakenEvent(null, GetSelectedGroup(), null, RequestAction.CCClean);
			}
		}

		private void miGroupCCRegistryClean_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.GROUPSMRCTRL_Menu_CC_RegistryClean_Confirm], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				FireTrialCheckCleanClickedEvent();
				CCRegistryCleanGroup();
				FireActionTakenEvent(null, GetSelectedGroup(), null, RequestAction.CCRegClean);
			}
		}

		private void miGroupInstallClient_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Install on a group goes straight to `InstallAgentOnGroup` after confirmation; only
			// uninstall uses the modal form.
			if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.GROUPSMRCTRL_Menu_InstallAgent_Confirm], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				InstallAgentOnGroup();
		}

		private void miGroupUpgradeClient_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.GROUPSMRCTRL_Menu_UpgradeAgent_Confirm], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				UpgradeAgentOnGroup();
		}

		private void miGroupUninstallClient_ItemClick(object sender, ItemClickEventArgs e)
		{
			IGeneralGroup selectedGroup = GetSelectedGroup();

			if (selectedGroup == null)
				return;

			// The null check happens before the confirmation, so no question is asked when no
			// group is selected.
			if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.GROUPSMRCTRL_Menu_UninstallAgent_Confirm], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				InstallClientForm frmInstallClient = new InstallClientForm();
				// Same form steps as the network uninstall, but initialized with the group instead
				// of a network.
				frmInstallClient.Initialize(selectedGroup);
				frmInstallClient.WorkMode = InstallClientForm.Mode.Uninstall;
				frmInstallClient.ShowDialog();
				frmInstallClient.Cleanup();
			}
		}

		private void miGroupReloadADGroup_ItemClick(object sender, ItemClickEventArgs e)
		{
			IGeneralGroup selectedGroup = GetSelectedGroup();

			if (selectedGroup == null)
				return;

			// `ReloadAD` receives the group captured before the dialog, not a fresh read of the
			// selection.
			if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.GROUPSMRCTRL_Menu_ReloadAD_Confirm], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				ReloadAD(selectedGroup);
		}

		private void miGroupPerformAudit_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The group audit asks for confirmation first; the audit call itself reads the
			// selection.
			if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.GROUPSMRCTRL_Menu_AuditGroup_Confirm], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				PerformGroupAudit();
		}

		private void miGroupRefresh_ItemClick(object sender, ItemClickEventArgs e)
		{
			IGeneralGroup selectedGroup = GetSelectedGroup();

			if (selectedGroup == null)
				return;

			// Calls `Refresh` with the group as its argument, and only when a group is selected.
			Refresh(selectedGroup);
		}

		private void miGroupDefragSystemDrives_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.GROUPSMRCTRL_Menu_DF_DefragSystemDrives_Confirm], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				DFDefragGroupSystemDrives();
				// The event is raised only after the defrag call, with the selected group and no
				// host or service.
				FireActionTakenEvent(null, GetSelectedGroup(), null, RequestAction.DFDefragSystemDrives);
			}
		}

		private void miGroupAnalyzeSystemDrives_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.GROUPSMRCTRL_Menu_AnalyzeSystemDrives_Confirm], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				DFAnalyzeGroupSystemDrives();
				// Analyze follows the same pattern as defrag: operation first, then an event
				// carrying the group.
				FireActionTakenEvent(null, GetSelectedGroup(), null, RequestAction.DFAnalyseSystemDrives);
			}
		}

		#endregion // Group context menu events

		#endregion Groups related event handlers

		#region Hosts related event handlers

		#region Host context menu events

		private void miHostMoveToGroup_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The target group comes from the clicked menu item's `Tag`; `as` gives null when the
			// Tag is not an `IGeneralGroup`.
			MoveHostToGroup(GetSelectedHost(), e.Item.Tag as IGeneralGroup);
		}

		private void miHostProperties_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Host actions below pass null and let the called method work from the current
			// selection.
			EditHost(null);
		}

		private void miHostCCSettings_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Display selected host CCF settings
			CCShowHostSettings(null);
		}

		/// <summary>
		/// DF settings open only for hosts implementing `IDFHost`; any other host, or no host,
		/// returns.
		/// </summary>
		private void miHostDFSettings_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!(GetSelectedHost() is IDFHost))
				return;

			ShowHostDFSettings(GetSelectedHost() as IDFHost);
		}

		private void miHostDelete_ItemClick(object sender, ItemClickEventArgs e)
		{
			IGeneralHost host = GetSelectedHost();
			// A host can appear under more than one tree group, so the group is taken from the
			// host's place in the tree, not from the host object.
			IGeneralGroup group = GetSelectedHostTreeGroup();

			// Both the host and its tree group must exist, or nothing is deleted.
			if (host == null || group == null)
				return;

			// Under a group whose settings type is `Custom`, the host is only removed from that
			// group; under any other group type it is deleted as a regular host.
			if (group != null && group.Settings != null && group.Settings.Type == GroupType.Custom) // Temporary groups
			{
				DeleteTemporaryGroupHost(host, group);
			}
			else // Regular hosts
			{
				DeleteRegularHost(host);
			}
		}

		private void miHostCCAnalyze_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Host-level analyze starts at once with no confirmation; the event carries only the
			// host.
			CCAnalyzeHost(null);
			FireActionTakenEvent(GetSelectedHost(), null, null, RequestAction.CCAnalyse);
		}

		private void miHostCCClean_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The trial-check event comes first, as in the group and network cleans; here no
			// confirmation is asked.
			FireTrialCheckCleanClickedEvent();
			CCCleanHost(null);
			FireActionTakenEvent(GetSelectedHost(), null, null, RequestAction.CCClean);
		}

		private void miHostCCRegistryClean_ItemClick(object sender, ItemClickEventArgs e)
		{
			FireTrialCheckCleanClickedEvent();
			// In this handler the action-taken event is raised before the registry clean is
			// called, the reverse of the order in the plain host clean above.
			FireActionTakenEvent(GetSelectedHost(), null, null, RequestAction.CCRegClean);
			CCRegistryCleanHost(null);
		}

		private void miHostInstallClient_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The warning box offers only OK, so the install goes ahead whatever the user does
			// with it.
			ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETVIEWCTRL_RemoteInstall_Warning], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			InstallAgentOnHost(null);
		}

		private void miHostUpgradeClient_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Upgrade shows the same remote-install warning and proceeds in the same way.
			ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETVIEWCTRL_RemoteInstall_Warning], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			UpgradeAgentOnHost(null);
		}

		private void miHostUninstallClient_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Uninstall shows its own warning text, again with only OK, before the agent is
			// removed.
			ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETVIEWCTRL_RemoteUninstall_Warning], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			UninstallAgentOnHost(null);
		}

		private void miHostRestartClient_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Restart runs immediately, with neither warning nor confirmation.
			RestartAgentOnHost(null);
		}

		private void miHostRefresh_ItemClick(object sender, ItemClickEventArgs e)
		{
			IGeneralHost selectedHost = GetSelectedHost();
			ICCHost ccHost = selectedHost as ICCHost;
			IDFHost dfHost = selectedHost as IDFHost;

			// Refresh proceeds only for a host that implements both `ICCHost` and `IDFHost`; a
			// host implementing only one of them is skipped.
			if (selectedHost == null || ccHost == null || dfHost == null)
				return;

			ForceRefreshHost(selectedHost);
		}

		private void miHostPerformAudit_ItemClick(object sender, ItemClickEventArgs e)
		{
			PerformHostAudit(null);
		}

		private void miHostDFAnalyzeSystemDrive_ItemClick(object sender, ItemClickEventArgs e)
		{
			DFAnalyzeHostSystemDrive(null);
			FireActionTakenEvent(GetSelectedHost(), null, null, RequestAction.DFAnalyseSystemDrives);
		}

		private void miHostDFDefragSystemDrive_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Host defrag reuses the group's defrag confirmation string; it is the only host
			// action here that asks Yes/No.
			if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.GROUPSMRCTRL_Menu_DF_DefragSystemDrives_Confirm], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				DFDefragHostSystemDrive(null);
				FireActionTakenEvent(GetSelectedHost(), null, null, RequestAction.DFDefragSystemDrives);
			}
		}

		private void miHostRemoteDesktop_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Remote desktop is handed to `RunRemoteDesktop`, which reads the selection itself.
			RunRemoteDesktop();
		}

		#endregion // Host context menu events

		#endregion Hosts related event handlers

		#region Reports related event handlers

		#region Predefined reports

		#region Predefined reports context menu events

		private void miReportEdit_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Editing needs a selected predefined report; with none, no form is created.
			RPPredefinedReport selectedReport = GetSelectedPredefinedReport();

			if (selectedReport == null)
				return;

			PredefinedReportForm frmReport = new PredefinedReportForm();
			// The form is initialized in Edit mode with the current service's `Reporting`, and
			// only then given the report, before it is shown modally and cleaned up.
			frmReport.Initialize(CurrentAcService.Reporting, PredefinedReportForm.PredefinedReportFormMode.Edit);
			frmReport.PredefinedReport = selectedReport;
			frmReport.ShowDialog();
			frmReport.Cleanup();
		}

		private void miReportRemove_ItemClick(object sender, ItemClickEventArgs e)
		{
			RPPredefinedReport selectedReport = GetSelectedPredefinedReport();

			if (selectedReport == null)
				return;

			// Removal hands the selected report to `DeletePredefinedReport`.
			DeletePredefinedReport(selectedReport);
		}

		private void miReportRun_ItemClick(object sender, ItemClickEventArgs e)
		{
			RPPredefinedReport selectedReport = GetSelectedPredefinedReport();

			if (selectedReport == null)
				return;

			// Running a report is not done here; the handler only raises an event carrying the
			// selected report for a listener to handle.
			FirePredefinedReportRunClickedEvent(selectedReport);
		}

		#endregion Predefined reports context menu events

		#endregion Predefined reports

		#endregion Reports related event handlers

		/// <summary>
		/// Overrided Select event to prevent users from selecting nodes with keyboard, but allow mouse selection
		/// </summary>
		/// <param name="sender">The object that raised the event</param>
		/// <param name="e">An EventArgs that contains the event data</param>
		private void tvMain_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
		{
			// Focus is allowed only when the last recorded button is Left, Right or None; any
			// other value, such as Middle or an X button, cancels the focus change.
			if (lastButton != MouseButtons.Left && lastButton != MouseButtons.Right && lastButton != MouseButtons.None)
			{
				e.CanFocus = false;
				return;
			}
		}

		/// <summary>
		/// Overrided Expand event to prevent users from expanding nodes with keyboard, but allow mouse expanding
		/// </summary>
		/// <param name="sender">The object that raised the event</param>
		/// <param name="e">An EventArgs that contains the event data</param>
		private void tvMain_BeforeExpand(object sender, BeforeExpandEventArgs e)
		{
			// Same button rule as focusing: any value of `lastButton` other than Left, Right or
			// None blocks the expand.
			if (lastButton != MouseButtons.Left && lastButton != MouseButtons.Right && lastButton != MouseButtons.None)
				e.CanExpand = false;
		}

		/// <summary>
		/// Overrided Collapse event to prevent users from collapsing nodes with keyboard, but allow mouse collapsing
		/// </summary>
		/// <param name="sender">The object that raised the event</param>
		/// <param name="e">An EventArgs that contains the event data</param>
		private void tvMain_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
		{
			// The same rule is applied to collapsing.
			if (lastButton != MouseButtons.Left && lastButton != MouseButtons.Right && lastButton != MouseButtons.None)
				e.CanCollapse = false;
		}

		/// <summary>
		/// Occurs then user selects network tree node
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A NodeEventArgs that contains the event data.</param>
		private void tvMain_AfterFocusNode(object sender, NodeEventArgs e)
		{
			// `nextOriginator` and `nextCCSection` are used once: they are captured and reset to
			// `Default` before any event fires, so a value set for one selection never carries
			// over to the next. Only the host branch passes them on.
			Plugin originator = nextOriginator;
			CCSection ccSection = nextCCSection;

			nextOriginator = Plugin.Default;
			nextCCSection = CCSection.Default;

			// The focused node is repainted at once (`Update` paints invalidated areas right away)
			// before any listener runs.
			tvMain.InvalidateNode(e.Node);
			Update();

			// Selecting the root always raises the service-changed event and then clears
			// `previousAcService`, so the next selection under any service raises it again.
			if (e.Node == tvMain.Nodes[0]) // Root
			{
				FireCurrentAcServiceChangedEvent();
				previousAcService = null;
				FireAdministratorSelectedEvent();
			}
			else if (e.Node.Tag is KeyValuePair<IGeneralACService, IGeneralNetwork>) // Network
			{
				// A network node's `Tag` is a pair of service and network; only the service key is
				// compared and remembered.
				KeyValuePair<IGeneralACService, IGeneralNetwork> kvp = (KeyValuePair<IGeneralACService, IGeneralNetwork>)e.Node.Tag;

				// Service-changed fires only when the service differs. For example, selecting two
				// hosts of the same service in a row fires it for the first host only.
				if (previousAcService != kvp.Key)
					FireCurrentAcServiceChangedEvent();

				previousAcService = kvp.Key;

				FireAcServiceSelectedEvent(kvp.Key);
			}
			else if (e.Node.Tag is IGeneralGroup) // Group
			{
				// For a group, the owning service is found through its network's
				// `AdministratorModel`.
				if (previousAcService != ((IGeneralGroup)e.Node.Tag).Network.AdministratorModel)
					FireCurrentAcServiceChangedEvent();

				previousAcService = ((IGeneralGroup)e.Node.Tag).Network.AdministratorModel;

				IGeneralGroup group = (IGeneralGroup)e.Node.Tag;

				FireGroupSelectedEvent(group);
			}
			else if (e.Node.Tag is IGeneralHost) // Host
			{
				// For a host, the service is found one level further up, through
				// `Group.Network.AdministratorModel`.
				if (previousAcService != ((IGeneralHost)e.Node.Tag).Group.Network.AdministratorModel)
					FireCurrentAcServiceChangedEvent();

				previousAcService = ((IGeneralHost)e.Node.Tag).Group.Network.AdministratorModel;

				FireHostSelectedEvent(e.Node.Tag as IGeneralHost, originator, ccSection);
			} // Reports
			else if (e.Node.Tag is RPReportGroup) // Reports group - Predefined or Custom report.
			{
				RPReportGroup reportGroup = e.Node.Tag as RPReportGroup;

				// Here `previousAcService` is assigned only inside the check; the result is the
				// same as the other branches, because otherwise it already equals the report
				// group's service.
				if (previousAcService != reportGroup.Reporting.AcService)
				{
					FireCurrentAcServiceChangedEvent();
					previousAcService = reportGroup.Reporting.AcService;
				}

				FireReportsGroupSelectedEvent(reportGroup);
			}
			else if (e.Node.Tag is KeyValuePair<Reporting, ReportsTree>) // Reports tree
			{
				// The reports-tree node's `Tag` pairs `Reporting` with `ReportsTree`; the service
				// comes from the `Reporting` key.
				KeyValuePair<Reporting, ReportsTree> selectedPair = (KeyValuePair<Reporting, ReportsTree>)e.Node.Tag;

				if (previousAcService != selectedPair.Key.AcService)
					FireCurrentAcServiceChangedEvent();

				previousAcService = selectedPair.Key.AcService;

				FireReportsSelectedEvent(selectedPair.Key);
			}
			else if (e.Node.Tag is RPPredefinedReport) // Predefined report
			{
				// For a predefined report, the service is taken from its `Reporting.AcService`. A
				// node whose `Tag` matches none of these types gets only the repaint above and
				// raises no event.
				if (previousAcService != ((RPPredefinedReport)e.Node.Tag).Reporting.AcService)
					FireCurrentAcServiceChangedEvent();

				previousAcService = ((RPPredefinedReport)e.Node.Tag).Reporting.AcService;

				FirePredefinedReportSelectedEvent(e.Node.Tag as RPPredefinedReport);
			}
		}

		/// <summary>
		/// Occurs then user changes network tree node focus
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A FocusedNodeChangedEventArgs that contains the event data.</param>
		private void tvMain_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
		}

		
	} // class NetworkTreeControl
}
