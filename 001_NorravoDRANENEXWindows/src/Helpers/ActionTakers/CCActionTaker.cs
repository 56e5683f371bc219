/*
 * Turns user requests for one host, a group or a network into cleaner and registry operations,
 * carried out by a plugin that is looked up on first use. All public entry points except
 * RegistryCleanHostOnThreadWithNoChecks first run a permission check. That check shows its own
 * message box and returns false to stop the caller. Some entry points then optionally reject
 * settings that hold no rules. Each entry point then either queues a task on one named worker pool
 * or opens a modal progress form, which blocks until it closes. The plugin is read only inside the
 * lambdas handed to the pool or the form, so the lookup happens when those run. The whole-registry
 * modal methods chain two steps: an analysis whose completion callback queues the fix, using a
 * backup choice the user made beforehand.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.UI.Forms;

namespace Norravo.DRANENEX.Windows.Helpers.ActionTakers
{    
	/// <summary>
	/// All members are static, and the only state is the cached plugin reference, so callers use
	/// the class without creating an instance.
	/// </summary>
	internal class CCActionTaker
	{
        /// <summary>
        /// Every task this class queues goes to this one named pool, so work started from any entry
        /// point shares the same workers.
        /// </summary>
        private static readonly string PoolName = "defaultWindowsPool";
		/// <summary>
		/// Backing field for CCPluginObject; it stays null until a lookup returns a plugin.
		/// </summary>
		private static ICCPlugin ccPluginObject;

		/// <summary>
		/// Lazy accessor: it asks PluginManager for the plugin, caches a non-null result, and
		/// throws InvalidOperationException when none is found. A failed lookup is not cached, so
		/// the next read tries again. Callers read it only inside deferred lambdas, so the
		/// exception is raised where the task or form runs that lambda, not in the method that
		/// built it.
		/// </summary>
		private static ICCPlugin CCPluginObject
		{
			get
			{
				if (ccPluginObject == null)
				{
					ccPluginObject = PluginManager.Instance.GetPlugin<ICCPlugin>();
				}
				if (ccPluginObject == null)
				{
					throw new InvalidOperationException("Cannot instantiate DF plugin");
				}
				return ccPluginObject;
			}
		}

		/// <summary>
		/// Nothing is cached here; each read goes to the shared WorkerPoolManager's PoolManager.
		/// </summary>
		private static PoolManager WorkerPoolManager
		{
			get { return Shared.Utils.BackgroundTasks.WorkerPoolManager.PoolManager; }
		}

		
		/// <summary>
		/// Queues one cleaner analysis. A null host does nothing. A failed permission check stops
		/// before anything is queued. When checkEmptySettings is true, a rule-less settings object
		/// also stops it.
		/// </summary>
		public static void CleanerAnalyzeHostOnThread(ICCHost host, CCSettings settings, bool checkEmptySettings)
		{
			if (host != null)
			{
				if (!CheckCanRunCleanerAnalysis(host))
					return;

				// Null settings skip the emptiness check even when checkEmptySettings is true,
				// because the task then uses the plugin overload that takes no settings.
				if (checkEmptySettings && settings != null)
					if (!CheckCleanerEmptySettings(settings, false))
						return;

				// settings is captured and tested only when the task runs: null calls the
				// host-only overload, anything else calls the overload that takes settings. The
				// task is tagged CC_Analisys.
				WorkerPoolManager.EnqueueTask(PoolName, new ACServiceTask(host.AcService, RequestAction.CC_Analisys, () => settings == null ? CCPluginObject.StartCZalreTraAnalyze(host) : CCPluginObject.StartCZalreTraAnalyze(host, settings)));
			}
		}

		/// <summary>
		/// List form of the single-host analysis. A null list does nothing.
		/// </summary>
		public static void CleanerAnalyzeHostsOnThread(List<ICCHost> hosts, CCSettings settings, bool checkEmptySettings)
		{
			if (hosts != null)
			{
				// Permission is judged from hosts[0] alone. An empty list skips this check, and
				// the loop then queues nothing.
				if (hosts.Count > 0)
					if (!CheckCanRunCleanerAnalysis(hosts[0]))
						return;

				// The rule check runs once, before the loop, so a rejection queues no host at all
				// rather than only some of them.
				if (checkEmptySettings && settings != null)
					if (!CheckCleanerEmptySettings(settings, false))
						return;


				foreach (ICCHost host in hosts)
				{
					// Per-iteration copy, so each deferred lambda captures its own host rather
					// than the loop variable.
					ICCHost tmpHost = host;
					WorkerPoolManager.EnqueueTask(PoolName, new ACServiceTask(tmpHost.AcService, () => settings == null ? CCPluginObject.StartCZalreTraAnalyze(tmpHost) : CCPluginObject.StartCZalreTraAnalyze(tmpHost, settings)));
				}
			}
		}

        
        /// <summary>
        /// Runs a single-host analysis inside a modal progress form. No settings are passed, so the
        /// plugin's host-only overload is used.
        /// </summary>
        public static void CleanerAnalyzeHostStartModal(ICCHost host)
        {
            if (host != null)
            {
                if (!CheckCanRunCleanerAnalysis(host))
                    return;

                ModalActionForm form = new ModalActionForm();
                form.Prompt = CultureManager.Strings[TRS.NETTREECTRL_CC_StartingAnalysisOnHost];
                form.Initialize(host, RequestAction.CC_Analisys, () => CCPluginObject.StartCZalreTraAnalyze(host));

                // ShowDialog blocks until the form closes, and Cleanup is called only after that.
                form.ShowDialog();
                form.Cleanup();
            }
        }

        
        /// <summary>
        /// Group analysis. Permission is checked once on the group's own CCCanAnalyze flag, not on
        /// each host.
        /// </summary>
        public static void CleanerAnalyzeHostsStartModal(ICCGroup group)
        {
            if (group != null)
            {
                if (!CheckCanRunCleanerAnalysis(group))
                    return;

                ModalActionForm form = new ModalActionForm();
                form.Prompt = CultureManager.Strings[TRS.NETTREECTRL_CC_StartingAnalysisOnHosts];

                // Read once; the loop and Initialize both use this same array, so host positions
                // match.
                ICCHost[] allHosts = group.CCAllHosts;
                List<ACServiceTask.SimpleACRequestInvoker> tasksArray = new List<ACServiceTask.SimpleACRequestInvoker>();
                List<RequestAction> requestsTypes = new List<RequestAction>();
                // One invoker and one CC_Analisys tag are added per host, keeping the three arrays
                // index-aligned. For hosts [A, B] the form receives invokers [analyze A, analyze
                // B] and tags [CC_Analisys, CC_Analisys].
                foreach (ICCHost host in allHosts)
                {
                    ICCHost tmpHost = host;
                    tasksArray.Add(() => CCPluginObject.StartCZalreTraAnalyze(tmpHost));
                    requestsTypes.Add(RequestAction.CC_Analisys);
                }
                // The group overload hands the form group.AcService; the network overload hands it
                // network.AdministratorModel instead.
                form.Initialize(group.AcService, allHosts, requestsTypes.ToArray(), tasksArray.ToArray());

                form.ShowDialog();
                form.Cleanup();
            }
        }

        
        /// <summary>
        /// Same as the group overload, except that the permission check and the host list come from
        /// the network.
        /// </summary>
        public static void CleanerAnalyzeHostsStartModal(ICCNetwork network)
        {
            if (network != null)
            {
                if (!CheckCanRunCleanerAnalysis(network))
                    return;

                ModalActionForm form = new ModalActionForm();
                form.Prompt = CultureManager.Strings[TRS.NETTREECTRL_CC_StartingAnalysisOnHosts];

                ICCHost[] allHosts = network.CCAllHosts;
                List<ACServiceTask.SimpleACRequestInvoker> tasksArray = new List<ACServiceTask.SimpleACRequestInvoker>();
                List<RequestAction> requestsTypes = new List<RequestAction>();
                foreach (ICCHost host in allHosts)
                {
                    ICCHost tmpHost = host;
                    tasksArray.Add(() => CCPluginObject.StartCZalreTraAnalyze(tmpHost));
                    requestsTypes.Add(RequestAction.CC_Analisys);
                }
                form.Initialize(network.AdministratorModel, allHosts, requestsTypes.ToArray(), tasksArray.ToArray());

                form.ShowDialog();
                form.Cleanup();
            }
        }

		
		/// <summary>
		/// Cleaning counterpart of CleanerAnalyzeHostOnThread. It uses the clean permission check,
		/// which can show expired, trial or not-purchased messages. It passes isClean true, so a
		/// rejection for empty rules shows the clean wording. The task is tagged CC_Clean.
		/// </summary>
		public static void CleanerCleanHostOnThread(ICCHost host, CCSettings settings, bool checkEmptySettings)
		{
			if (host != null)
			{
				if (!CheckCanRunCleanerClean(host))
					return;

				if (checkEmptySettings && settings != null)
					if (!CheckCleanerEmptySettings(settings, true))
						return;

				WorkerPoolManager.EnqueueTask(PoolName, new ACServiceTask(host.AcService, RequestAction.CC_Clean, () => settings == null ? CCPluginObject.StartCZalreTraClean(host) : CCPluginObject.StartCZalreTraClean(host, settings)));
			}
		}

		/// <summary>
		/// As with the list analysis, permission is judged from hosts[0] only, and an empty list
		/// queues nothing.
		/// </summary>
		public static void CleanerCleanHostsOnThread(List<ICCHost> hosts, CCSettings settings, bool checkEmptySettings)
		{
			if (hosts != null)
			{
				if (hosts.Count > 0)
					if (!CheckCanRunCleanerClean(hosts[0]))
						return;

				// The rule check runs once for the whole list, before any host is queued.
				if (checkEmptySettings && settings != null)
					if (!CheckCleanerEmptySettings(settings, true))
						return;

				foreach (ICCHost host in hosts)
				{
					// Per-iteration copy, so each queued lambda cleans its own host.
					ICCHost tmpHost = host;
					WorkerPoolManager.EnqueueTask(PoolName, new ACServiceTask(tmpHost.AcService, () => settings == null ? CCPluginObject.StartCZalreTraClean(tmpHost) : CCPluginObject.StartCZalreTraClean(tmpHost, settings)));
				}
			}
		}

        
        /// <summary>
        /// Modal single-host clean with no settings, so the host-only StartCZalreTraClean overload
        /// runs.
        /// </summary>
        public static void CleanerCleanHostStartModal(ICCHost host)
        {
            if (host != null)
            {
                if (!CheckCanRunCleanerClean(host))
                    return;

                ModalActionForm form = new ModalActionForm();
                form.Prompt = CultureManager.Strings[TRS.NETTREECTRL_CC_StartingCleanOnHost];
                form.Initialize(host, RequestAction.CC_Clean, () => CCPluginObject.StartCZalreTraClean(host));

                form.ShowDialog();
                form.Cleanup();
            }
        }

        
        /// <summary>
        /// Group clean. It builds the same index-aligned host, tag and invoker arrays as the group
        /// analysis, but with clean invokers and CC_Clean tags.
        /// </summary>
        public static void CleanerCleanHostsStartModal(ICCGroup group)
        {
            if (group != null)
            {
                if (!CheckCanRunCleanerClean(group))
                    return;

                ModalActionForm form = new ModalActionForm();
                form.Prompt = CultureManager.Strings[TRS.NETTREECTRL_CC_StartingCleanOnHosts];

                ICCHost[] allHosts = group.CCAllHosts;
                List<ACServiceTask.SimpleACRequestInvoker> tasksArray = new List<ACServiceTask.SimpleACRequestInvoker>();
                List<RequestAction> requestsTypes = new List<RequestAction>();
                foreach (ICCHost host in allHosts)
                {
                    ICCHost tmpHost = host;
                    tasksArray.Add(() => CCPluginObject.StartCZalreTraClean(tmpHost));
                    requestsTypes.Add(RequestAction.CC_Clean);
                }
                form.Initialize(group.AcService, allHosts, requestsTypes.ToArray(), tasksArray.ToArray());

                form.ShowDialog();
                form.Cleanup();
            }
        }

        
        /// <summary>
        /// Network clean. The host list and permission flags come from the network, and the form
        /// receives network.AdministratorModel.
        /// </summary>
        public static void CleanerCleanHostsStartModal(ICCNetwork network)
        {
            if (network != null)
            {
                if (!CheckCanRunCleanerClean(network))
                    return;

                ModalActionForm form = new ModalActionForm();
                form.Prompt = CultureManager.Strings[TRS.NETTREECTRL_CC_StartingCleanOnHosts];

                ICCHost[] allHosts = network.CCAllHosts;
                List<ACServiceTask.SimpleACRequestInvoker> tasksArray = new List<ACServiceTask.SimpleACRequestInvoker>();
                List<RequestAction> requestsTypes = new List<RequestAction>();
                foreach (ICCHost host in allHosts)
                {
                    ICCHost tmpHost = host;
                    tasksArray.Add(() => CCPluginObject.StartCZalreTraClean(tmpHost));
                    requestsTypes.Add(RequestAction.CC_Clean);
                }
                form.Initialize(network.AdministratorModel, allHosts, requestsTypes.ToArray(), tasksArray.ToArray());

                form.ShowDialog();
                form.Cleanup();
            }
        }
        


		/// <summary>
		/// Registry analysis for one host. Only settings.RegistryRules is inspected for emptiness.
		/// When the task runs, it uses the settings overload if settings is non-null and the
		/// host-only overload otherwise.
		/// </summary>
		public static void RegistryAnalyzeHostOnThread(ICCHost host, CCSettings settings, bool checkEmptySettings)
		{
			if (host != null)
			{
				if (!CheckCanRunRegistryAnalysis(host))
					return;

				if (checkEmptySettings && settings != null)
					if (!CheckRegistryEmptySettings(settings))
						return;

				WorkerPoolManager.EnqueueTask(PoolName, new ACServiceTask(host.AcService, RequestAction.CC_RegistryAnalisys, () => settings == null ? CCPluginObject.StartCCRegistryAnalyze(host) : CCPluginObject.StartCCRegistryAnalyze(host, settings)));
			}
		}

		/// <summary>
		/// Fixes registry entries from results an earlier analysis produced. A null host or null
		/// results returns at once, without any prompt.
		/// </summary>
		public static void RegistryCleanHostOnThread(ICCHost host, CCRegistryResults results)
		{
			if (host != null && results != null)
			{
				if (!CheckCanRunRegistryClean(host))
					return;

				// Yes queues a fix with backup tagged CC_RegistryFixWithBackup, and No queues one
				// without backup tagged CC_RegistryFix. Cancel, or any other result, queues
				// nothing.
				DialogResult result = ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCHOSTVIEWCTRL_RegistryFix_BackupPromptText], Program.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, null);
				if (result == DialogResult.Yes)
				{
					WorkerPoolManager.EnqueueTask(PoolName, new ACServiceTask(host.AcService, RequestAction.CC_RegistryFixWithBackup, () => CCPluginObject.StartCCRegistryClean(host, results, true)));
				}
				else if (result == DialogResult.No)
				{
					WorkerPoolManager.EnqueueTask(PoolName, new ACServiceTask(host.AcService, RequestAction.CC_RegistryFix, () => CCPluginObject.StartCCRegistryClean(host, results, false)));
				}
			}
		}

		/// <summary>
		/// Queues the fix directly with the given backup choice. It runs no permission check and
		/// shows no prompt. The whole-registry modal methods call it from their analysis callbacks,
		/// after they have already checked permission and asked about backup.
		/// </summary>
		public static void RegistryCleanHostOnThreadWithNoChecks(ICCHost host, CCRegistryResults results, bool withBackup)
		{
			if (host != null && results != null)
			{
				if (withBackup)
				{
					WorkerPoolManager.EnqueueTask(PoolName, new ACServiceTask(host.AcService, RequestAction.CC_RegistryFixWithBackup, () => CCPluginObject.StartCCRegistryClean(host, results, true)));
				}
				else
				{
					WorkerPoolManager.EnqueueTask(PoolName, new ACServiceTask(host.AcService, RequestAction.CC_RegistryFix, () => CCPluginObject.StartCCRegistryClean(host, results, false)));
				}
			}
		}

		#region - Entire registry analysis and fix is complicated and should be handled with a single modal operation -
        
        /// <summary>
        /// The backup question is asked before the form opens, so the choice holds for the whole
        /// operation. The form's invoker runs a registry analysis with null settings and a
        /// completion callback. That callback only queues the fix on the worker pool; the fix
        /// itself is not run by the form.
        /// </summary>
        public static void RegistryCleanEntireHostStartModal(ICCHost host)
        {
            if (host != null)
            {
                bool withBackup;
                if (!CheckCanRunRegistryClean(host))
                    return;

                DialogResult result = ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCHOSTVIEWCTRL_RegistryFix_BackupPromptText], Program.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, null);
                // The form is tagged with the fix request chosen here, even though its invoker
                // starts an analysis.
                RequestAction request;
                if (result == DialogResult.Yes)
                {
                    request = RequestAction.CC_RegistryFixWithBackup;
                    withBackup = true;
                }
                else if (result == DialogResult.No)
                {
                    request = RequestAction.CC_RegistryFix;
                    withBackup = false;
                }
                else
                {
                    // Cancel, or closing the box, returns before any form is created or any
                    // analysis starts.
                    return;
                }

                ModalActionForm form = new ModalActionForm();
                form.Prompt = CultureManager.Strings[TRS.NETTREECTRL_CC_StartingCleanOnHost];
                form.Initialize(host, request, () => CCPluginObject.StartCCRegistryAnalyze(host, null,
                                                                                  (sender, e) =>
                                                                                  {
                                                                                      // The callback works from e.Host rather than the
                                                                                      // captured host. When e.Host is not an ICCHost, or
                                                                                      // ErrorCode is anything other than Success, no fix
                                                                                      // is queued.
                                                                                      ICCHost tmpHost = e.Host as ICCHost;
                                                                                      if (e.ErrorCode == ErrorCode.Success && tmpHost != null)
                                                                                      {
                                                                                          // A fresh CCRegistryResults with its own list.
                                                                                          // AddRange copies the entries' references, so later
                                                                                          // changes to the host's list do not change what is
                                                                                          // sent. When any link in
                                                                                          // CCResults.RegistryResults.Results is null, an
                                                                                          // empty list is still sent.
                                                                                          CCRegistryResults resultsToSend = new CCRegistryResults();
                                                                                          resultsToSend.Results = new List<CCRegistryRuleResult>();
                                                                                          if (tmpHost.CCResults != null && tmpHost.CCResults.RegistryResults !=null &&tmpHost.CCResults.RegistryResults.Results != null) resultsToSend.Results.AddRange(tmpHost.CCResults.RegistryResults.Results);

                                                                                          // withBackup was fixed before the form opened and is
                                                                                          // captured by this callback.
                                                                                          RegistryCleanHostOnThreadWithNoChecks(tmpHost, resultsToSend, withBackup);
                                                                                      }
                                                                                  }));

                form.ShowDialog();
                form.Cleanup();
            }
        }

        /// <summary>
        /// Group version: one permission check and one backup question cover the whole group. Then
        /// each host gets an analysis invoker whose callback queues that host's fix. A host whose
        /// analysis does not report Success gets no fix, and this does not stop the callbacks of
        /// the other hosts.
        /// </summary>
        public static void RegistryCleanEntireHostsStartModal(ICCGroup group)
        {
            if (group != null)
            {
                // Assigned on both the Yes and No paths before the lambdas capture it; every other
                // answer returns first.
                bool withBackup;
                if (!CheckCanRunRegistryClean(group))
                    return;

                DialogResult result = ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCHOSTVIEWCTRL_RegistryFix_BackupPromptText], Program.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, null);
                if (result == DialogResult.Yes)
                {
                    withBackup = true;
                }
                else if (result == DialogResult.No)
                {
                    withBackup = false;
                }
                else
                {
                    return;
                }

                ModalActionForm form = new ModalActionForm();
                form.Prompt = CultureManager.Strings[TRS.NETTREECTRL_CC_StartingCleanOnHosts];

                ICCHost[] allHosts = group.CCAllHosts;
                List<ACServiceTask.SimpleACRequestInvoker> tasksArray = new List<ACServiceTask.SimpleACRequestInvoker>();
                List<RequestAction> requestsTypes = new List<RequestAction>();
                foreach (ICCHost host in allHosts)
                {
                    ICCHost tmpHost = host;
                    // tmpHost selects which host to analyze. The callback still reads the host
                    // back from e.Host.
                    tasksArray.Add(() => CCPluginObject.StartCCRegistryAnalyze(tmpHost, null,
                                                                                      (sender, e) =>
                                                                                      {
                                                                                          ICCHost tmpHost1 = e.Host as ICCHost;
                                                                                          if (e.ErrorCode == ErrorCode.Success && tmpHost1 != null)
                                                                                          {
                                                                                              CCRegistryResults resultsToSend = new CCRegistryResults();
                                                                                              resultsToSend.Results = new List<CCRegistryRuleResult>();
                                                                                              // Copies the host's stored registry results into a
                                                                                              // separate list before queuing. Missing results
                                                                                              // produce an empty list rather than a skipped fix.
                                                                                              if (tmpHost1.CCResults != null && tmpHost1.CCResults.RegistryResults != null && tmpHost1.CCResults.RegistryResults.Results != null) resultsToSend.Results.AddRange(tmpHost1.CCResults.RegistryResults.Results);

                                                                                              RegistryCleanHostOnThreadWithNoChecks(tmpHost1, resultsToSend, withBackup);
                                                                                          }
                                                                                      }));
                    // Added in the same iteration as the invoker, so requestsTypes, tasksArray and
                    // allHosts keep the same length.
                    requestsTypes.Add(RequestAction.CC_Clean);
                }
                // The three arrays are passed side by side; the form relies on their matching
                // positions.
                form.Initialize(group.AcService, allHosts, requestsTypes.ToArray(), tasksArray.ToArray());

                form.ShowDialog();
                form.Cleanup();
            }
        }

        /// <summary>
        /// Network version of the group method. The host list and permission come from the network,
        /// and the form receives network.AdministratorModel.
        /// </summary>
        public static void RegistryCleanEntireHostsStartModal(ICCNetwork network)
        {
            if (network != null)
            {
                bool withBackup;
                if (!CheckCanRunRegistryClean(network))
                    return;

                DialogResult result = ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCHOSTVIEWCTRL_RegistryFix_BackupPromptText], Program.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, null);
                if (result == DialogResult.Yes)
                {
                    withBackup = true;
                }
                else if (result == DialogResult.No)
                {
                    withBackup = false;
                }
                else
                {
                    return;
                }

                ModalActionForm form = new ModalActionForm();
                form.Prompt = CultureManager.Strings[TRS.NETTREECTRL_CC_StartingCleanOnHosts];

                ICCHost[] allHosts = network.CCAllHosts;
                List<ACServiceTask.SimpleACRequestInvoker> tasksArray = new List<ACServiceTask.SimpleACRequestInvoker>();
                List<RequestAction> requestsTypes = new List<RequestAction>();
                foreach (ICCHost host in allHosts)
                {
                    ICCHost tmpHost = host;
                    tasksArray.Add(() => CCPluginObject.StartCCRegistryAnalyze(tmpHost, null,
                                                                                      (sender, e) =>
                                                                                      {
                                                                                          ICCHost tmpHost1 = e.Host as ICCHost;
                                                                                          if (e.ErrorCode == ErrorCode.Success && tmpHost1 != null)
                                                                                          {
                                                                                              CCRegistryResults resultsToSend = new CCRegistryResults();
                                                                                              resultsToSend.Results = new List<CCRegistryRuleResult>();
                                                                                              if (tmpHost1.CCResults != null && tmpHost1.CCResults.RegistryResults != null && tmpHost1.CCResults.RegistryResults.Results != null) resultsToSend.Results.AddRange(tmpHost1.CCResults.RegistryResults.Results);

                                                                                              RegistryCleanHostOnThreadWithNoChecks(tmpHost1, resultsToSend, withBackup);
                                                                                          }
                                                                                      }));
                    requestsTypes.Add(RequestAction.CC_Clean);
                }
                // Same aligned arrays as the group overload. Only the first argument differs.
                form.Initialize(network.AdministratorModel, allHosts, requestsTypes.ToArray(), tasksArray.ToArray());

                form.ShowDialog();
                form.Cleanup();
            }
        }
        #endregion - Entire registry analysis and fix is complicated and should be handled with a single modal operation -

		
		/// <summary>
		/// Analysis permission for one host. It returns false silently for null, and false after a
		/// not-purchased message when CCCanAnalyze is false. Otherwise it returns true. Callers
		/// simply return on false, since any message has already been shown.
		/// </summary>
		private static bool CheckCanRunCleanerAnalysis(ICCHost host)
		{
			if (host != null)
			{
				if (!host.CCCanAnalyze)
				{
					ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCHOSTVIEWCTRL_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Group form of the analysis check. It reads the group's own CCCanAnalyze flag.
		/// </summary>
		private static bool CheckCanRunCleanerAnalysis(ICCGroup group)
		{
			if (group != null)
			{
				if (!group.CCCanAnalyze)
				{
					ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCHOSTVIEWCTRL_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Network form of the analysis check, read from the network's CCCanAnalyze flag.
		/// </summary>
		private static bool CheckCanRunCleanerAnalysis(ICCNetwork network)
		{
			if (network != null)
			{
				if (!network.CCCanAnalyze)
				{
					ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCHOSTVIEWCTRL_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Clean permission for one host. When CCCanClean is false it shows one of three messages.
		/// It shows expired-key if CCCleanExpired is true. For a non-null trial license it shows a
		/// Yes/No prompt. Otherwise it shows not-purchased. In every one of these cases it returns
		/// false.
		/// </summary>
		private static bool CheckCanRunCleanerClean(ICCHost host)
		{
			if (host!=null)
			{
				if (!host.CCCanClean)
				{
					if (host.CCCleanExpired)
					{
						ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_LicenseKeyExpired], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
					}
					else
					{
						// A null License counts as not trial and gets the not-purchased message.
						if (host.License != null && host.License.IsTrial)
						{
							// Yes opens the trial URL from the string table. The method still
							// returns false, so no clean runs.
							if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchasedInTrial], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Hand, null) == DialogResult.Yes)
							{
								Helper.GoToUrl(CultureManager.Strings[TRS.URL_Trial]);
							}
						}
						else
						{
							ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
						}
					}
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Group form of the clean check, with the same three messages, driven by the group's flags
		/// and License.
		/// </summary>
		private static bool CheckCanRunCleanerClean(ICCGroup group)
		{
			if (group!=null)
			{
				if (!group.CCCanClean)
				{
					if (group.CCCleanExpired)
					{
						ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_LicenseKeyExpired], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
					}
					else
					{
						if (group.License != null && group.License.IsTrial)
						{
							if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchasedInTrial], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Hand, null) == DialogResult.Yes)
							{
								Helper.GoToUrl(CultureManager.Strings[TRS.URL_Trial]);
							}
						}
						else
						{
							ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
						}
					}
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Network form of the clean check, with the same message order: expired, trial prompt,
		/// then not-purchased.
		/// </summary>
		private static bool CheckCanRunCleanerClean(ICCNetwork network)
		{
			if (network!=null)
			{
				if (!network.CCCanClean)
				{
					if (network.CCCleanExpired)
					{
						ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_LicenseKeyExpired], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
					}
					else
					{
						if (network.License != null && network.License.IsTrial)
						{
							if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchasedInTrial], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Hand, null) == DialogResult.Yes)
							{
								Helper.GoToUrl(CultureManager.Strings[TRS.URL_Trial]);
							}
						}
						else
						{
							ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
						}
					}
					return false;
				}
				return true;
			}
			return false;
		}
		

		/// <summary>
		/// Uses CCCanAnalyze and the same not-purchased message as the cleaner analysis check.
		/// </summary>
		private static bool CheckCanRunRegistryAnalysis(ICCHost host)
		{
			if (host != null)
			{
				if (!host.CCCanAnalyze)
				{
					ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCHOSTVIEWCTRL_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
					return false;
				}
				return true;
			}
			return false;
		}
        
		/// <summary>
		/// Same flags, messages and trial prompt as CheckCanRunCleanerClean for a host.
		/// </summary>
		private static bool CheckCanRunRegistryClean(ICCHost host)
		{
			if (host!=null)
			{
				if (!host.CCCanClean)
				{
					if (host.CCCleanExpired)
					{
						ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_LicenseKeyExpired], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
					}
					else
					{
						if (host.License != null && host.License.IsTrial)
						{
							if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchasedInTrial], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Hand, null) == DialogResult.Yes)
							{
								Helper.GoToUrl(CultureManager.Strings[TRS.URL_Trial]);
							}
						}
						else
						{
							ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
						}
					}
					return false;
				}
				return true;
			}
			return false;
		}
        
		/// <summary>
		/// Group form of the registry clean check, using the group's CCCanClean, CCCleanExpired and
		/// License.
		/// </summary>
		private static bool CheckCanRunRegistryClean(ICCGroup group)
		{
			if (group!=null)
			{
				if (!group.CCCanClean)
				{
					if (group.CCCleanExpired)
					{
						ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_LicenseKeyExpired], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
					}
					else
					{
						if (group.License != null && group.License.IsTrial)
						{
							if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchasedInTrial], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Hand, null) == DialogResult.Yes)
							{
								Helper.GoToUrl(CultureManager.Strings[TRS.URL_Trial]);
							}
						}
						else
						{
							ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
						}
					}
					return false;
				}
				return true;
			}
			return false;
		}
        
		/// <summary>
		/// Network form of the registry clean check.
		/// </summary>
		private static bool CheckCanRunRegistryClean(ICCNetwork network)
		{
			if (network!=null)
			{
				if (!network.CCCanClean)
				{
					if (network.CCCleanExpired)
					{
						ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_LicenseKeyExpired], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
					}
					else
					{
						if (network.License != null && network.License.IsTrial)
						{
							if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchasedInTrial], Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Hand, null) == DialogResult.Yes)
							{
								Helper.GoToUrl(CultureManager.Strings[TRS.URL_Trial]);
							}
						}
						else
						{
							ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchased], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
						}
					}
					return false;
				}
				return true;
			}
			return false;
		}

		
		/// <summary>
		/// Returns false, after a message, only when both ApplicationRules and WindowsRules count
		/// as empty. A rule set is empty if it is null, or if it is in List mode with null Groups
		/// or no group holding a non-null, non-empty Rules list. Any mode other than List counts as
		/// non-empty. Null settings return true.
		/// </summary>
		private static bool CheckCleanerEmptySettings(CCSettings settings, bool isClean)
		{
			if (settings != null)
			{
				// Example: ApplicationRules in List mode with groups whose Rules are [] and null,
				// plus WindowsRules null, gives false. Putting WindowsRules in a non-List mode
				// gives true.
				if (settings.ApplicationRules == null ||
					(settings.ApplicationRules.Mode == RulesMode.List &&
					(settings.ApplicationRules.Groups == null ||
					!settings.ApplicationRules.Groups.Exists(g => g.Rules != null && g.Rules.Count > 0))))
				{
					// WindowsRules is inspected only when ApplicationRules is empty; one non-empty
					// set is enough to proceed.
					if ((settings.WindowsRules == null ||
					(settings.WindowsRules.Mode == RulesMode.List &&
					(settings.WindowsRules.Groups == null ||
					!settings.WindowsRules.Groups.Exists(g => g.Rules != null && g.Rules.Count > 0)))))
					{
						// isClean only chooses the message wording; the return value is false
						// either way.
						if (isClean)
						{
							ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCHOSTVIEWCTRL_CleanerClean_NoRulesSelectedText], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, null);
						}
						else
						{
							ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCHOSTVIEWCTRL_CleanerAnalysis_NoRulesSelectedText], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, null);
						}
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Same emptiness rule as CheckCleanerEmptySettings, applied to RegistryRules alone. Null
		/// settings pass.
		/// </summary>
		private static bool CheckRegistryEmptySettings(CCSettings settings)
		{
			if (settings != null)
			{
				if ((settings.RegistryRules == null ||
					(settings.RegistryRules.Mode == RulesMode.List &&
					(settings.RegistryRules.Groups == null ||
					!settings.RegistryRules.Groups.Exists(g => g.Rules != null && g.Rules.Count > 0)))))
				{
					ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCHOSTVIEWCTRL_RegistryScan_NoRulesSelectedText], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, null);
					return false;
				}
			}
			return true;
		}
	}
}
