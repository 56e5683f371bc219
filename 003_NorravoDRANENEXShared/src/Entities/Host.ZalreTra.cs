/*
 * Holds the host's cleaner and registry data: rules, users, startup and uninstall items in
 * CCSettings, analysis results in CCResults, and a combined CCHostState with separate progress for
 * the cleaner and the registry. Proto messages and local CCSettings or CCResults objects come in
 * through the Update methods. These either merge into the stored objects or replace them, then
 * raise CCDataChanged, CCResultsChanged or CCHostStateChanged. SetNewCCHostState folds a cleaner
 * or registry state into one flag value, clearing only the bits its branch's masks clear. The
 * State setter in the main part of Host nulls CCSettings and CCResults when the client goes away,
 * so most methods here test them for null first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norravo.DRANENEX.Shared.Entities.ZalreTra;

namespace Norravo.DRANENEX.Shared.Entities
{
    public partial class Host
    {
        /// <summary>
        /// Backs LastOperationWasCleaning; setting it raises no event.
        /// </summary>
        private Boolean lastOperationWasCleaning = false;

        public event EventHandler CCDataChanged;
        public event EventHandler CCResultsChanged;
        public event EventHandler CCHostStateChanged;
        public event EventHandler CCStartupItemsChanged;
        public event EventHandler CCUninstallItemsChanged;

        /// <summary>
        /// True only when a license is reachable and has both IsCCEnabled and IsCCAnalysis set; a
        /// host without a group reads false.
        /// </summary>
        public bool CCCanAnalyze
        {
            get
            {
                LicenseInfo license = License;
                if (license != null && license.IsCCEnabled && license.IsCCAnalysis) return true;
                return false;
            }
        }

        /// <summary>
        /// Decided by the license's CanClean; false when no license is reachable.
        /// </summary>
        public bool CCCanClean
        {
            get
            {
                LicenseInfo license = License;
                return license != null && license.CanClean;
            }
        }

        public bool CCCleanExpired
        {
            get
            {
                LicenseInfo license = License;
                return license != null && license.CleanExpired;
            }
        }

        public Boolean LastOperationWasCleaning
        {
            get { return lastOperationWasCleaning; }
            set { lastOperationWasCleaning = value; }
        }

        /// <summary>
        /// Set true by UpdateCCRules and UpdateCCRulesAndUsers and reset by the State setter.
        /// Unlike CCRulesLoaded, it stays true even when the rules received had no groups.
        /// </summary>
        public Boolean CCRulesReadIn { get; private set; }

        /// <summary>
        /// True when at least one of the application, Windows or registry rule sets has a group
        /// list. It is false without settings or when all three lack groups.
        /// </summary>
        public Boolean CCRulesLoaded
        {
            get
            {
                if (CCSettings != null)
                {
                    if ((CCSettings.ApplicationRules == null || CCSettings.ApplicationRules.Groups == null) &&
                        (CCSettings.WindowsRules == null || CCSettings.WindowsRules.Groups == null) &&
                        (CCSettings.RegistryRules == null || CCSettings.RegistryRules.Groups == null))
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }
        public CCSettings CCSettings { get; private set; }

        public CCResults CCResults { get; private set; }

        /// <summary>
        /// A flag value built up by SetNewCCHostState; the State setter puts it back to Ready.
        /// </summary>
        public CCHostState CCHostState { get; private set; }

        /// <summary>
        /// Plain settable values with no change event, also filled from the host message and
        /// UpdateInfo in the main part of Host.
        /// </summary>
        public DateTime? LastCleanTime { get; set; }
        public DateTime? LastRegistryFixTime { get; set; }

        /// <summary>
        /// The cleaner and the registry have separate status objects, so an update for one never
        /// touches the other's error, progress, group, rule or file.
        /// </summary>
        public CCHostOperationStatus CCHostCleanerOperationStatus { get; private set; }
        public CCHostOperationStatus CCHostRegistryOperationStatus { get; private set; }

        private float fakeRegistryAnalyseProgress = 0.0f;

        /// <summary>
        /// Every assignment raises CCHostStateChanged, even one that repeats the current value.
        /// </summary>
        public float FakeRegistryAnalyseProgress { 
            get
            {
                return fakeRegistryAnalyseProgress;
            }
            set
            {
                fakeRegistryAnalyseProgress = value;
                FireCCHostStateChangedEvent();
            }
        }

        /// <summary>
        /// Creates the cleaner status on first use and mutates it afterwards, so references held
        /// elsewhere see the new values. GroupId, RuleId and FileName keep whatever the last
        /// detailed update wrote.
        /// </summary>
        public void UpdateCZalreTraHostState(CCHostState state, ErrorCode errorCode, float progress)
        {
            SetNewCCHostState(state);
            if (CCHostCleanerOperationStatus == null)
            {
                CCHostCleanerOperationStatus = new CCHostOperationStatus
                    {
                        Error = errorCode,
                        Progress = progress
                    };
            }
            else
            {
                CCHostCleanerOperationStatus.Error = errorCode;
                CCHostCleanerOperationStatus.Progress = progress;
            }
            FireCCHostStateChangedEvent();
        }

        /// <summary>
        /// Registry counterpart of the cleaner update; it writes only CCHostRegistryOperationStatus
        /// and then raises CCHostStateChanged.
        /// </summary>
        public void UpdateCCRegistryHostState(CCHostState state, ErrorCode errorCode, float progress)
        {
            SetNewCCHostState(state);
            if (CCHostRegistryOperationStatus == null)
            {
                CCHostRegistryOperationStatus = new CCHostOperationStatus
                    {
                        Error = errorCode,
                        Progress = progress
                    };
            }
            else
            {
                CCHostRegistryOperationStatus.Error = errorCode;
                CCHostRegistryOperationStatus.Progress = progress;
            }
            FireCCHostStateChangedEvent();
        }

        /// <summary>
        /// Detailed cleaner update for notifications that name the group, rule and file currently
        /// being processed.
        /// </summary>
        public void UpdateCZalreTraHostState(CCHostState state, ErrorCode errorCode, float progress, int groupId, int ruleId, string fileName)
        {
            SetNewCCHostState(state);
            if (CCHostCleanerOperationStatus == null)
            {
                CCHostCleanerOperationStatus = new CCHostOperationStatus
                {
                    Error = errorCode,
                    Progress = progress,
                    GroupId = groupId,
                    RuleId = ruleId,
                    FileName = fileName
                };
            }
            else
            {
                CCHostCleanerOperationStatus.Error = errorCode;
                CCHostCleanerOperationStatus.Progress = progress;
                CCHostCleanerOperationStatus.GroupId = groupId;
                CCHostCleanerOperationStatus.RuleId = ruleId;
                CCHostCleanerOperationStatus.FileName = fileName;
            }
            FireCCHostStateChangedEvent();
        }

        /// <summary>
        /// Routes a progress notification. Cleaner analysis and clean progress go to the cleaner
        /// status. SimpleProgress goes to the registry status only when actionId is one of the two
        /// registry actions. Other status types and actions are ignored.
        /// </summary>
        public void CCUpdateHostState(ProtoNotificationType notification)
        {
            switch (notification.operationStatus.StatusType)
            {
                case NotificationStatus.CZalreTraAnalysisProgress:
                    // With three or more values the layout is group id, rule id, file name.
                    // TryParse leaves 0 on failure, so the values 3, abc, name give group 3 and
                    // rule 0. Fewer values fall back to the overload that takes only progress.
                    if (notification.operationStatus.statusValue.Length >= 3)
                    {
                        Int32 groupId = 0;
                        Int32 ruleId = 0;
                        Int32.TryParse(notification.operationStatus.statusValue[0], out groupId);
                        Int32.TryParse(notification.operationStatus.statusValue[1], out ruleId);
                        UpdateCZalreTraHostState(CCHostState.CleanerAnalysing, ErrorCode.NoError, notification.operationProgress, groupId, ruleId, notification.operationStatus.statusValue[2]);
                    }
                    else
                    {
                        UpdateCZalreTraHostState(CCHostState.CleanerAnalysing, ErrorCode.NoError, notification.operationProgress);
                    }
                    break;
                case NotificationStatus.CZalreTraCleanProgress:
                    if (notification.operationStatus.statusValue.Length >= 3)
                    {
                        Int32 groupId = 0;
                        Int32 ruleId = 0;
                        Int32.TryParse(notification.operationStatus.statusValue[0], out groupId);
                        Int32.TryParse(notification.operationStatus.statusValue[1], out ruleId);
                        UpdateCZalreTraHostState(CCHostState.CleanerCleaning, ErrorCode.NoError, notification.operationProgress, groupId, ruleId, notification.operationStatus.statusValue[2]);
                    }
                    else
                    {
                        UpdateCZalreTraHostState(CCHostState.CleanerCleaning, ErrorCode.NoError, notification.operationProgress);
                    }
                    break;
                case NotificationStatus.SimpleProgress:
                    // actionId is compared with the numeric value of each RequestAction, which
                    // decides between analysing and cleaning.
                    if (notification.actionId == (uint)RequestAction.CCRegistryAnalyzeHost)
                    {
                        UpdateCCRegistryHostState(CCHostState.RegistryAnalysing, ErrorCode.NoError, notification.operationProgress);
                    }
                    else if (notification.actionId == (uint)RequestAction.CCRegistryCleanHost)
                    {
                        UpdateCCRegistryHostState(CCHostState.RegistryCleaning, ErrorCode.NoError, notification.operationProgress);
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds settings from the general message, then carries over icons, rules, users, startup
        /// items and uninstall items from the current settings, which this message doesn't replace.
        /// With no current settings those fields keep what the constructor gives them. No event is
        /// raised.
        /// </summary>
        public void UpdateCCSettings(ProtoZalreTraSettingsTypeSettings settings)
        {
            if (settings == null) return;
            CCSettings newSettings = new CCSettings(settings);
            if (CCSettings != null)
            {
                newSettings.Icons = CCSettings.Icons;
                newSettings.ApplicationRules = CCSettings.ApplicationRules;
                newSettings.WindowsRules = CCSettings.WindowsRules;
                newSettings.RegistryRules = CCSettings.RegistryRules;
                newSettings.Users = CCSettings.Users;
                newSettings.StartupItems = CCSettings.StartupItems;
                newSettings.UninstallItems = CCSettings.UninstallItems;
            }
            CCSettings = newSettings;
        }

        /// <summary>
        /// Copies only the general option fields onto the stored settings, creating them if needed.
        /// Rules, users, icons and item lists stay as they are, and no event is raised.
        /// </summary>
        public void UpdateCCSettings(CCSettings settings)
        {
            if (CCSettings == null) CCSettings = new CCSettings();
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
        /// Applies a rules-and-users message. With leaveIcons, the stored rule sets are merged
        /// group by group, so existing group objects stay in place, and CCDataChanged always fires.
        /// Without it, each part is rebuilt and replaced only when AreTheSame reports a difference,
        /// and the event fires only if some part changed.
        /// </summary>
        public void UpdateCCRules(ProtoZalreTraSettingsType settings, Boolean leaveIcons)
        {
            Boolean notify = false;
            if (CCSettings == null)
            {
                CCSettings = new CCSettings();
                notify = true;
            }
            if (leaveIcons)
            {
                // A missing rule set, or one without groups, is built fresh from the message;
                // otherwise the matching MergeRules overload updates it in place.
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

                // In this branch users and startup items are replaced outright rather than merged;
                // startup items become an empty list when the message has none.
                CCSettings.Users = new CCUsers(settings.users);

                CCSettings.StartupItems = new List<CCStartupItem>();
                if (settings.startupItems != null && settings.startupItems.items != null)
                {
                    foreach (ProtoCCStartupItemType item in settings.startupItems.items)
                    {
                        CCSettings.StartupItems.Add(new CCStartupItem(item));
                    }
                }
                // Uninstall items are kept when the message lacks them here, whereas the comparing
                // branch below can replace them with null.
                if (settings.uninstallItems != null)
                {
                    CCSettings.UninstallItems = new CCUninstallItems(settings.uninstallItems);
                }
                notify = true;
            }
            else
            {
                CCRules newAppRules = new CCRules(settings.appRules);
                CCRules newWinRules = new CCRules(settings.winRules);
                CCRules newRegistryRules = new CCRules(settings.registryRules);
                if (!CCRules.AreTheSame(CCSettings.ApplicationRules, newAppRules))
                {
                    notify = true;
                    CCSettings.ApplicationRules = newAppRules;
                }
                if (!CCRules.AreTheSame(CCSettings.WindowsRules, newWinRules))
                {
                    notify = true;
                    CCSettings.WindowsRules = newWinRules;
                }
                if (!CCRules.AreTheSame(CCSettings.RegistryRules, newRegistryRules))
                {
                    notify = true;
                    CCSettings.RegistryRules = newRegistryRules;
                }

                CCUsers newUsers = new CCUsers(settings.users);
                if (!CCUsers.AreTheSame(CCSettings.Users, newUsers))
                {
                    CCSettings.Users = newUsers;
                    notify = true;
                }

                List<CCStartupItem> newStartupItems = new List<CCStartupItem>();
                if (settings.startupItems != null && settings.startupItems.items != null)
                {
                    foreach (ProtoCCStartupItemType item in settings.startupItems.items)
                    {
                        newStartupItems.Add(new CCStartupItem(item));
                    }
                }
                if (!CCStartupItem.AreTheSame(CCSettings.StartupItems, newStartupItems))
                {
                    CCSettings.StartupItems = newStartupItems;
                    notify = true;
                }

                // Stays null when the message has no uninstall items, so a differing stored value
                // is then replaced with null.
                CCUninstallItems newUninstallItems = null;
                if (settings.uninstallItems != null)
                {
                    newUninstallItems = new CCUninstallItems(settings.uninstallItems);
                }
                if (!CCUninstallItems.AreTheSame(CCSettings.UninstallItems, newUninstallItems))
                {
                    CCSettings.UninstallItems = newUninstallItems;
                    notify = true;
                }
            }
            // Marked even when nothing changed, so CCRulesReadIn records that a rules message
            // arrived, not that it differed.
            CCRulesReadIn = true;
            if (notify) FireCCDataChangedEvent();
        }

        /// <summary>
        /// Replaces the startup list wholesale, leaving it empty when the message has none, and
        /// raises CCDataChanged rather than CCStartupItemsChanged.
        /// </summary>
        public void UpdateCCStartupItems(ProtoZalreTraSettingsType settings)
        {
            if (CCSettings == null) CCSettings = new CCSettings();
            CCSettings.StartupItems = new List<CCStartupItem>();
            if (settings.startupItems != null && settings.startupItems.items != null)
            {
                foreach (ProtoCCStartupItemType item in settings.startupItems.items)
                {
                    CCSettings.StartupItems.Add(new CCStartupItem(item));
                }
            }
            FireCCDataChangedEvent();
        }

        /// <summary>
        /// Keeps the current uninstall items when the message has none, but raises CCDataChanged
        /// either way.
        /// </summary>
        public void UpdateCCUninstallItems(ProtoZalreTraSettingsType settings)
        {
            if (CCSettings == null) CCSettings = new CCSettings();
            if (settings.uninstallItems != null)
            {
                CCSettings.UninstallItems = new CCUninstallItems(settings.uninstallItems);
            }

            FireCCDataChangedEvent();
        }

        /// <summary>
        /// Replaces all three rule sets and the users without merging or comparing, then raises
        /// CCDataChanged in every case.
        /// </summary>
        public void UpdateCCRulesAndUsers(ProtoZalreTraSettingsType settings)
        {
            if (CCSettings == null) CCSettings = new CCSettings();
            CCSettings.ApplicationRules = new CCRules(settings.appRules);
            CCSettings.WindowsRules = new CCRules(settings.winRules);
            CCSettings.RegistryRules = new CCRules(settings.registryRules);
            CCSettings.Users = new CCUsers(settings.users);
            CCRulesReadIn = true;
            FireCCDataChangedEvent();
        }

        /// <summary>
        /// Applies rules from a local CCSettings. A null section in settings leaves the stored one
        /// alone, and uninstall items are never touched. With updateIfAllExists set and no settings
        /// stored yet, the method returns without creating settings or raising an event.
        /// </summary>
        public void UpdateCCRules(CCSettings settings, Boolean leaveIcons, Boolean updateIfAllExists = false)
        {
            if (CCSettings == null)
            {
                if (updateIfAllExists) return;
                CCSettings = new CCSettings();
            }
            if (leaveIcons)
            {
                if (settings.ApplicationRules != null)
                {
                    if (CCSettings.ApplicationRules == null || CCSettings.ApplicationRules.Groups == null)
                    {
                        // Takes the incoming CCRules object itself, so later merges into the
                        // stored rules also change the object the caller passed in.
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

                // Users are merged by name through MergeUsers when a stored user list exists;
                // otherwise the incoming users object is adopted.
                if (settings.Users != null)
                {
                    if (CCSettings.Users == null || CCSettings.Users.Users == null)
                    {
                        CCSettings.Users = settings.Users;
                    }
                    else
                    {
                        MergeUsers(CCSettings.Users, settings.Users);
                    }
                }

                if (settings.StartupItems != null)
                {
                    CCSettings.StartupItems = settings.StartupItems;
                }
            }
            else
            {
                // Without leaveIcons, each non-null section replaces the stored one by reference,
                // with no merging.
                if (settings.ApplicationRules != null) CCSettings.ApplicationRules = settings.ApplicationRules;
                if (settings.WindowsRules != null) CCSettings.WindowsRules = settings.WindowsRules;
                if (settings.RegistryRules != null) CCSettings.RegistryRules = settings.RegistryRules;
                if (settings.Users != null) CCSettings.Users = settings.Users;
                if (settings.StartupItems != null) CCSettings.StartupItems = settings.StartupItems;
            }
            FireCCDataChangedEvent();
        }

        /// <summary>
        /// The first results are adopted as the stored object. Later ones overwrite app results,
        /// time taken and the blocked flag, and leave the stored registry results in place.
        /// </summary>
        public void UpdateAppResults(CCResults results)
        {
            if (results == null) return;
            if (CCResults == null)
            {
                CCResults = results;
            }
            else
            {
                CCResults.AppResults = results.AppResults;
                CCResults.TimeTaken = results.TimeTaken;
                CCResults.WasCleanBlocked = results.WasCleanBlocked;
            }
            FireCCResultsChangedEvent();
        }

        /// <summary>
        /// TimeTaken and WasCleanBlocked change only when their Specified flags are set, so a field
        /// missing from the message keeps its previous value.
        /// </summary>
        public void UpdateAppResults(ProtoZalreTraResultsType results)
        {
            if (results == null) return;
            if (CCResults == null)
            {
                CCResults = new CCResults(results);
            }
            else
            {
                CCResults.AppResults = new CCAppResults(results.appResults);
                if (results.timeTakenSpecified) CCResults.TimeTaken = results.timeTaken;
                if (results.wasCleanBlockedSpecified) CCResults.WasCleanBlocked = results.wasCleanBlocked;
            }
            FireCCResultsChangedEvent();
        }
        
        /// <summary>
        /// Merges app rule results by Id. Stored results whose Id appears in the input are removed,
        /// then all input results are appended. Example: stored 1, 2, 3 with input 2, 4 gives 1, 3,
        /// 2, 4.
        /// </summary>
        public void UpdateAppRuleResults(CCResults results)
        {
            if (CCResults == null)
            {
                CCResults = results;
            }
            else
            {
                foreach (CCAppRuleResult ruleResult in results.AppResults.Results)
                {
                    CCResults.AppResults.Results.RemoveAll(delegate(CCAppRuleResult r)
                        {
                            return r.Id == ruleResult.Id;
                        });
                }
                CCResults.AppResults.Results.AddRange(results.AppResults.Results);
            }
            FireCCResultsChangedEvent();
        }

        /// <summary>
        /// Replaces registry results and time taken and keeps app results. A null argument with
        /// results already stored clears CCResults entirely, app results included. CCResultsChanged
        /// fires in every case.
        /// </summary>
        public void UpdateRegistryResults(CCResults results)
        {
            if (CCResults == null)
            {
                CCResults = results;
            }
            else
            {
                if (results != null)
                {
                    CCResults.RegistryResults = results.RegistryResults;
                    CCResults.TimeTaken = results.TimeTaken;
                }
                else
                {
                    CCResults = null;
                }
            }
            FireCCResultsChangedEvent();
        }

        /// <summary>
        /// Works like the CCResults overload, building objects from the message; TimeTaken changes
        /// only when timeTakenSpecified is set.
        /// </summary>
        public void UpdateRegistryResults(ProtoZalreTraResultsType results)
        {
            if (CCResults == null)
            {
                CCResults = new CCResults(results);
            }
            else
            {
                if (results != null)
                {
                    CCResults.RegistryResults = new CCRegistryResults(results.registryResults);
                    if (results.timeTakenSpecified) CCResults.TimeTaken = results.timeTaken;
                }
                else
                {
                    CCResults = null;
                }
            }
            FireCCResultsChangedEvent();
        }

        /// <summary>
        /// Removes stored registry results whose Id appears in results. Example: stored 1, 2, 3
        /// minus 2 leaves 1, 3. A missing list on either side returns without raising an event.
        /// </summary>
        public void RemoveRegistryResults(CCRegistryResults results)
        {
            if (CCResults == null || CCResults.RegistryResults == null || CCResults.RegistryResults.Results == null || results == null || results.Results == null) return;
            CCResults.RegistryResults.Results.RemoveAll(delegate(CCRegistryRuleResult r)
                {
                    return results.Results.Exists(delegate(CCRegistryRuleResult r2)
                        {
                            return r2.Id == r.Id;
                        });
                });
            FireCCResultsChangedEvent();
        }


        /// <summary>
        /// Removes registry results for rules that are selected. In Default mode the host's own
        /// registry rules decide; in Custom mode the passed settings' rules do. A result goes when
        /// its RuleId equals the Id of a selected rule in any group. If neither branch applies,
        /// nothing is removed but the event still fires.
        /// </summary>
        public void RemoveRegistryResults(CCSettings settings)
        {
            if (CCResults == null || CCResults.RegistryResults == null || CCResults.RegistryResults.Results == null || settings == null || settings.RegistryRules == null) return;
            if (settings.RegistryRules.Mode == RulesMode.Default && CCSettings!=null && CCSettings.RegistryRules !=null && CCSettings.RegistryRules.Groups != null)
            {
                CCResults.RegistryResults.Results.RemoveAll(delegate(CCRegistryRuleResult r)
                    {
                        return CCSettings.RegistryRules.Groups.Exists(delegate(CCRuleGroup g)
                            {
                                return g.Rules != null && g.Rules.Exists(delegate(CCRule rule)
                                    {
                                        return rule.Selected && rule.Id == r.RuleId;
                                    });
                            });
                    });
            }
            else if (settings.RegistryRules.Mode == RulesMode.Custom && settings.RegistryRules.Groups != null)
            {
                CCResults.RegistryResults.Results.RemoveAll(delegate(CCRegistryRuleResult r)
                    {
                        return settings.RegistryRules.Groups.Exists(delegate(CCRuleGroup g)
                            {
                                return g.Rules != null && g.Rules.Exists(delegate(CCRule rule)
                                    {
                                        return rule.Selected && rule.Id == r.RuleId;
                                    });
                            });
                    });
            }
            FireCCResultsChangedEvent();
        }

        /// <summary>
        /// Removes stored startup items by Guid; items without a match are ignored.
        /// CCStartupItemsChanged fires once after all removals.
        /// </summary>
        public void DeleteCCStartupItems(IEnumerable<CCStartupItem> items)
        {
            if (CCSettings != null && CCSettings.StartupItems != null && items != null)
            {
                foreach (CCStartupItem item in items)
                {
                    CCSettings.StartupItems.RemoveAll(delegate(CCStartupItem i)
                        {
                            return i.Guid.Equals(item.Guid);
                        });
                }
                FireCCStartupItemsChangedEvent();
            }
        }

        /// <summary>
        /// Copies only the Enabled flag onto stored items with the same Guid and leaves every other
        /// field as stored.
        /// </summary>
        public void UpdateCCStartupItemsEnable(IEnumerable<CCStartupItem> items)
        {
            if (CCSettings != null && CCSettings.StartupItems != null && items != null)
            {
                foreach (CCStartupItem item in items)
                {
                    CCStartupItem fItem = CCSettings.StartupItems.FirstOrDefault(i => i.Guid.Equals(item.Guid));

                    if (fItem != null)
                    {
                        fItem.Enabled = item.Enabled;
                    }
                }
                FireCCStartupItemsChangedEvent();
            }
        }

        /// <summary>
        /// Removes uninstall items by Id and expects UninstallItems.Items to be present whenever
        /// UninstallItems is.
        /// </summary>
        public void DeleteCCUninstallItems(IEnumerable<CCUninstallItem> items)
        {
            if (CCSettings != null && CCSettings.UninstallItems != null && items != null)
            {
                foreach (CCUninstallItem item in items)
                {
                    CCSettings.UninstallItems.Items.RemoveAll(delegate(CCUninstallItem g)
                    {
                        return g.Id.Equals(item.Id);
                    });
                }
                FireCCUninstallItemsChangedEvent();
            }
        }

        /// <summary>
        /// Works like the overload above, matching each stored item's Id against item.id from the
        /// message.
        /// </summary>
        public void DeleteCCUninstallItems(IEnumerable<ProtoCCUninstallItemType> items)
        {
            if (CCSettings != null && CCSettings.UninstallItems != null && items != null)
            {
                foreach (ProtoCCUninstallItemType item in items)
                {
                    CCSettings.UninstallItems.Items.RemoveAll(delegate(CCUninstallItem g)
                        {
                            return g.Id.Equals(item.id);
                        });
                }
                FireCCUninstallItemsChangedEvent();
            }
        }

        /// <summary>
        /// Finds each stored item by the message's oldId, then sets its Program to newName and its
        /// Id to the new id, so later lookups must use the new id. Every matched item gets the same
        /// newName.
        /// </summary>
        public void RenameCCUninstallItem(IEnumerable<ProtoCCUninstallItemType> items, String newName)
        {
            if (CCSettings != null && CCSettings.UninstallItems != null && items != null)
            {
                foreach (ProtoCCUninstallItemType item in items)
                {
                    CCUninstallItem fItem = CCSettings.UninstallItems.Items.FirstOrDefault(g => g.Id.Equals(item.oldId));

                    if (fItem != null)
                    {
                        fItem.Program = newName;
                        fItem.Id = item.id;
                    }
                }
                FireCCUninstallItemsChangedEvent();
            }
        }

        /// <summary>
        /// Folds state into CCHostState. Unknown and Ready replace the whole value. A cleaner state
        /// clears the bits covered by the cleaner masks and then ORs itself in; a registry state
        /// does the same with the registry masks. Any other value leaves CCHostState as it was.
        /// Bits a branch's masks don't clear carry over from the current value. unchecked covers
        /// the casts between the enum and UInt32.
        /// </summary>
        private void SetNewCCHostState(CCHostState state)
        {
            unchecked
            {
                UInt32 newState = (UInt32)CCHostState;
                switch (state)
                {
                    case CCHostState.Unknown:
                    case CCHostState.Ready:
                        newState = (UInt32)state;
                        break;
                    case CCHostState.CleanerAnalysing:
                    case CCHostState.CleanerAnalysisCancelled:
                    case CCHostState.CleanerAnalysisFailed:
                    case CCHostState.CleanerAnalysisComplete:
                    case CCHostState.CleanerCleaning:
                    case CCHostState.CleanerCleanCancelled:
                    case CCHostState.CleanerCleanFailed:
                    case CCHostState.CleanerCleanComplete:

                    case CCHostState.CleanerRetrievingResults:
                    case CCHostState.CleanerAnalysisStarted:
                    case CCHostState.CleanerCleanStarted:
                   
                        // unset Cleaner state flags
                        newState &= 0xFFFBFFFF;
                        newState &= 0xFFFFFFFD;
                        newState &= 0xFFFFFFFB;
                        newState &= 0xFFFFFFEF;
                        newState &= 0xFFFFFFF7;
                        newState &= 0xFFF7FFFF;
                        newState &= 0xFFFFFFBF;
                        newState &= 0xFFFFFEFF;
                        newState &= 0xFFFFFF7F;
                        newState &= 0xFFFFFFDF;
                        newState &= 0xFFFDFFFF;

                        // set
                        newState |= (UInt32)state;
                        break;
                    case CCHostState.RegistryAnalysing:
                    case CCHostState.RegistryAnalysisCancelled:
                    case CCHostState.RegistryAnalysisFailed:
                    case CCHostState.RegistryAnalysisComplete:
                    case CCHostState.RegistryCleaning:
                    case CCHostState.RegistryCleaningCancelled:
                    case CCHostState.RegistryCleaningFailed:
                    case CCHostState.RegistryCleaningComplete:

                    case CCHostState.RegistryAnalysisStarted:
                    case CCHostState.RegistryCleanStarted:

                        // unset Registry flags
                        newState &= 0xFFEFFFFF;
                        newState &= 0xFFFFFDFF;
                        newState &= 0xFFFFFBFF;
                        newState &= 0xFFFFEFFF;
                        newState &= 0xFFFFF7FF;
                        newState &= 0xFFDFFFFF;
                        newState &= 0xFFFFDFFF;
                        newState &= 0xFFFFBFFF;
                        newState &= 0xFFFEFFFF;
                        newState &= 0xFFFF7FFF;
                    
                        // set
                        newState |= (UInt32)state;
                        break;
                }
                CCHostState = (CCHostState)newState;
            }
        }

        /// <summary>
        /// Merges users by ordinal Name. Mode always follows newUsers, known users take the new
        /// Selected flag, new names are appended, and names missing from newUsers are removed.
        /// Example: stored a, b, c with new b, d leaves b, updated, and d. A null new user list
        /// leaves the stored users alone.
        /// </summary>
        private void MergeUsers(CCUsers oldUsers, CCUsers newUsers)
        {
            if (oldUsers == null || newUsers == null) return;
            oldUsers.Mode = newUsers.Mode;
            if (oldUsers.Users == null)
            {
                oldUsers.Users = newUsers.Users;

            }
            else
            {
                if (newUsers.Users != null)
                {
                    foreach (CCUser newUser in newUsers.Users)
                    {
                        CCUser user = oldUsers.Users.FirstOrDefault(u => String.CompareOrdinal(newUser.Name, u.Name) == 0);
                        if (user == null)
                        {
                            oldUsers.Users.Add(newUser);
                        }
                        else
                        {
                            user.Selected = newUser.Selected;
                        }
                    }

                    for (Int32 i = 0; i < oldUsers.Users.Count; i++)
                    {
                        if (newUsers.Users.FirstOrDefault(u => String.CompareOrdinal(oldUsers.Users[i].Name, u.Name) == 0) == null)
                        {
                            // Stepping i back after RemoveAt rechecks the element that moved into
                            // slot i, so two removals in a row aren't skipped.
                            oldUsers.Users.RemoveAt(i--);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Merges application rule groups from a message by ordinal group name. With no groups
        /// stored yet, Mode and a fresh group list come from the message. Otherwise Mode stays as
        /// stored, matched groups get a new rule list, new names are appended and groups missing
        /// from the message are removed, while surviving group objects are kept.
        /// </summary>
        private void MergeRules(CCRules oldRules, ProtoZalreTraSettingsTypeAppRules newRules)
        {
            if (oldRules == null || oldRules.Groups == null)
            {
                oldRules.Mode = newRules.mode.ToRulesMode();
                if (newRules.group != null)
                {
                    oldRules.Groups = new List<CCRuleGroup>();
                    for (Int32 i = 0; i < newRules.group.Length; i++)
                    {
                        oldRules.Groups.Add(new CCRuleGroup(newRules.group[i]));
                    }
                }


            }
            else
            {
                // A null group array from the agent means no groups, so the loaded ones go.
                if (newRules.group == null)
                {
                    oldRules.Groups.Clear();
                    return;
                }
                foreach (ProtoZalreTraRuleGroupType newGroup in newRules.group)
                {
                    CCRuleGroup group = oldRules.Groups.Find(delegate(CCRuleGroup g)
                        {
                            return String.CompareOrdinal(newGroup.name, g.Name) == 0;
                        });
                    if (group == null)
                    {
                        oldRules.Groups.Add(new CCRuleGroup(newGroup));
                    }
                    else
                    {
                        group.Rules = new List<CCRule>();
                        // Rules are rebuilt from the message, so per-rule values such as Selected
                        // come from the message rather than from the old CCRule objects.
                        for (Int32 i = 0; i < newGroup.rules.Length; i++)
                        {
                            group.Rules.Add(new CCRule(newGroup.rules[i]));
                        }
                    }
                }

                // Same step back after RemoveAt as in MergeUsers, so adjacent stale groups are all
                // removed.
                for (Int32 i = 0; i < oldRules.Groups.Count; i++)
                {
                    if (newRules.group.FirstOrDefault(g => String.CompareOrdinal(oldRules.Groups[i].Name, g.name) == 0) == null)
                    {
                        oldRules.Groups.RemoveAt(i--);
                    }
                }
            }
        }

        /// <summary>
        /// Windows-rule counterpart of the application merge, with the same steps, name matching
        /// and handling of a null group array.
        /// </summary>
        private void MergeRules(CCRules oldRules, ProtoZalreTraSettingsTypeWinRules newRules)
        {
            if (oldRules == null || oldRules.Groups == null)
            {
                oldRules.Mode = newRules.mode.ToRulesMode();
                if (newRules.group != null)
                {
                    oldRules.Groups = new List<CCRuleGroup>();
                    for (Int32 i = 0; i < newRules.group.Length; i++)
                    {
                        oldRules.Groups.Add(new CCRuleGroup(newRules.group[i]));
                    }
                }
            }
            else
            {
                if (newRules.group == null)
                {
                    oldRules.Groups.Clear();
                    return;
                }
                foreach (ProtoZalreTraRuleGroupType newGroup in newRules.group)
                {
                    CCRuleGroup group = oldRules.Groups.Find(delegate(CCRuleGroup g)
                    {
                        return String.CompareOrdinal(newGroup.name, g.Name) == 0;
                    });
                    if (group == null)
                    {
                        oldRules.Groups.Add(new CCRuleGroup(newGroup));
                    }
                    else
                    {
                        group.Rules = new List<CCRule>();
                        for (Int32 i = 0; i < newGroup.rules.Length; i++)
                        {
                            group.Rules.Add(new CCRule(newGroup.rules[i]));
                        }
                    }
                }

                for (Int32 i = 0; i < oldRules.Groups.Count; i++)
                {
                    if (newRules.group.FirstOrDefault(g => String.CompareOrdinal(oldRules.Groups[i].Name, g.name) == 0) == null)
                    {
                        oldRules.Groups.RemoveAt(i--);
                    }
                }
            }
        }

        /// <summary>
        /// Registry-rule counterpart of the application merge, with the same steps and name
        /// matching.
        /// </summary>
        private void MergeRules(CCRules oldRules, ProtoZalreTraSettingsTypeRegistryRules newRules)
        {
            if (oldRules == null || oldRules.Groups == null)
            {
                oldRules.Mode = newRules.mode.ToRulesMode();
                if (newRules.group != null)
                {
                    oldRules.Groups = new List<CCRuleGroup>();
                    for (Int32 i = 0; i < newRules.group.Length; i++)
                    {
                        oldRules.Groups.Add(new CCRuleGroup(newRules.group[i]));
                    }
                }
            }
            else
            {
                if (newRules.group == null)
                {
                    oldRules.Groups.Clear();
                    return;
                }
                foreach (ProtoZalreTraRuleGroupType newGroup in newRules.group)
                {
                    CCRuleGroup group = oldRules.Groups.Find(delegate(CCRuleGroup g)
                    {
                        return String.CompareOrdinal(newGroup.name, g.Name) == 0;
                    });
                    if (group == null)
                    {
                        oldRules.Groups.Add(new CCRuleGroup(newGroup));
                    }
                    else
                    {
                        group.Rules = new List<CCRule>();
                        for (Int32 i = 0; i < newGroup.rules.Length; i++)
                        {
                            group.Rules.Add(new CCRule(newGroup.rules[i]));
                        }
                    }
                }

                for (Int32 i = 0; i < oldRules.Groups.Count; i++)
                {
                    if (newRules.group.FirstOrDefault(g => String.CompareOrdinal(oldRules.Groups[i].Name, g.name) == 0) == null)
                    {
                        oldRules.Groups.RemoveAt(i--);
                    }
                }
            }
        }

        /// <summary>
        /// Merges rule sets that are already built. Group objects and rule lists from newRules are
        /// shared rather than rebuilt, so later edits on either side show in both. Mode follows
        /// newRules only when no groups were stored.
        /// </summary>
        private void MergeRules(CCRules oldRules, CCRules newRules)
        {
            if (oldRules == null || oldRules.Groups == null)
            {
                oldRules.Groups = newRules.Groups;
                oldRules.Mode = newRules.Mode;
            }
            else
            {
                foreach (CCRuleGroup newGroup in newRules.Groups)
                {
                    CCRuleGroup group = oldRules.Groups.Find(delegate(CCRuleGroup g)
                        {
                            return String.CompareOrdinal(newGroup.Name, g.Name) == 0;
                        });
                    if (group == null)
                    {
                        oldRules.Groups.Add(newGroup);
                    }
                    else
                    {
                        group.Rules = newGroup.Rules;
                    }
                }

                for (Int32 i = 0; i < oldRules.Groups.Count; i++)
                {
                    if (newRules.Groups.Find(g => String.CompareOrdinal(oldRules.Groups[i].Name, g.Name) == 0) == null)
                    {
                        oldRules.Groups.RemoveAt(i--);
                    }
                }
            }
        }

        /// <summary>
        /// Each Fire helper raises its event synchronously with empty arguments and does nothing
        /// when no one has subscribed.
        /// </summary>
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

        private void FireCCHostStateChangedEvent()
        {
            if (CCHostStateChanged != null)
            {
                CCHostStateChanged(this, EventArgs.Empty);
            }
        }

        private void FireCCStartupItemsChangedEvent()
        {
            if (CCStartupItemsChanged != null)
            {
                CCStartupItemsChanged(this, EventArgs.Empty);
            }
        }

        private void FireCCUninstallItemsChangedEvent()
        {
            if (CCUninstallItemsChanged != null)
            {
                CCUninstallItemsChanged(this, EventArgs.Empty);
            }
        }
       
    }
}
