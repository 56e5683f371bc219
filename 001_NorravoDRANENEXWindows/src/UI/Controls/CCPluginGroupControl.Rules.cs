/*
 * Lets a group control save cleaner and registry rule choices to every enabled host, track busy
 * state, and show the rules merged from all hosts. The save methods build one deferred EditCCRules
 * request per enabled host and run them together in a ModalActionForm. The load methods merge each
 * host's rule groups into id-keyed dictionaries (winRules, appRules, regRules), then flatten them
 * into group lists that the tree views display. Each dictionary and each group list has its own
 * lock, and a group-list lock is always taken inside its dictionary's lock. Display-mode
 * selection, events, registry grid sorting and localized texts complete the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Timers;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.Properties;
using Norravo.DRANENEX.Windows.UI.Forms;


namespace Norravo.DRANENEX.Windows.UI.Controls
{
    public partial class CCPluginGroupControl : XtraUserControl
    {
        #region Private methods

        /// <summary>
        /// Runs the cleaner save: it queues one EditCCRules request per enabled host, runs them all
        /// in a single modal dialog, and resets both mode choices to Default unless the user
        /// cancels.
        /// </summary>
        private void SaveCleanerRules()
        {
            // With no items there is nothing to send, so no dialog is shown.
            if (items == null || items.Count < 1) { return; }

            // remember actions
            List<ICCHost> acHosts = new List<ICCHost>();

            // describe actions
            List<ACServiceTask.SimpleACRequestInvoker> links = new List<ACServiceTask.SimpleACRequestInvoker>();
            // acHosts, links and actions stay parallel: entry i of each describes the same host
            // and its single request.
            List<RequestAction> actions = new List<RequestAction>();
            
            ModalActionForm f = new ModalActionForm();
            f.Prompt = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_SavingRules];
            
            #region setup

            // The modes and rule lists are read from the controls here, on the calling thread, and
            // the closures capture them; the queued requests use this snapshot, not the controls'
            // later state.
            RulesMode appMode =
                rbCleanerAppCustom.Checked ? RulesMode.Custom : RulesMode.Default;
            List<CCRuleGroup> appRules = tvCleanerAppRules.GetRules();
            
            RulesMode winMode =
                rbCleanerWindowsCustom.Checked ? RulesMode.Custom : RulesMode.Default;
            List<CCRuleGroup> winRules = tvCleanerWinRules.GetRules();

            foreach (ICCHost host in items.Select(i => i.Host))
            {
                if (host.State != HostState.Enabled) { continue; }
                // The local copy gives each closure its own host rather than sharing the loop
                // variable.
                ICCHost tmpHost = host;
                acHosts.Add(tmpHost);
                // Each deferred request returns an ErrorCode that the dialog collects for its
                // host.
                links.Add(new ACServiceTask.SimpleACRequestInvoker(() =>
                {
                    ErrorCode ret = ErrorCode.OK;

                    // ret stays OK when the host's rules are already read in; otherwise the
                    // refresh result decides, and a failed refresh is returned without any edit.
                    if (!tmpHost.CCRulesReadIn)
                    {
                        ret = ccPlugin.RefreshCCRules(tmpHost);
                    }

                    if (ret != ErrorCode.OK) { return ret; }

                    // When no host-specific settings come back, the control-wide settings are
                    // tried; if those are null too, the request reports InvokeError and
                    // EditCCRules is not called.
                    CCSettings set =
                        GetCleanerSettingsForHost(tmpHost, appMode, appRules, winMode, winRules, false);
                    if (set == null)
                    {
                        set = GetCleanerSettings();
                    }

                    return (set == null)
                               ? ErrorCode.InvokeError
                               : ccPlugin.EditCCRules(tmpHost, set);

                }));
                actions.Add(RequestAction.EditCCRules);
            }
            
            // If no host is enabled, the method returns before the dialog, and the mode choices
            // stay as they are.
            if (acHosts.Count == 0) { return; }
            
            #endregion

            // The first enabled host's AcService is used for the whole batch; the three arrays are
            // passed in matching order.
            f.Initialize(acHosts.ElementAt(0).AcService, acHosts.ToArray(), actions.ToArray(),
                         links.ToArray());
            f.ShowDialog();
            f.Cleanup();

            // A cancelled run leaves the Custom or Default choices exactly as the user set them.
            if (f.WasCancelled)
            {
                return;
            }

            // After a completed run, both trees' modes switch back to Default.
            rbCleanerAppDefault.Checked = true;
            rbCleanerWindowsDefault.Checked = true;
        }

        /// <summary>
        /// Registry counterpart of SaveCleanerRules, with the same per-host request pattern; it
        /// reads one mode and one rule list from pnlRegRules and resets only the registry mode
        /// afterwards.
        /// </summary>
        private void SaveRegistryRules()
        {
            if (items == null || items.Count < 1) { return; }

            // remember actions
            List<ICCHost> acHosts = new List<ICCHost>();

            // describe actions
            List<ACServiceTask.SimpleACRequestInvoker> links = new List<ACServiceTask.SimpleACRequestInvoker>();
            List<RequestAction> actions = new List<RequestAction>();

            ModalActionForm f = new ModalActionForm();
            f.Prompt = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_SavingRules];

            #region setup

            // As with the cleaner save, the mode and the rules are captured here before the dialog
            // runs.
            RulesMode regMode =
                pnlRegRules.RegCustomRulesRb.Checked ? RulesMode.Custom : RulesMode.Default;
            List<CCRuleGroup> regRules = pnlRegRules.RegRulesTreeView.GetRules();

            foreach (ICCHost host in items.Select(i => i.Host))
            {
                if (host.State != HostState.Enabled) { continue; }
                ICCHost tmpHost = host;
                acHosts.Add(tmpHost);
                links.Add(new ACServiceTask.SimpleACRequestInvoker(() =>
                {
                    ErrorCode ret = ErrorCode.OK;

                    if (!tmpHost.CCRulesReadIn)
                    {
                        ret = ccPlugin.RefreshCCRules(tmpHost);
                    }

                    if (ret != ErrorCode.OK) { return ret; }

                    // Falls back to GetRegistrySettings, and then to InvokeError, in the same way
                    // as the cleaner request.
                    CCSettings set =
                        GetRegistrySettingsForHost(tmpHost, regMode, regRules, false);
                    if (set == null)
                    {
                        set = GetRegistrySettings();
                    }

                    return (set == null)
                               ? ErrorCode.InvokeError
                               : ccPlugin.EditCCRules(tmpHost, set);

                }));
                actions.Add(RequestAction.EditCCRules);
            }

            if (acHosts.Count == 0) { return; }

            #endregion

            f.Initialize(acHosts.ElementAt(0).AcService, acHosts.ToArray(), actions.ToArray(),
                         links.ToArray());
            f.ShowDialog();
            f.Cleanup();

            if (f.WasCancelled)
            {
                return;
            }

            pnlRegRules.RegDefaultRulesRb.Checked = true;
        }

        /// <summary>
        /// Derives the display mode from the hosts' CCHostState flags. It assigns Mode for the
        /// cleaner side first and for the registry side second, and each assignment is marshalled
        /// through InvokeIfRequired.
        /// </summary>
        private void SetMode()
        {
            List<ICCHost> box = hosts;      // atomic get assumed
            // An empty or null host list means NotReady, and neither side is checked.
            if (box == null || box.Count < 1)
            {
                ControlsHelper.InvokeIfRequired(this, () => Mode = DisplayMode.NotReady);
                return;
            }

            // Each test is true only when all bits of that flag are present, whatever other bits
            // are set. For example, a host whose state includes CleanerCleaning plus unrelated
            // flags still makes the cleaner side count as in progress.
            if (box.Any(h => (h.CCHostState & CCHostState.CleanerAnalysisStarted) == CCHostState.CleanerAnalysisStarted
                                || (h.CCHostState & CCHostState.CleanerAnalysing) == CCHostState.CleanerAnalysing
                                || (h.CCHostState & CCHostState.CleanerCleanStarted) == CCHostState.CleanerCleanStarted
                                || (h.CCHostState & CCHostState.CleanerCleaning) == CCHostState.CleanerCleaning))
            {
                ControlsHelper.InvokeIfRequired(this, () => Mode = DisplayMode.CleanerActionInProgress);
            }
            else
            {
                ControlsHelper.InvokeIfRequired(this, () => Mode = DisplayMode.CleanerReady);
            }

            // The registry check runs whatever the cleaner result was, so the registry assignment
            // always comes second.
            if (box.Any(h => (h.CCHostState & CCHostState.RegistryAnalysisStarted) == CCHostState.RegistryAnalysisStarted
                                || (h.CCHostState & CCHostState.RegistryAnalysing) == CCHostState.RegistryAnalysing
                                || (h.CCHostState & CCHostState.RegistryCleanStarted) == CCHostState.RegistryCleanStarted
                                || (h.CCHostState & CCHostState.RegistryCleaning) == CCHostState.RegistryCleaning))
            {
                ControlsHelper.InvokeIfRequired(this, () => Mode = DisplayMode.RegistryActionInProgress);
            }
            else
            {
                ControlsHelper.InvokeIfRequired(this, () => Mode = DisplayMode.RegistryReady);
            }
        }
        
        /// <summary>
        /// Refreshes one host's contribution to all three rule sets: remove it, merge its current
        /// rules back, then rebuild that set's group list. host.CCSettings is used without a null
        /// check, so callers must pass a host whose settings are loaded.
        /// </summary>
        private void ReloadRules(ICCHost host)
        {
            lock (winRulesLockObject)
            {
                // Unmerging first drops rules the host no longer reports and clears its old
                // selection entries before the new values arrive.
                UnmergeHostRules(winRules, host);
                if (host.CCSettings.WindowsRules != null)
                {
                    MergeHostRules(winRules, host, host.CCSettings.WindowsRules.Groups);
                }

                // The group list is rebuilt while the dictionary lock is still held, so the list
                // and the dictionary cannot drift apart.
                lock (winRulesGroupsLockObject)
                {
                    TransformRulesItemsToGroups(winRules, winRulesGroups);
                }
            }

            lock (appRulesLockObject)
            {
                UnmergeHostRules(appRules, host);
                if (host.CCSettings.ApplicationRules != null)
                {
                    MergeHostRules(appRules, host, host.CCSettings.ApplicationRules.Groups);
                }

                lock (appRulesGroupsLockObject)
                {
                    TransformRulesItemsToGroups(appRules, appRulesGroups);
                }
            }

            lock (regRulesLockObject)
            {
                UnmergeHostRules(regRules, host);
                if (host.CCSettings.RegistryRules != null)
                {
                    MergeHostRules(regRules, host, host.CCSettings.RegistryRules.Groups);
                }

                lock (regRulesGroupsLockObject)
                {
                    TransformRulesItemsToGroups(regRules, regRulesGroups);
                }
            }

            // The timer is only switched on, never restarted: if it is already enabled, nothing
            // changes.
            lock (lastUpdateTimeLock)
            {
                if (!updateTimer.Enabled)
                {
                    updateTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Reloads the rules view for the whole group. It resets the mode and user choices to their
        /// defaults, rebuilds and shows both rule sets, and enables the mode panels only when at
        /// least one host exists.
        /// </summary>
        private void LoadGroupCCRules()
        {
            // user lists unavailable
            rbCleanerUsersSpecific.Enabled = false;

            // reset GUI
            rbCleanerUsersAll.Checked = true;
            // These resets happen before DisplayRules, so freshly loaded rules always appear under
            // the Default choices.
            rbCleanerWindowsDefault.Checked = true;
            rbCleanerAppDefault.Checked = true;
            pnlRegRules.RegDefaultRulesRb.Checked = true;
            lvCleanerUsers.Items.Clear();

            // perform
            LoadCleanerRules();
            LoadRegistryRules();
            DisplayRules();

            // Without hosts there are no rules to customize, so all four mode panels are disabled.
            if (hosts != null && hosts.Count > 0)
            {
                pnlCleanerAppRulesMode.Enabled = true;
                pnlCleanerWinRulesMode.Enabled = true;
                pnlCleanerUsersMode.Enabled = true;
                pnlRegRules.RegRulesModePanel.Enabled = true;
            }
            else
            {
                pnlCleanerAppRulesMode.Enabled = false;
                pnlCleanerWinRulesMode.Enabled = false;
                pnlCleanerUsersMode.Enabled = false;
                pnlRegRules.RegRulesModePanel.Enabled = false;
            }

            // SetSaveRulesMode runs last, after the panels' enabled state is final.
            SetSaveRulesMode();
        }

        /// <summary>
        /// Rebuilds the Windows and application dictionaries from scratch over all hosts. A null
        /// host list leaves both dictionaries and their group lists untouched.
        /// </summary>
        private void LoadCleanerRules()
        {
            if (hosts == null) { return; }

            // Both locks are held together, winRules first, so the two sets reflect the same pass
            // over hosts; any code holding both must take them in this order to avoid deadlock.
            lock (winRulesLockObject)
            {
                lock (appRulesLockObject)
                {
                    winRules.Clear();
                    appRules.Clear();
                    
                    foreach (ICCHost host in hosts)
                    {
                        // A host without settings is skipped. A host missing only one rule set
                        // still contributes the other.
                        if (host == null || host.CCSettings == null) { continue; }

                        if (host.CCSettings.WindowsRules != null)
                        {
                            MergeHostRules(winRules, host, host.CCSettings.WindowsRules.Groups);
                        }

                        if (host.CCSettings.ApplicationRules != null)
                        {
                            MergeHostRules(appRules, host, host.CCSettings.ApplicationRules.Groups);
                        }
                    }

                    lock (winRulesGroupsLockObject)
                    {
                        TransformRulesItemsToGroups(winRules, winRulesGroups);
                    }

                    lock (appRulesGroupsLockObject)
                    {
                        TransformRulesItemsToGroups(appRules, appRulesGroups);
                    }
                }
            }
        }

        /// <summary>
        /// Registry counterpart of LoadCleanerRules; hosts without RegistryRules contribute
        /// nothing.
        /// </summary>
        private void LoadRegistryRules()
        {
            if (hosts == null) { return; }

            lock (regRulesLockObject)
            {
                regRules.Clear();

                foreach (ICCHost host in hosts)
                {
                    if (host == null || host.CCSettings == null ||
                        host.CCSettings.RegistryRules == null) { continue; }

                    MergeHostRules(regRules, host, host.CCSettings.RegistryRules.Groups);
                }

                lock (regRulesGroupsLockObject)
                {
                    TransformRulesItemsToGroups(regRules, regRulesGroups);
                }
            }
        }

        /// <summary>
        /// Pushes the current group lists into the tree views, cleaner first and then registry.
        /// </summary>
        private void DisplayRules()
        {
            DisplayCleanerRules();
            DisplayRegistryRules();
        }

        private void DisplayCleanerRules()
        {
            // SetRules is called under the group lock, so a tree never receives a list that is
            // being rebuilt at the same moment.
            lock (winRulesGroupsLockObject)
            {
                tvCleanerWinRules.SetRules(winRulesGroups);
            }
            lock (appRulesGroupsLockObject)
            {
                tvCleanerAppRules.SetRules(appRulesGroups);
            }
        }

        private void DisplayRegistryRules()
        {
            lock (regRulesGroupsLockObject)
            {
                pnlRegRules.RegRulesTreeView.SetRules(regRulesGroups);
            }
        }

        /// <summary>
        /// Converts an existing dictionary of rule items to a list of rule groups.
        /// Assumes caller holds thread synchronization
        /// </summary>
        private void TransformRulesItemsToGroups(Dictionary<int, CCRuleGroupItem> items, List<CCRuleGroup> groups)
        {
            // The same list instance is cleared and refilled, so anyone holding a reference to it
            // sees the new content.
            groups.Clear();
            // Ordering by key yields groups in ascending id order. Rules inside a group keep the
            // enumeration order of Items.Values, which is not sorted by id.
            foreach (CCRuleGroupItem g in items.OrderBy(gi => gi.Key)
                                               .Select(kvp => kvp.Value))
            {
                // New group and rule objects are built. Icon, id, name and warning texts come from
                // the first host that supplied the group or rule. Selected is the merged
                // IsSelected value: a rule selected on one host out of three shows as selected.
                var grp = new CCRuleGroup()
                {
                    IconId = g.RuleGroup.IconId,
                    Id = g.RuleGroup.Id,
                    Name = g.RuleGroup.Name,
                    Rules = new List<CCRule>()
                };
                groups.Add(grp);

                foreach (CCRuleItem e in g.Items.Values)
                {
                    grp.Rules.Add(new CCRule()
                    {
                        Id = e.Rule.Id,
                        DefaultSelected = e.Rule.DefaultSelected,
                        Name = e.Rule.Name,
                        Selected = e.IsSelected,
                        WarningText = e.Rule.WarningText,
                        WarningTextId = e.Rule.WarningTextId
                    });
                }
            }
        }

        /// <summary>
        /// Merges exisitng list of groups with rule trees with new ones,
        /// fixing up selection and support host state for existing rules.
        /// Assumes caller holds thread synchronization
        /// </summary>
        private void MergeHostRules(Dictionary<int, CCRuleGroupItem> groups, ICCHost host,
                                    List<CCRuleGroup> rules)
        {
            // Any null argument makes the merge a no-op.
            if (groups == null || host == null || rules == null) { return; }

            foreach (CCRuleGroup g in rules)
            {
                CCRuleGroupItem gi = null;
                // Only the first host to bring a group id supplies RuleGroup; later hosts with the
                // same id just register themselves in Hosts.
                groups.TryGetValue(g.Id, out gi);
                if (gi == null)
                {
                    gi = new CCRuleGroupItem();
                    gi.Id = g.Id;
                    gi.RuleGroup = g;
                    groups[gi.Id] = gi;
                }
                // Hosts is keyed by Settings.Guid, so merging the same host again overwrites its
                // entry rather than adding a duplicate.
                gi.Hosts[host.Settings.Guid] = host;

                foreach (CCRule t in g.Rules)
                {
                    CCRuleItem ei = null;
                    gi.Items.TryGetValue(t.Id, out ei);
                    if (ei == null)
                    {
                        ei = new CCRuleItem();
                        ei.Id = t.Id;
                        ei.Rule = t;
                        gi.Items[ei.Id] = ei;
                    }
                    ei.Hosts[host.Settings.Guid] = host;
                    // SelectionMap is keyed by the host object. IsSelected is true while any host
                    // selects the rule: with host A true and host B false it is true, and it
                    // becomes false once A is unmerged.
                    ei.SelectionMap[host] = t.Selected;
                    ei.IsSelected = ei.SelectionMap.ContainsValue(true);
                }
            }
        }

        /// <summary>
        /// Removes one host from every group and rule in the dictionary. Groups and rules left with
        /// no hosts are deleted. Key snapshots (ToList) let entries be removed during the loops.
        /// groups itself must not be null.
        /// </summary>
        private void UnmergeHostRules(Dictionary<int, CCRuleGroupItem> groups, ICCHost host)
        {
            if (host == null) { return; }
            List<int> gkeys = groups.Keys.ToList();

            for (int i = 0; i < gkeys.Count; i++)
            {
                CCRuleGroupItem gi = groups[gkeys[i]];
                // Null or hostless groups are dropped on every call, even when they never involved
                // this host.
                if (gi == null || gi.Hosts.Count < 1)
                {
                    groups.Remove(gkeys[i]);
                    continue;
                }

                if (!gi.Hosts.ContainsKey(host.Settings.Guid)) { continue; }
                gi.Hosts.Remove(host.Settings.Guid);

                // A group whose last host was this one is removed whole, so its rules need no
                // further walk.
                if (gi.Hosts.Count < 1)
                {
                    groups.Remove(gkeys[i]);
                    continue;
                }

                List<int> ekeys = gi.Items.Keys.ToList();
                for (int j = 0; j < ekeys.Count; j++)
                {
                    CCRuleItem ei = gi.Items[ekeys[j]];
                    if (ei == null || ei.Hosts.Count < 1)
                    {
                        gi.Items.Remove(ekeys[j]);
                        continue;
                    }

                    if (!ei.Hosts.ContainsKey(host.Settings.Guid)) { continue; }
                    ei.Hosts.Remove(host.Settings.Guid);

                    // The selection entry is removed by host object, not Guid, so it goes only
                    // when the same instance that was merged is passed here. IsSelected is then
                    // recomputed from the remaining hosts.
                    ei.SelectionMap.Remove(host);
                    ei.IsSelected = ei.SelectionMap.ContainsValue(true);

                    if (ei.Hosts.Count < 1)
                    {
                        gi.Items.Remove(ekeys[j]);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the appropriate rule tree position for a new rule group to be inserted
        /// </summary>
        private int FindRuleGroupIndex(Dictionary<int, CCRuleGroupItem> groups, int newGroupId)
        {
            // A null dictionary places the new group at position 0.
            if (groups == null) { return 0; }
            // Positional lookup in ascending id order: returns the first position whose group id is
            // not below the new id, or the count when there is none.
            List<CCRuleGroupItem> ordered = groups.OrderBy(gi => gi.Key).Select(kvp => kvp.Value).ToList();
            // Example: with group ids 2, 5 and 9, a new id of 5 returns 1 and a new id of 10
            // returns 3. Null entries are skipped.
            for (int i = 0; i < ordered.Count; i++)
            {
                CCRuleGroupItem g = ordered[i];
                if (g == null || g.Id < newGroupId) { continue; }
                return i;
            }
            return groups.Count;
        }

        /// <summary>
        /// Raises HostSelected with the host and cleaner section, only when a handler is attached.
        /// </summary>
        private void FireHostSelectedEvent(IGeneralHost host, CCSection section)
        {
            // fire event, if anyone's listening
            if (HostSelected != null)
            {
                HostSelected.Invoke(this,
                                    new AdministratorEventArgs { Host = host, CCSection = section });
            }
        }

        /// <summary>
        /// Raises TrialCheckCleanClicked without data, only when a handler is attached.
        /// </summary>
        private void FireTrialCheckCleanClicked()
        {
            if (TrialCheckCleanClicked != null)
            {
                TrialCheckCleanClicked(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Strings and sorting

        /// <summary>
        /// The logger is named after the declaring type of this control.
        /// </summary>
        private static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The registry grid's columns that the Sort by menu offers; each value is its menu item's
        /// Tag.
        /// </summary>
        private enum ColumnName
        {
            Host = 1,
            ItemsToBeFixed = 2,
            Status = 3
        }

        /// <summary>
        /// Sorts the registry grid by that column alone, ascending, and checks its Sort by item
        /// only.
        /// </summary>
        private void SortBy(ColumnName column)
        {
            // colHost is also the result for any value other than ItemsToBeFixed or Status.
            DevExpress.XtraGrid.Columns.GridColumn gridColumn = colHost;
            if (column == ColumnName.ItemsToBeFixed)
            {
                gridColumn = colItemsToBeFixed;
            }
            else if (column == ColumnName.Status)
            {
                gridColumn = colStatus;
            }

            // Clearing first makes the chosen column the only sort key; without it, earlier sort
            // columns would stay in effect.
            gvRegResults.ClearSorting();
            gridColumn.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

            // Exactly one Sort by item ends up checked, the one matching the chosen column.
            miHost.Checked = gridColumn == colHost;
            miItemsToBeFixed.Checked = gridColumn == colItemsToBeFixed;
            miStatus.Checked = gridColumn == colStatus;
        }

        /// <summary>
        /// Texts of the tabs, buttons, rule mode choices, registry grid and menus in the current
        /// culture. The registry rules panel sets its own.
        /// </summary>
        private void SetStrings()
        {
            tabCleaner.Text = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_Tab_Cleaner];
            tabRegistry.Text = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_Tab_Registry];
            tabTools.Text = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_Tab_Tools];
            tabToolsStartup.Text = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_Tab_ToolsStartup];
            tabToolsUninstall.Text = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_Tab_ToolsUninstall];
            tabWindows.Text = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_Tab_CleanerWindows];
            tabApplications.Text = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_Tab_CleanerApplications];
            tabUsers.Text = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_Tab_CleanerUsers];

            // Both rule trees share the same Default and Custom captions.
            rbCleanerWindowsDefault.Properties.Caption = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_Rules_Default];
            rbCleanerWindowsCustom.Properties.Caption = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_Rules_Custom];
            rbCleanerAppDefault.Properties.Caption = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_Rules_Default];
            rbCleanerAppCustom.Properties.Caption = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_Rules_Custom];
            rbCleanerUsersAll.Properties.Caption = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_Users_All];
            rbCleanerUsersSpecific.Properties.Caption = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_Users_Specific];

            btnCleanerSaveRules.Text = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_BTN_SaveCleanerRules];
            btnCleanerAnalyze.Text = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_BTN_CleanerAnalyze];
            btnCleanerClean.Text = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_BTN_CleanerClean];
            btnCleanerCancel.Text = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_BTN_CleanerCancel];
            btnRegSaveRules.Text = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_BTN_SaveRegistryRules];
            btnRegScan.Text = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_BTN_RegistryScan];
            btnRegFix.Text = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_BTN_RegistryFix];
            btnRegCancel.Text = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_BTN_RegistryCancel];

            colHost.Caption = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryGridCol_Host];
            colItemsToBeFixed.Caption = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryGridCol_ItemsToBeFixed];
            colStatus.Caption = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryGridCol_Status];

            miCheckAll.Caption = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_TabMenu_CheckAll];
            miUncheckAll.Caption = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_TabMenu_UncheckAll];
            miRestoreDefault.Caption = CultureManager.Strings[TRS.CCHOSTVIEWCTRL_TabMenu_RestoreDefaultState];
            miSortBy.Caption = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryGridMenu_SortBy];
            // The Sort by items copy the column captions, so these lines must stay after the
            // column captions are set.
            miHost.Caption = colHost.Caption;
            miItemsToBeFixed.Caption = colItemsToBeFixed.Caption;
            miStatus.Caption = colStatus.Caption;
            miSaveToTextFile.Caption = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryGridMenu_SaveToTextFile];
        }

        #endregion
    }
}
