/*
 * Carries out network-tree commands on groups and hosts, and reacts to model and access-control
 * service events. Public actions take their target from an argument or from the tree selection.
 * They then either open a modal form (install, upgrade, uninstall, move, restart) or queue an
 * ACServiceTask on the shared worker pool under poolName. Event handlers may run off the UI
 * thread, so they go through ControlsHelper.InvokeIfRequired before touching tvMain or showing
 * messages. A successful login zeroes a per-service license counter, reloads the service node and
 * queues its start-up requests. Losing the connection of a logged-in service unloads its node and
 * drops its queued tasks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Entities;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.UI.Forms;

namespace Norravo.DRANENEX.Windows.UI.Controls
{

	public partial class NetworkTreeControl : DevExpress.XtraEditors.XtraUserControl
	{
		#region PUBLIC group actions

		/// <summary>
		/// Works on the selected group only; the group is passed on as IDFGroup via 'as', so a
		/// group without that interface arrives as null.
		/// </summary>
		public void DFDefragGroupSystemDrives() {
			IGeneralGroup group = GetSelectedGroup();
			if (group == null) {
				return;
			}
			DefragSystemDrives(group as IDFGroup);
		}

		public void DFShowGroupSettings() {
			// The 'as' cast folds two cases into one early return: nothing selected, or a selected
			// group that is not an IDFGroup.
			IDFGroup group = GetSelectedGroup() as IDFGroup;
			if (group == null) {
				return;
			}
			ShowGroupDFSettings(group);
		}

		/// <summary>
		/// The form runs modally, and Cleanup is called only after the dialog has closed; install,
		/// upgrade and uninstall share this form and differ only in WorkMode.
		/// </summary>
		public void InstallAgentOnGroup() {
			IGeneralGroup group = GetSelectedGroup();
			if (group == null) {
				return;
			}

			InstallClientForm form = new InstallClientForm();
			form.Initialize(group);
			form.WorkMode = InstallClientForm.Mode.Install;
			form.ShowDialog();
			form.Cleanup();
		}

		public void UpgradeAgentOnGroup() {
			IGeneralGroup group = GetSelectedGroup();
			if (group == null) {
				return;
			}

			InstallClientForm form = new InstallClientForm();
			form.Initialize(group);
			form.WorkMode = InstallClientForm.Mode.Upgrade;
			form.ShowDialog();
			form.Cleanup();
		}

		/// <summary>
		/// Queues the move on the worker pool rather than running it here, tagged with the host's
		/// service so the task can be removed with that service's other queued tasks; a null host
		/// or group does nothing.
		/// </summary>
		public void MoveHostToGroup(IGeneralHost host, IGeneralGroup group) {
			if ((group != null) && (host != null))
				workerPoolManager.EnqueueTask(poolName,
					new ACServiceTask(host.AcService, RequestAction.MoveHostToGroup,
					                  (() => generalPlugin.MoveHostToGroup(group, host))));
		}

		/// <summary>
		/// Moves several hosts in one modal run, with all requests sent through the target group's
		/// service rather than each host's own.
		/// </summary>
		public void MoveHostsToGroup(List<IGeneralHost> hosts, IGeneralGroup targetGroup)
		{
			ModalActionForm form = new ModalActionForm();
			form.Prompt = CultureManager.Strings[TRS.GROUPVIEWCTRL_MoveHostsToGroup_Prompt];

			List<ACServiceTask.SimpleACRequestInvoker> rqInvokers = new List<ACServiceTask.SimpleACRequestInvoker>();
			List<RequestAction> rqTypes = new List<RequestAction>();

			// The three arrays handed to the form are index-aligned: entry i of hosts, request
			// types and invokers belong to the same host. An empty list gives three empty arrays.
			foreach (IGeneralHost host in hosts) {
				//http://stackoverflow.com/questions/271440/captured-variable-in-a-loop-in-c
				//warning: incredible crutch
				IGeneralHost tmpHost = host;

				// Captures the per-iteration copy, so each invoker moves its own host rather than
				// whichever host the loop variable last held.
				rqInvokers.Add(() => generalPlugin.MoveHostToGroup(targetGroup, tmpHost));
				rqTypes.Add(RequestAction.MoveHostToGroup);
			}

			form.Initialize(targetGroup.AcService, hosts.ToArray(), rqTypes.ToArray(), rqInvokers.ToArray());
			form.ShowDialog();
			form.Cleanup();
		}

		#endregion
		#region PUBLIC host actions

		/// <summary>
		/// Same pattern as the other host actions: an explicit host wins, otherwise the tree
		/// selection is used, and with neither the call does nothing.
		/// </summary>
		public void PerformHostAudit(IGeneralHost host = null) {
			if (host == null) {
				host = GetSelectedHost();
			}
			if (host == null) {
				return;
			}
			PerformAudit(host);
		}

		public void EditHost(IGeneralHost host = null) {
			if (host == null) {
				host = GetSelectedHost();
			}
			if (host == null) {
				return;
			}
			ShowHostProperties(host);
		}

		#region -- Cleaner actions --
		
		public void CCAnalyzeHost(IGeneralHost host = null) {
			if (host == null) {
				host = GetSelectedHost();
			}
			if (host == null) {
				return;
			}
			// The host is passed as ICCHost via 'as'; a host without that interface reaches
			// CCAnalyze as null.
			CCAnalyze(host as ICCHost);
		}

		public void CCCleanHost(IGeneralHost host = null) {
			if (host == null) {
				host = GetSelectedHost();
			}
			if (host == null) {
				return;
			}
			CCClean(host as ICCHost);
		}

		public void CCRegistryCleanHost(IGeneralHost host = null) {
			if (host == null) {
				host = GetSelectedHost();
			}
			if (host == null) {
				return;
			}
			CCRegistryClean(host as ICCHost);
		}

		public void CCShowHostSettings(IGeneralHost host = null) {
			if (host == null) {
				host = GetSelectedHost();
			}
			if (host == null) {
				return;
			}
			ShowHostCCSettings(host as ICCHost);
		}
		#endregion

		#region -- Defragmenter actions --
		/// <summary>
		/// Defragmenter counterpart of the cleaner actions; the host is passed on as IDFHost.
		/// </summary>
		public void DFAnalyzeHostSystemDrive(IGeneralHost host = null) {
			if (host == null) {
				host = GetSelectedHost();
			}
			if (host == null) {
				return;
			}
			AnalyzeSystemDrives(host as IDFHost);
		}

		public void DFDefragHostSystemDrive(IGeneralHost host = null) {
			if (host == null) {
				host = GetSelectedHost();
			}
			if (host == null) {
				return;
			}
			DefragSystemDrives(host as IDFHost);
		}

		public void DFShowHostSettings(IGeneralHost host = null) {
			if (host == null) {
				host = GetSelectedHost();
			}
			if (host == null) {
				return;
			}
			ShowHostDFSettings(host as IDFHost);
		}
		#endregion
		
		public void InstallAgentOnHost(IGeneralHost host = null) {
			if (host == null) {
				host = GetSelectedHost();
			}
			if (host == null) {
				return;
			}
			// When the host reports it cannot take a client install, the method returns silently
			// with no form and no message.
			if (host.CanInstallClient()) {
				InstallClientForm form = new InstallClientForm();
				form.Initialize(host);
				form.WorkMode = InstallClientForm.Mode.Install;
				form.ShowDialog();
				form.Cleanup();
			}
		}

		public void UninstallAgentOnHost(IGeneralHost host = null) {
			if (host == null) {
				host = GetSelectedHost();
			}
			if (host == null) {
				return;
			}
			if (host.CanUninstallClient()) {
				InstallClientForm form = new InstallClientForm();
				form.Initialize(host);
				form.WorkMode = InstallClientForm.Mode.Uninstall;
				form.ShowDialog();
				form.Cleanup();
			}
		}

		public void UpgradeAgentOnHost(IGeneralHost host = null) {
			if (host == null) {
				host = GetSelectedHost();
			}
			if (host == null) {
				return;
			}
			if (host.CanUpgradeClient()) {
				InstallClientForm form = new InstallClientForm();
				form.Initialize(host);
				form.WorkMode = InstallClientForm.Mode.Upgrade;
				form.ShowDialog();
				form.Cleanup();
			}
		}

		public void RestartAgentOnHost(IGeneralHost host = null) {
			if (host == null) {
				host = GetSelectedHost();
			}
			if (host == null) {
				return;
			}
			// The restart request is sent only to an online host; any other state is ignored
			// without feedback.
			if (host.State == HostState.Online) {
				ModalActionForm form = new ModalActionForm();
				form.Prompt = CultureManager.Strings[TRS.NETTREECTRL_GN_RestartingAgentOnHost];

				// The form performs the RestartAgent request itself through the supplied invoker,
				// while showing the localized prompt.
				form.Initialize(host, RequestAction.RestartAgent,
								() => generalPlugin.RestartAgentService(host));

				form.ShowDialog();
				form.Cleanup();
			}
		}

		/// <summary>
		/// Always uses the tree selection; unlike the other host actions it takes no host argument.
		/// </summary>
		public void RunRemoteDesktop() {
			IGeneralHost host = GetSelectedHost();
			if (host == null) {
				return;
			}

			IPAddressEx addr = null;
			NSName nsName = null;

			if (host.Settings.IPAddresses != null) {
				addr = host.Settings.IPAddresses.Find(a => a.IsDefault);
			}
			// Name servers are searched only when no default IP was found, so the order is default
			// IP, then default name, then an empty string when neither exists or both lists are
			// null.
			if (addr == null) {
				if (host.Settings.NSNames != null) {
					nsName = host.Settings.NSNames.Find(n => n.IsDefault);
				}
			}
			string hostName = string.Empty;
			if (nsName != null)
				hostName = nsName.Name;
			else if (addr != null)
				hostName = addr.IP;

			// The launch runs on rdpLauncher's background task; rdplauncher_TaskFinished only
			// reports a failure and does nothing on success.
			rdpLauncher.StartTask(new GeneralTask(() => OpenRemoteDesktopApp(hostName)) {
				TaskFinished = rdplauncher_TaskFinished
			});
		}

		#endregion

		#region PRIAVTE METHODS

		/// <summary>
		/// Returns zero when the process was started and signals failure by throwing.
		/// </summary>
		private ErrorCode OpenRemoteDesktopApp(string hostName) {
			//http://support.microsoft.com/kb/887636/en-us
			//Redefined on X64 systems (moved mstsc.exe from system32 to syswow64)

			if (Environment.Is64BitOperatingSystem) {
				IntPtr oldValue;
				// On a 64-bit OS, redirection is switched off for this thread so
				// Environment.SystemDirectory reaches the native System32 copy of mstsc.exe rather
				// than being redirected.
				if (!NativeServices.Wow64DisableWow64FsRedirection(out oldValue)) {
					throw new Exception("Could not disable WOW64 redirection");
				}
				try {
					// ShellExecute returns a handle-sized value; values below 32 are treated here
					// as failure.
					if ((int)NativeServices.ShellExecute(IntPtr.Zero, "open", System.IO.Path.Combine(Environment.SystemDirectory, "mstsc.exe"), "/v:" + hostName, null, 1) < 32) {
						throw new Exception("Failed to open remote desktop");
					}
				} finally {
					// The revert sits in finally so the thread's redirection state is restored
					// even when the launch throws.
					NativeServices.Wow64RevertWow64FsRedirection(oldValue);
				}
			} else {
				Helper.OpenInDefaultApp("mstsc.exe", "/v:" + hostName);
			}

			return 0;
		}

		#region ACS Background work

		/// <summary>
		/// Cancelled tasks are ignored. Otherwise Tag is either a RequestAction or, for background
		/// logins, a pair of action and service, and the action decides handling; any other action
		/// is a no-op.
		/// </summary>
		private void backgroundWorker_TaskFinished(object sender, BackgroundTaskResultEventArgs e)
		{
			if (!e.Cancelled) {
				RequestAction action;
				//if this is IGeneralACService then this is a background login process
				if (e.Tag is KeyValuePair<RequestAction, IGeneralACService>) {
					action = ((KeyValuePair<RequestAction, IGeneralACService>) e.Tag).Key;
				} else {
					action = (RequestAction) e.Tag;
				}

				switch (action) {
					case RequestAction.AdminPing:
					case RequestAction.HostPing://Online check
						{
							ErrorCode err = (ErrorCode)e.Result;
							if (err != ErrorCode.Success) {
								// Ping results matter only on failure, which goes to the shared
								// final-error handling; success needs no action.
								ACHelper.ProcessFinalError(err, null, null);
							}
							break;
						}
					case RequestAction.BackgroundLogin://Background, process login and wait
						{
							// Login results are handed to ProcessLogin on the UI thread. A task
							// that threw is reported as error code -1 together with its exception
							// instead of its Result.
							ControlsHelper.InvokeIfRequired((Control)this, () =>
								{
									if (e.Error == null) {
										ProcessLogin(((KeyValuePair<RequestAction, IGeneralACService>) e.Tag).Value, (ErrorCode) e.Result, null);
									} else {
										ProcessLogin(((KeyValuePair<RequestAction, IGeneralACService>)e.Tag).Value,
											(ErrorCode)(-1), e.Error);
									}
								});
							break;
						}
				}
			}
		}

		/// <summary>
		/// Runs after the remote-desktop launch task; the localized message box is shown only when
		/// the task carries an Error.
		/// </summary>
		private void rdplauncher_TaskFinished(object sender, BackgroundTaskResultEventArgs e) {
			if (e.Error != null) {
				ControlsHelper.InvokeIfRequired(this, () =>
					ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETTREECTRL_FailedToOpenRemoteDesktop],
						Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, this));
			}
		}

		#endregion

		#region Data model binding handlers

		/// <summary>
		/// Unloads the deleted service's node (the second argument is true here, false on
		/// connection loss) and then notifies listeners that the current service may have changed.
		/// </summary>
		private void Model_AcServiceDeleted(object sender, AcServiceEventArgs e)
		{
			if (e.AcService == null) {
				return;
			}
			ControlsHelper.InvokeIfRequired((Control)this, () =>
			{
				TreeListNode accessContNode = FindAcServiceNode(model.GetId(e.AcService));
				UnloadAcServiceNode(accessContNode, true);
				FireCurrentAcServiceChangedEvent();
			});
		}

		private void Model_AcServiceAdded(object sender, AcServiceEventArgs e)
		{
			if (e.AcService == null) {
				return;
			}
			ControlsHelper.InvokeIfRequired((Control)this, () =>
			{
				// New services are loaded under the administrator node, which is then expanded; if
				// that node is not found, only the change event fires.
				TreeListNode node = FindAdministratorNode();
				if (node != null) {
					LoadAcService(e.AcService, node, false, true);
					node.Expanded = true;
				}
				FireCurrentAcServiceChangedEvent();
			});
		}

		#endregion

		#region AC Service events

		private void AcService_ConnectionStateChanged(object sender, EventArgs e) {
			IGeneralACService acService = null;
			// The sender is the communicator, not the service, so the owning service is found by
			// reference among the model's services; an unknown sender is ignored.
			foreach (IGeneralACService service in model.ACServices) {
				if (service.ACCommunicator == sender) {
					acService = service;
					break;
				}
			}
			if (acService == null) {
				return;
			}

			// Only disconnections are handled, and only for a service that was logged in, so
			// repeated disconnect events after the first do nothing.
			if (!acService.ACCommunicator.IsConnected) {
				//Connection issue, i.e. close client or network problems
				//Clear node, add error node if notification is enabled
				bool loggedInBeforeClose = acService.IsLoggedIn;
				// Logged-in state is cleared right away, outside the UI call, while the earlier
				// value is kept to decide whether the rest runs.
				acService.SetLoggedIn(false);

				if (loggedInBeforeClose) {
					ControlsHelper.InvokeIfRequired((Control)this, () =>
						{
							AcServiceExtraInfo info = model.GetTag(acService) as AcServiceExtraInfo;
							if (info != null) {
								// IsClosing marks a deliberate close, which suppresses the
								// lost-connection message. It is reset afterwards so the next
								// unexpected loss is reported.
								if (!info.IsClosing) {
									ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETTREECTRL_ConnectionToServiceLost],
										Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, null);
								}
								info.IsClosing = false;
							}

							// Focus moves to the first root node before the service node's
							// children are unloaded, so it does not stay on a node being removed.
							tvMain.FocusedNode = tvMain.Nodes[0];
							TreeListNode node = FindAcServiceNode(model.GetId(acService));
							UnloadAcServiceNode(node, false);
							UpdateNode(node, acService);
							FireCurrentAcServiceChangedEvent();
							if (acService == CurrentAcService) {
								FireAcServiceSelectedEvent(acService);
							}
						});
					// Pending requests for this service are dropped from the pool, since they
					// cannot run without a connection.
					workerPoolManager.RemoveQueuedTasks(poolName, acService);
				}
			}
		}
		
		private void AcService_LoginStateChanged(object sender, EventArgs e) {
			IGeneralACService acService = sender as IGeneralACService;
			if (acService == null) {
				return;
			}

			// Acts only when the service is both connected and logged in; a logout notification
			// falls through with no effect.
			if ((acService.ACCommunicator.IsConnected) && (acService.IsLoggedIn)) {
				model.SetConnectedTimes(acService, model.GetConnectedTimes(acService) + 1);
				// Zeroing the counter here is what lets AcService_LicenseChanged show its dialogs
				// again once for this login.
				ZeroLicenseRefreshEntry(acService);
				
				ControlsHelper.InvokeIfRequired((Control)this, () =>
				{
					LoadAcService(acService, FindAcServiceNode(model.GetId(acService)), true, false);
				});
				
				// Start-up requests are queued in this order: license, admin settings, cleaner
				// icons, predefined reports, host list, deployment options, import check, then the
				// general, defragmenter and cleaner host monitors.
				workerPoolManager.EnqueueTask(poolName, new ACServiceTask(acService, RequestAction.RefreshLicense,
					(() => generalPlugin.RefreshLicense(acService))));

				workerPoolManager.EnqueueTask(poolName, new ACServiceTask(acService, RequestAction.RefreshAdminSettings,
					(() => generalPlugin.RefreshACInfo(acService))));

				workerPoolManager.EnqueueTask(poolName, new ACServiceTask(acService, RequestAction.StartSoftwareChecks,
				    () => ccPlugin.RefreshCCIconSet(acService)));

				workerPoolManager.EnqueueTask(poolName, new ACServiceTask(acService, RequestAction.StartPredefReports,
				    () => rpPlugin.RefreshPredefinedReports(acService.Reporting)));

				workerPoolManager.EnqueueTask(poolName, new ACServiceTask(acService, RequestAction.ListHosts,
					(() => generalPlugin.ListHosts((IGeneralNetwork)acService.Network))));

				workerPoolManager.EnqueueTask(poolName, new ACServiceTask(acService, RequestAction.RefreshGlobalDeploymentOptions,
				    () => generalPlugin.RefreshRemoteInstallationOptions(acService)));

				workerPoolManager.EnqueueTask(poolName, new ACServiceTask(acService, RequestAction.StartDRANENEX1Check,
					() => generalPlugin.CheckDRANENEX1ImportAvailability(acService)));

				workerPoolManager.EnqueueTask(poolName, new ACServiceTask(acService, RequestAction.StartHostStateMonitor,
					() => generalPlugin.StartHostStateMonitor((IGeneralNetwork)acService.Network)));

				workerPoolManager.EnqueueTask(poolName, new ACServiceTask(acService, RequestAction.StartHostStateMonitor_DF,
					() => dfPlugin.StartHostStateMonitor((IDFNetwork)acService.Network)));

				workerPoolManager.EnqueueTask(poolName, new ACServiceTask(acService, RequestAction.StartHostStateMonitor_CC,
					() => ccPlugin.StartHostStateMonitor((ICCNetwork)acService.Network)));

				ControlsHelper.InvokeIfRequired((Control)this, () =>
					{
						if (acService == CurrentAcService) {
							FireAcServiceSelectedEvent(acService);
						}
					});
				ControlsHelper.InvokeIfRequired((Control)this, () =>
				{
					FireCurrentAcServiceChangedEvent();
				});

				// The flag makes the default-password warning appear at most once per service, on
				// its first successful login.
				if (!model.GetWasConnectedBefore(acService)) {
					model.SetWasConnectedBefore(acService, true);
					// The comparison is case-sensitive, so only an exact "admin" triggers the
					// warning.
					if (String.Compare(
						Helper.SecureStringToString(acService.ConnectionProperties.Password), "admin", false) == 0) {
						ControlsHelper.InvokeIfRequired((Control)this, () => ControlsHelper.MessageBox(
							CultureManager.Strings[TRS.GENERAL_ConsiderChangingDefaultPassword], Program.Title,
							MessageBoxButtons.OK, MessageBoxIcon.Warning, null));
					}
				}
			}
		}

		private void AcService_LicenseChanged(object sender, EventArgs e) {
			IGeneralACService acService = sender as IGeneralACService;
			if (acService == null) {
				return;
			}

			// The counter was zeroed at login, so the first change gives 1 and shows dialogs,
			// while a second change gives 2 and is logged nowhere. License messages therefore
			// appear once per login.
			if (IncrementLicenseRefreshEntry(acService) == 1) {
				ControlsHelper.InvokeIfRequired((Control)this, delegate()
					{
						if (acService.License != null) {
							log.Info("License (" + acService.Name + "):");
							// The key itself is never logged; the log shows "***" when a key is
							// present and nothing when it is empty.
							log.Info("Key: " + (String.IsNullOrEmpty(acService.License.Key) ? String.Empty : "***"));
							log.Info("Type: " + (acService.License.IsTest ? "TEST" : "NORMAL") +
									 (acService.License.IsTrial ? " TRIAL" : String.Empty));
							log.Info("Client name: " + acService.License.Client);
							log.Info("Company: " + acService.License.Company);

							if ((acService.License.LicenseProhibitedPersons != null) &&
								(acService.License.LicenseProhibitedPersons == "ProhibitedPersons")) {
								log.Info("Prohibited: " + CultureManager.Strings[TRS.NETTREECTRL_ProhibitedPersons]);
								ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETTREECTRL_ProhibitedPersons],
														  Program.Title,
														  MessageBoxButtons.OK, MessageBoxIcon.Information, null);
								FireProhibitedPersonsAcServiceEvent();
								// Returning here ends the UI delegate, so a prohibited licence
								// skips both the expiry and the activation warnings.
								return;
							}
							else if (acService.License.LicenseExpires) {
								// Compares against today's UTC date: an expiry date of yesterday
								// gives -1 days and counts as expired, while today's date gives 0
								// and does not.
								if ((acService.License.LicenseExpiryDate - DateTime.UtcNow.Date).TotalDays < 0) {
									if (acService.License.IsTrial) {
										ControlsHelper.MessageBox(CultureManager.Strings[TRS.NETTREECTRL_TrialExpired], Program.Title,
																  MessageBoxButtons.OK, MessageBoxIcon.Information, null);
										FireTrialExpiredAcServiceConnected();
									}
									else {
										ControlsHelper.MessageBox(
											String.Format(CultureManager.Strings[TRS.NETTREECTRL_LicenseExpired], acService.Name), Program.Title,
											MessageBoxButtons.OK, MessageBoxIcon.Information, null);
									}
								}
							}
						}

						// Runs after the expiry checks as well, so an expired licence with a blank
						// key shows both messages.
						if ((acService.License == null) || (String.IsNullOrWhiteSpace(acService.License.Key))) {
							ControlsHelper.InvokeIfRequired(this, () =>
								ControlsHelper.MessageBox(string.Format(CultureManager.Strings[TRS.NETTREECTRL_NetworkIsNotActivated], acService.Name),
									Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning, null));
						}
					});
			}
		}
		#endregion

        #endregion
    }
}
