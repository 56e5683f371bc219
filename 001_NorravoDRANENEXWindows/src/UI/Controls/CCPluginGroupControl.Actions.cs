/*
 * Turns each host's registry scan and clean state into the text, count and icon of its grid row,
 * builds rule settings for cleaner and registry jobs, and starts those jobs for the hosts in the
 * shared hosts list. A row is found through itemsByGuid, which maps a host Guid to an index in
 * items; that index is turned into a grid row handle, and the row is refreshed once its item has
 * been updated. Rule settings come either from the checked radio buttons and rule trees or, per
 * host, from intersecting given rules with the host's own rules. The scan and clean methods first
 * gate on the first host's feature flags. Registry scans are queued on the worker pool per host,
 * and the other jobs go through CCActionTaker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.UI.Controls.ZalreTra;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers.ActionTakers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    public partial class CCPluginGroupControl : XtraUserControl
    {

        #region Private Methods

        /// <summary>
        /// Sets RegStatus and RegItemsToBeFixed from CCHostState bit flags. The flags are tested in
        /// a fixed order and the first set bit wins, so if both an analysis flag and a clean flag
        /// are set, the analysis text is shown. Returns without touching the item when either
        /// argument is null.
        /// </summary>
        private void UpdateHost(ICCHost host, HostResultItem item)
        {
            if (host == null || item == null)
                return;

            // -1 means "no count". Only the two completed branches can replace it, so every other
            // state, including progress and failure, leaves the row at -1.
            item.RegItemsToBeFixed = -1;

            #region Registry status

            // Masks a single bit, so other bits may also be set in CCHostState. The order of these
            // checks decides which status is shown when several bits are on.
            if ((host.CCHostState & CCHostState.RegistryAnalysisStarting) == CCHostState.RegistryAnalysisStarting)
                // Starting scanning
            {
                item.RegStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_Analysis_Starting];
            }
            else if ((host.CCHostState & CCHostState.RegistryAnalysisProgressing) ==
                CCHostState.RegistryAnalysisProgressing)
                // Scanning in progress
            {
                // Shows the larger of the real and the fake progress. For example, real 0.20 and
                // fake 0.35 give 0.35, which "P0" formats as a whole percentage such as 35%.
                float progress = (host.CCHostRegistryOperationStatus.Progress >
                    host.FakeRegistryAnalyseProgress) ? host.CCHostRegistryOperationStatus.Progress :
                    host.FakeRegistryAnalyseProgress;

                item.RegStatus = string.Format(CultureManager.Strings
                    [TRS.CCGROUPVIEWCTRL_RegistryStatus_Analysis_CompleteProgress],
                    progress.ToString("P0"));
            }
            else if ((host.CCHostState & CCHostState.RegistryAnalysisCancel) ==
                CCHostState.RegistryAnalysisCancel) // User cancelled scanning
            {
                item.RegStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_Analysis_Canceled];
            }
            else if ((host.CCHostState & CCHostState.RegistryAnalysisCompleted) ==
                CCHostState.RegistryAnalysisCompleted) // Scanning completed
            {
                item.RegStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_Analysis_Complete];
                // Any null link in the results chain gives -1 instead of a count. An empty list
                // gives 0, which is a valid count.
                if (host.CCResults != null && host.CCResults.RegistryResults != null &&
                    host.CCResults.RegistryResults.Results != null)
                {
                    item.RegItemsToBeFixed = host.CCResults.RegistryResults.Results.Count;
                }
                else
                {
                    item.RegItemsToBeFixed = -1;
                }
            }
            else if ((host.CCHostState & CCHostState.RegistryAnalysisFailed) ==
                CCHostState.RegistryAnalysisFailed) // Scanning failed
            {
                // Specific error codes are checked before the host's State, so an expired license
                // is reported even on an offline host. If nothing matches, the generic
                // analysis-failed text is used.
                if (host.CCHostRegistryOperationStatus.Error == ErrorCode.LicenseKeyExpired)
                {
                    item.RegStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_LicenseKeyExpired];
                }
                else if (host.CCHostRegistryOperationStatus.Error == ErrorCode.ACSFlowTimeout)
                {
                    item.RegStatus = CultureManager
                        .Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_Analysis_TimedOut];
                }
                else if (host.CCHostRegistryOperationStatus.Error ==
                    ErrorCode.AcsProtocolClientIsBusyWithotherOperation)
                {
                    item.RegStatus = CultureManager
                        .Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_Analysis_AnotherOperation];
                }
                else if (host.State == HostState.Offline)
                {
                    item.RegStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_HostIsOffline];
                }
                else if (host.State == HostState.HostLimitExceeded)
                {
                    item.RegStatus = CultureManager.Strings[TRS.HOSTSTATE_HostLimitExceeded];
                }
                else if (host.State == HostState.NonWindowsHost)
                {
                    item.RegStatus = CultureManager.Strings[TRS.HOSTSTATE_NonWindowsHost];
                }
                else if (host.State == HostState.MachineIdNotMet)
                {
                    item.RegStatus = CultureManager.Strings[TRS.HOSTSTATE_MachineIDNotMet];
                }
                else if (host.State == HostState.UpdateRequired)
                {
                    item.RegStatus = CultureManager.Strings[TRS.HOSTSTATE_UpdateRequired];
                }
                else if (host.State == HostState.OnlineForAnotherDranenex)
                {
                    item.RegStatus = CultureManager
                        .Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_OnlineForAnotherDranenex];
                }
                else if (host.State == HostState.ClientNotInstalled)
                {
                    item.RegStatus = CultureManager
                        .Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_ClientNotInstalled];
                }
                else
                {
                    item.RegStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_Analysis_Failed];
                }
            }
            else if ((host.CCHostState & CCHostState.RegistryCleanStarting) == CCHostState.RegistryCleanStarting)
                // Starting cleaning
            {
                item.RegStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_Clean_Starting];
            }
            else if ((host.CCHostState & CCHostState.RegistryCleanProgressing) ==
                CCHostState.RegistryCleanProgressing)
                // Cleaning in progress
            {
                // Unlike analysis progress, cleaning progress uses only the real operation status;
                // no fake value is compared here.
                item.RegStatus = string.Format(CultureManager.Strings
                    [TRS.CCGROUPVIEWCTRL_RegistryStatus_Clean_CompleteProgress],
                    host.CCHostRegistryOperationStatus.Progress.ToString("P0"));
            }
            else if ((host.CCHostState & CCHostState.RegistryCleanCancel) == CCHostState.RegistryCleanCancel)
                // User cancelled cleaning
            {
                item.RegStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_Clean_Canceled];
            }
            else if ((host.CCHostState & CCHostState.RegistryCleanCompleted) ==
                CCHostState.RegistryCleanCompleted) // Cleaning completed
            {
                item.RegStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_Clean_Complete];
                // After a clean, the count is whatever results list the host holds at that moment,
                // with the same null-to-minus-one rule used for analysis.
                if (host.CCResults != null && host.CCResults.RegistryResults != null &&
                    host.CCResults.RegistryResults.Results != null)
                {
                    item.RegItemsToBeFixed = host.CCResults.RegistryResults.Results.Count;
                }
                else
                {
                    item.RegItemsToBeFixed = -1;
                }
            }
            else if ((host.CCHostState & CCHostState.RegistryCleanFailed) == CCHostState.RegistryCleanFailed)
                // Cleaning failed
            {
                // Uses the same precedence as the analysis-failure chain, but with clean-specific
                // texts for timeouts and busy clients. The offline and host-state texts are shared
                // with that chain.
                if (host.CCHostRegistryOperationStatus.Error == ErrorCode.LicenseKeyExpired)
                {
                    item.RegStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_LicenseKeyExpired];
                }
                else if (host.CCHostRegistryOperationStatus.Error == ErrorCode.ACSFlowTimeout)
                {
                    item.RegStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_Clean_TimedOut];
                }
                else if (host.CCHostRegistryOperationStatus.Error ==
                    ErrorCode.AcsProtocolClientIsBusyWithotherOperation)
                {
                    item.RegStatus = CultureManager
                        .Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_Clean_AnotherOperation];
                }
                else if (host.State == HostState.Offline)
                {
                    item.RegStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_HostIsOffline];
                }
                else if (host.State == HostState.HostLimitExceeded)
                {
                    item.RegStatus = CultureManager.Strings[TRS.HOSTSTATE_HostLimitExceeded];
                }
                else if (host.State == HostState.NonWindowsHost)
                {
                    item.RegStatus = CultureManager.Strings[TRS.HOSTSTATE_NonWindowsHost];
                }
                else if (host.State == HostState.MachineIdNotMet)
                {
                    item.RegStatus = CultureManager.Strings[TRS.HOSTSTATE_MachineIDNotMet];
                }
                else if (host.State == HostState.UpdateRequired)
                {
                    item.RegStatus = CultureManager.Strings[TRS.HOSTSTATE_UpdateRequired];
                }
                else if (host.State == HostState.OnlineForAnotherDranenex)
                {
                    item.RegStatus = CultureManager
                        .Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_OnlineForAnotherDranenex];
                }
                else if (host.State == HostState.ClientNotInstalled)
                {
                    item.RegStatus = CultureManager
                        .Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_ClientNotInstalled];
                }
                else
                {
                    item.RegStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_RegistryStatus_Clean_Failed];
                }
            }
            else
            {
                // No registry flag is set, so the status cell is left blank.
                item.RegStatus = string.Empty;
            }

            #endregion
        }

        /// <summary>
        /// Stores the host on the item and picks the row icon from host.State. host must not be
        /// null, because State is read without a check. A state not listed here leaves the previous
        /// ImageIndex unchanged.
        /// </summary>
        private void UpdateListItem(HostResultItem item, int rowHandle, ICCHost host)
        {
            if (item == null)
                return;

            item.Host = host;

            #region Registry logic

            // Index 3 is shared by OnlineForAnotherDranenex, MachineIdNotMet and UpdateRequired, so
            // those rows look the same.
            if (host.State == HostState.Offline)
                item.ImageIndex = 0;
            else if (host.State == HostState.ClientNotInstalled)
                item.ImageIndex = 2;
            else if (host.State == HostState.OnlineForAnotherDranenex)
                item.ImageIndex = 3;
            else if (host.State == HostState.Online)
                item.ImageIndex = 4;
            else if (host.State == HostState.HostLimitExceeded)
                item.ImageIndex = 1;
            else if (host.State == HostState.NonWindowsHost)
                item.ImageIndex = 5;
            else if (host.State == HostState.MachineIdNotMet)
                item.ImageIndex = 3;
            else if (host.State == HostState.UpdateRequired)
                item.ImageIndex = 3;
            // A negative row handle skips the grid refresh but still updates the item. That
            // happens when FindItem did not find the host and the caller's initial handle was
            // negative.
            if (rowHandle >= 0)
            {
                gvRegResults.RefreshRow(rowHandle);
            }
            #endregion
        }

        /// <summary>
        /// Returns the items entry for the host's Guid, and writes rowHandle only when the item is
        /// found. On a miss or a null host, rowHandle keeps the caller's value and null is
        /// returned. The Count check drops dictionary indexes that point past the end of items.
        /// </summary>
        HostResultItem FindItem(ICCHost host, ref int rowHandle)
        {
            if (host == null)
                return null;

            Integer32 indexInList;

            // Get item index from Dictionary
            if (itemsByGuid.TryGetValue(host.Settings.Guid, out indexInList) &&
                indexInList.Value < items.Count)
            {
                // Converts the list index to a grid row handle. The two can differ when the view
                // sorts or groups rows, so RefreshRow must use the handle.
                rowHandle = gvRegResults.GetRowHandle(indexInList.Value);
                return items[indexInList.Value];
            }

            return null;
        }

        /// <summary>
        /// Builds settings with only Application and Windows rules. Each part is Custom only when
        /// the requested mode is Custom and the host has its own rules of that kind; otherwise it
        /// is Default with no groups. RegistryRules is not assigned here.
        /// </summary>
        private CCSettings GetCleanerSettingsForHost(ICCHost host, RulesMode appMode, List<CCRuleGroup> appRules,
            RulesMode winMode, List<CCRuleGroup> winRules, bool removeUncheckedRules)
        {
            if (host == null || host.CCSettings == null)
                return null;
            var settings = new CCSettings();

            //Application Rules
            settings.ApplicationRules = new CCRules();
            List<CCRuleGroup> ccResultSettings;

            if (appMode == RulesMode.Custom && host.CCSettings.ApplicationRules != null)
            {
                // AndRules builds new group and rule objects, so removing unchecked rules below
                // changes neither appRules nor the host's stored settings.
                ccResultSettings = AndRules(appRules, host.CCSettings.ApplicationRules.Groups);
                if (removeUncheckedRules)
                {
                    foreach (CCRuleGroup ruleGroup in ccResultSettings)
                    {
                        // When asked, a group whose rules are all unchecked stays in the list with
                        // an empty Rules list rather than being dropped.
                        ruleGroup.Rules.RemoveAll(rule => rule.Selected == false);
                    }
                }

                settings.ApplicationRules.Mode = RulesMode.Custom;
                settings.ApplicationRules.Groups = ccResultSettings;
            }
            else
            {
                settings.ApplicationRules.Mode = RulesMode.Default;
            }

            //Windows Rules
            settings.WindowsRules = new CCRules();

            // Same steps as the Application part, intersecting winRules with the host's Windows
            // rule groups.
            if (winMode == RulesMode.Custom && host.CCSettings.WindowsRules != null)
            {
                ccResultSettings = AndRules(winRules, host.CCSettings.WindowsRules.Groups);
                if (removeUncheckedRules)
                {
                    foreach (CCRuleGroup ruleGroup in ccResultSettings)
                    {
                        ruleGroup.Rules.RemoveAll(rule => rule.Selected == false);
                    }
                }

                settings.WindowsRules.Mode = RulesMode.Custom;
                settings.WindowsRules.Groups = ccResultSettings;
            }
            else
            {
                settings.WindowsRules.Mode = RulesMode.Default;
            }

            return settings;
        }

        /// <summary>
        /// Registry-only counterpart of GetCleanerSettingsForHost. The host's registry groups are
        /// intersected with regRules, and unchecked rules are dropped only when
        /// removeUncheckedRules is true.
        /// </summary>
        private CCSettings GetRegistrySettingsForHost(ICCHost host, RulesMode regMode, List<CCRuleGroup> regRules,
            bool removeUncheckedRules)
        {
            if (host == null || host.CCSettings == null)
                return null;
            var settings = new CCSettings();

            //Registry Rules
            settings.RegistryRules = new CCRules();
            List<CCRuleGroup> ccResultSettings;

            if (regMode == RulesMode.Custom && host.CCSettings.RegistryRules != null)
            {
                ccResultSettings = AndRules(regRules, host.CCSettings.RegistryRules.Groups);
                if (removeUncheckedRules)
                {
                    foreach (CCRuleGroup ruleGroup in ccResultSettings)
                    {
                        ruleGroup.Rules.RemoveAll(rule => rule.Selected == false);
                    }
                }

                settings.RegistryRules.Mode = RulesMode.Custom;
                settings.RegistryRules.Groups = ccResultSettings;
            }
            else
            {
                settings.RegistryRules.Mode = RulesMode.Default;
            }

            return settings;
        }

        /// <summary>
        /// Reads rule choices from the cleaner panel's radio buttons and trees. Unselected rules
        /// are always dropped, and RemoveAll acts on the lists GetRules returns. A Custom choice
        /// with nothing checked yields groups with empty Rules lists.
        /// </summary>
        private CCSettings GetCleanerSettings()
        {
            var settings = new CCSettings();

            //Application Rules
            settings.ApplicationRules = new CCRules();
            List<CCRuleGroup> ccResultSettings;

            if (rbCleanerAppCustom.Checked)
            {
                ccResultSettings = tvCleanerAppRules.GetRules();
                foreach (CCRuleGroup ruleGroup in ccResultSettings)
                {
                    ruleGroup.Rules.RemoveAll(rule => rule.Selected == false);
                }
                settings.ApplicationRules.Mode = RulesMode.Custom;
                settings.ApplicationRules.Groups = ccResultSettings;
            }
            else
            {
                settings.ApplicationRules.Mode = RulesMode.Default;
            }

            //Windows Rules
            settings.WindowsRules = new CCRules();

            if (rbCleanerWindowsCustom.Checked)
            {
                ccResultSettings = tvCleanerWinRules.GetRules();
                foreach (CCRuleGroup ruleGroup in ccResultSettings)
                {
                    ruleGroup.Rules.RemoveAll(rule => rule.Selected == false);
                }
                settings.WindowsRules.Mode = RulesMode.Custom;
                settings.WindowsRules.Groups = ccResultSettings;
            }
            else
            {
                settings.WindowsRules.Mode = RulesMode.Default;
            }

            return settings;
        }

        /// <summary>
        /// Registry counterpart reading pnlRegRules. An empty Custom result is later rejected by
        /// RegistryScan's no-rules check.
        /// </summary>
        private CCSettings GetRegistrySettings()
        {
            var settings = new CCSettings();

            //Registry Rules
            settings.RegistryRules = new CCRules();
            if (pnlRegRules.RegCustomRulesRb.Checked)
            {
                List<CCRuleGroup> ccResultSettings = pnlRegRules.RegRulesTreeView.GetRules();
                foreach (CCRuleGroup ruleGroup in ccResultSettings)
                {
                    ruleGroup.Rules.RemoveAll(rule => rule.Selected == false);
                }
                settings.RegistryRules.Mode = RulesMode.Custom;
                settings.RegistryRules.Groups = ccResultSettings;
            }
            else
            {
                settings.RegistryRules.Mode = RulesMode.Default;
            }

            return settings;
        }

        /// <summary>
        /// Intersects two rule trees by Id, keeping rules1's order. Metadata comes from rules2 and
        /// Selected comes from rules1. Example: rules1 has group A with rules 1 and 2, and rules2
        /// has group A with rules 2 and 3; the result is group A holding only rule 2, with rules1's
        /// selection and rules2's name and warnings. Neither list may be null.
        /// </summary>
        private List<CCRuleGroup> AndRules(List<CCRuleGroup> rules1, List<CCRuleGroup> rules2)
        {
            var andRules = new List<CCRuleGroup>();

            for (int i = 0; i < rules1.Count; i++)
            {
                // FirstOrDefault takes the first Id match, so duplicate Ids in rules2 after the
                // first are ignored. Each lookup is a linear scan.
                CCRuleGroup r2g = rules2.FirstOrDefault(r => r.Id == rules1[i].Id);
                if (r2g != null)
                {
                    var newGroup = new CCRuleGroup
                    {
                        IconId = r2g.IconId,
                        Id = r2g.Id,
                        Name = r2g.Name,
                        Rules = new List<CCRule>()
                    };
                    andRules.Add(newGroup);

                    for (int j = 0; j < rules1[i].Rules.Count; j++)
                    {
                        CCRule r2r = r2g.Rules.FirstOrDefault(r => r.Id == rules1[i].Rules[j].Id);
                        if (r2r != null)
                        {
                            newGroup.Rules.Add(new CCRule
                            {
                                DefaultSelected = r2r.DefaultSelected,
                                Id = r2r.Id,
                                Name = r2r.Name,
                                Selected = rules1[i].Rules[j].Selected,
                                WarningText = r2r.WarningText,
                                WarningTextId = r2r.WarningTextId
                            });
                        }
                    }
                }
            }
            return andRules;
        }

        /// <summary>
        /// Performs cleaner analysis job
        /// </summary>
        /// <param name="settings">Settings to apply to CCR Clients</param>
        private void CleanerAnalyze(CCSettings settings)
        {
            // Hands the whole hosts list and the settings to CCActionTaker, which runs the
            // analysis on its own thread.
            CCActionTaker.CleanerAnalyzeHostsOnThread(hosts, settings, true);
        }

        /// <summary>
        /// Performs cleaner clean job
        /// </summary>
        /// <param name="settings">Settings to apply to CCR Clients</param>
        private void CleanerClean(CCSettings settings)
        {
            CCActionTaker.CleanerCleanHostsOnThread(hosts, settings, true);
        }

        /// <summary>
        /// Performs registry scan job
        /// </summary>
        /// <param name="settings">Settings to apply to CCR Clients</param>
        private void RegistryScan(CCSettings settings)
        {
            // Only the first host's CCCanAnalyze is tested, and its result gates the whole list.
            // An empty list passes the check and queues nothing.
            List<ICCHost> ccHosts = hosts;
            if (ccHosts != null)
            {
                // check feature availability
                if (ccHosts.Count > 0 && !ccHosts[0].CCCanAnalyze)
                {
                    ControlsHelper.MessageBox(CultureManager
                        .Strings[TRS.CCHOSTVIEWCTRL_FeatureNotPurchased],
                         Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
                    return;
                }

                // A Custom registry setting must have at least one group with at least one rule;
                // otherwise the user is warned and nothing is queued. Null settings skip this
                // check and use the default StartCCRegistryAnalyze overload.
                if (settings != null && settings.RegistryRules.Mode == RulesMode.Custom)
                {
                    if (settings.RegistryRules.Groups == null || !settings.RegistryRules.Groups.Exists(g => 
                            g.Rules != null && g.Rules.Count > 0))
                    {
                        ControlsHelper.MessageBox(CultureManager
                            .Strings[TRS.CCHOSTVIEWCTRL_RegistryScan_NoRulesSelectedText],
                             Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, null);
                        return;
                    }
                }

                foreach (ICCHost ccHost in ccHosts)
                {
                    // Copies the loop variable so each queued delegate captures its own host. The
                    // delegate runs later on the worker pool, not inside this loop.
                    ICCHost tmpHost = ccHost;

                    // Registry Analyze starting
                    workerPoolManager.EnqueueTask(poolName,
                                                  new ACServiceTask(tmpHost.AcService,
                                                                    delegate
                                                                    {
                                                                        // settings is captured by reference, so changes made
                                                                        // to that object before the task runs are seen by
                                                                        // it.
                                                                        return settings == null
                                                                            ? ccPlugin.
                                                                                  StartCCRegistryAnalyze(tmpHost)
                                                                            : ccPlugin.
                                                                                  StartCCRegistryAnalyze(tmpHost,
                                                                                                         settings);
                                                                    }));
                }
            }
        }

        /// <summary>
        /// Performs registry clean job
        /// </summary>
        /// <param name="settings">Settings to apply to CCR Clients</param>
        private void RegistryClean(CCSettings settings)
        {
            // Only the first host's CCCanClean and License decide whether anything runs. Trial
            // licenses get a Yes/No prompt that can open the trial link; other licenses get a
            // plain notice. Both paths then return.
            List<ICCHost> ccHosts = hosts;
            if (ccHosts != null)
            {
                if (ccHosts.Count > 0 && !ccHosts[0].CCCanClean)
                {
                    if (ccHosts[0].License != null && ccHosts[0].License.IsTrial)
                    {
                        if (ControlsHelper.MessageBox(
                            CultureManager.Strings[TRS.ACHELPER_FeatureNotPurchasedInTrial],
                             Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Hand, null) ==
                            DialogResult.Yes)
                        {
                            Helper.GoToUrl(CultureManager.Strings[TRS.URL_Trial]);
                        }
                    }
                    else
                    {
                        ControlsHelper.MessageBox(CultureManager
                            .Strings[TRS.CCHOSTVIEWCTRL_FeatureNotPurchased],
                             Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
                    }

                    return;
                }

                // Yes runs the fix for every host with the last argument true, which is the branch
                // marked backup. No runs it with false. Cancel, or any other result, does nothing.
                DialogResult dlgRetVal =
                    ControlsHelper.MessageBox(
                        CultureManager.Strings[TRS.CCHOSTVIEWCTRL_RegistryFix_BackupPromptText],
                         Program.Title,
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, null);

                if (dlgRetVal == DialogResult.Yes)
                {
                    // backup
                    foreach (ICCHost ccHost in ccHosts)
                    {
                        // Each host gets a fresh results object whose list is filled with the
                        // host's current result entries. A host without results is still passed,
                        // with an empty list.
                        var ccRegistryResults = new CCRegistryResults();
                        ccRegistryResults.Results = new List<CCRegistryRuleResult>();

                        if (ccHost != null && ccHost.CCResults != null && ccHost.CCResults.RegistryResults != null
                            && ccHost.CCResults.RegistryResults.Results != null)
                        {
                            ccRegistryResults.Results.AddRange(ccHost.CCResults.RegistryResults.Results);
                        }

                        // Do not check if Registry Fix is performed manually
                        CCActionTaker.RegistryCleanHostOnThreadWithNoChecks(ccHost, ccRegistryResults, true);
                    }
                }
                else if (dlgRetVal == DialogResult.No)
                {
                    // Do not check if Registry Fix is performed manually
                    foreach (ICCHost ccHost in ccHosts)
                    {
                        // Same copy of the host's current results as in the backup branch. Only
                        // the final argument passed to CCActionTaker differs.
                        var ccRegistryResults = new CCRegistryResults();
                        ccRegistryResults.Results = new List<CCRegistryRuleResult>();

                        if (ccHost != null && ccHost.CCResults != null && ccHost.CCResults.RegistryResults != null
                            && ccHost.CCResults.RegistryResults.Results != null)
                        {
                            ccRegistryResults.Results.AddRange(ccHost.CCResults.RegistryResults.Results);
                        }

                        // Do not check if Registry Fix is performed manually
                        CCActionTaker.RegistryCleanHostOnThreadWithNoChecks(ccHost, ccRegistryResults, false);
                    }
                }
            }
        }

        #endregion
    }
}
