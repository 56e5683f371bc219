// Stand-in for the management service: the cleaner plugin's requests (settings, rules, results, startup and uninstall items, analyse and clean). See ServiceState.cs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Norravo.DRANENEX.Shared.Entities;

namespace ManagementService.StandIn
{
    public partial class Session
    {
        /// <summary>
        /// The request id of this console's cleaner host state monitor, null while it runs none.
        /// </summary>
        public string CleanerMonitorId { get; set; }
    }

    public partial class ServiceState
    {
        private const string NetworkKey = "network";

        /// <summary>
        /// What the console saved (settings, rule selections, users) keyed by host or group guid or
        /// NetworkKey; under a host's guid also its startup and uninstall items.
        /// </summary>
        private readonly Dictionary<string, ProtoZalreTraSettingsType> cleanerSaved =
            new Dictionary<string, ProtoZalreTraSettingsType>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Each host's latest application and registry results, keyed by host guid.
        /// </summary>
        private readonly Dictionary<string, ProtoZalreTraResultsType> cleanerResults =
            new Dictionary<string, ProtoZalreTraResultsType>(StringComparer.OrdinalIgnoreCase);

        private void RegisterCleaner()
        {
            Handlers[RequestAction.CCRetrieveNetworkSettings] = CCRetrieveSettings;
            Handlers[RequestAction.CCRetrieveGroupSettings] = CCRetrieveSettings;
            Handlers[RequestAction.CCRetrieveHostSettings] = CCRetrieveSettings;
            Handlers[RequestAction.CCSaveNetworkSettings] = CCSaveSettings;
            Handlers[RequestAction.CCSaveGroupSettings] = CCSaveSettings;
            Handlers[RequestAction.CCSaveHostSettings] = CCSaveSettings;
            Handlers[RequestAction.CCRetrieveHostRules] = CCRetrieveRules;
            Handlers[RequestAction.CCRetrieveGroupRules] = CCRetrieveRules;
            Handlers[RequestAction.CCForceRetrieveHostRules] = CCRetrieveRules;
            Handlers[RequestAction.CCSaveHostRules] = CCSaveRules;
            Handlers[RequestAction.CCSaveGroupRules] = CCSaveRules;
            Handlers[RequestAction.CCRetrieveIconSet] = CCRetrieveIconSet;
            Handlers[RequestAction.CCRetrieveHostAppGeneralResults] = CCRetrieveResults;
            Handlers[RequestAction.CCRetrieveHostAppRuleResults] = CCRetrieveResults;
            Handlers[RequestAction.CCRetrieveHostRegistryResults] = CCRetrieveResults;
            Handlers[RequestAction.CZalreTraAnalyzeHost] = CCAnalyse;
            Handlers[RequestAction.CZalreTraCleanHost] = CCClean;
            Handlers[RequestAction.CCRegistryAnalyzeHost] = CCRegistryAnalyse;
            Handlers[RequestAction.CCRegistryCleanHost] = CCRegistryClean;
            Handlers[RequestAction.CCRegistryCleanHostWithBackup] = CCRegistryClean;
            Handlers[RequestAction.CCStartHostStateMonitor] = CCStartHostStateMonitor;
            Handlers[RequestAction.CCDeleteHostStartupItems] = CCEditStartupItems;
            Handlers[RequestAction.CCEditHostStartupItems] = CCEditStartupItems;
            Handlers[RequestAction.CCRunUninstallItem] = CCEditUninstallItems;
            Handlers[RequestAction.CCDeleteUninstallItems] = CCEditUninstallItems;
            Handlers[RequestAction.CCEditUninstallItem] = CCEditUninstallItems;
        }

        private void CCRetrieveSettings(Call call)
        {
            ProtoHostType host;
            ProtoGroupType group;
            List<string> keys = CleanerKeys(call.Request, out host, out group);
            if (keys == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            // Where nothing is saved along the keys, default CCSettings are sent back but not
            // stored, so a later save starts a new entry through Own.
            ProtoZalreTraSettingsTypeSettings settings = Saved(keys, s => s.settings)
                ?? new ProtoZalreTraSettingsTypeSettings(new CCSettings());
            call.Started();
            call.Reply(new ProtoResponseType { zalretraSettings = new ProtoZalreTraSettingsType { settings = settings } });
        }

        private void CCSaveSettings(Call call)
        {
            ProtoHostType host;
            ProtoGroupType group;
            List<string> keys = CleanerKeys(call.Request, out host, out group);
            if (keys == null || call.Request.zalretraSettings == null || call.Request.zalretraSettings.settings == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            Own(keys[0]).settings = call.Request.zalretraSettings.settings;
            call.Started();
            call.Reply(ErrorCode.NoError);
        }

        private void CCRetrieveRules(Call call)
        {
            ProtoHostType host;
            ProtoGroupType group;
            List<string> keys = CleanerKeys(call.Request, out host, out group);
            if (keys == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            if (call.Action == RequestAction.CCForceRetrieveHostRules)
            {
                call.Started();
            }
            call.Reply(new ProtoResponseType { zalretraSettings = CleanerRules(keys, host) });
        }

        /// <summary>
        /// Keeps the rule sets sent; a group's rules replace its direct hosts' own ones, as the
        /// plugin does with its local copies.
        /// </summary>
        private void CCSaveRules(Call call)
        {
            ProtoHostType host;
            ProtoGroupType group;
            List<string> keys = CleanerKeys(call.Request, out host, out group);
            ProtoZalreTraSettingsType sent = call.Request.zalretraSettings;
            if (keys == null || sent == null || (host == null && group == null))
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            ProtoZalreTraSettingsType own = Own(keys[0]);
            own.appRules = sent.appRules ?? own.appRules;
            own.winRules = sent.winRules ?? own.winRules;
            own.registryRules = sent.registryRules ?? own.registryRules;
            own.users = sent.users ?? own.users;
            call.Started();
            call.Reply(ErrorCode.NoError);
            if (host != null)
            {
                NotifyCleanerMonitors(host, keys);
                return;
            }
            foreach (ProtoHostType member in group.hosts ?? new ProtoHostType[0])
            {
                ProtoZalreTraSettingsType hostOwn = Own(member.settings.guid);
                hostOwn.appRules = sent.appRules != null ? null : hostOwn.appRules;
                hostOwn.winRules = sent.winRules != null ? null : hostOwn.winRules;
                hostOwn.registryRules = sent.registryRules != null ? null : hostOwn.registryRules;
                NotifyCleanerMonitors(member, new[] { member.settings.guid }.Concat(keys).ToList());
            }
        }

        /// <summary>
        /// The icons of the rule groups: the service holds no icon images, so the set is empty.
        /// </summary>
        private void CCRetrieveIconSet(Call call)
        {
            call.Reply(new ProtoResponseType
            {
                zalretraSettings = new ProtoZalreTraSettingsType { icons = new ProtoZalreTraSettingsTypeIcon[0] }
            });
        }

        private void CCRetrieveResults(Call call)
        {
            ProtoHostType host;
            ProtoGroupType group;
            CleanerKeys(call.Request, out host, out group);
            if (host == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            ProtoZalreTraResultsType stored = ResultsOf(host);
            ProtoZalreTraResultsType results = new ProtoZalreTraResultsType
            {
                timeTaken = stored.timeTaken,
                timeTakenSpecified = stored.timeTakenSpecified
            };
            if (call.Action == RequestAction.CCRetrieveHostAppGeneralResults)
            {
                results.appResults = stored.appResults;
            }
            else if (call.Action == RequestAction.CCRetrieveHostAppRuleResults)
            {
                ProtoZalreTraResultsTypeRule[] asked = call.Request.zalretraResults != null && call.Request.zalretraResults.appResults != null
                    ? call.Request.zalretraResults.appResults : new ProtoZalreTraResultsTypeRule[0];
                results.appResults = stored.appResults.Where(r => asked.Any(a => a != null && a.id == r.id)).ToArray();
            }
            else
            {
                results.registryResults = stored.registryResults;
            }
            call.Started();
            call.Reply(new ProtoResponseType { zalretraResults = results });
        }

        /// <summary>
        /// One result per application or Windows rule that the request's or the saved selection
        /// enables; its files and size follow from the host's name and the rule's name.
        /// </summary>
        private void CCAnalyse(Call call)
        {
            ProtoHostType host;
            ProtoGroupType group;
            List<string> keys = CleanerKeys(call.Request, out host, out group);
            if (host == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            Stopwatch watch = Stopwatch.StartNew();
            List<KeyValuePair<ProtoZalreTraRuleGroupType, ProtoZalreTraRuleType>> rules = AppRules(call.Request, keys, r => r.selected);
            call.Started();
            List<ProtoZalreTraResultsTypeRule> found = new List<ProtoZalreTraResultsTypeRule>();
            for (int i = 0; i < rules.Count; i++)
            {
                NotifyRule(call, NotificationStatus.CZalreTraAnalysisProgress, rules, i);
                // Nothing is scanned on the host: the file count is the length of the host name
                // joined to the rule name, and each file counts as 4096 bytes. For example, host
                // "PC1" and rule "Temp" give "PC1Temp", so 7 files and 28672 bytes. The items list
                // is always empty.
                int files = (host.settings.name + rules[i].Value.name).Length;
                found.Add(new ProtoZalreTraResultsTypeRule
                {
                    id = rules[i].Value.id,
                    totalFiles = files,
                    totalSize = files * 4096L,
                    items = new ProtoZalreTraResultsTypeRuleItem[0]
                });
            }
            ProtoZalreTraResultsType stored = ResultsOf(host);
            stored.appResults = found.ToArray();
            stored.timeTaken = (float)watch.Elapsed.TotalSeconds;
            stored.timeTakenSpecified = true;
            call.Reply(new ProtoResponseType { zalretraResults = new ProtoZalreTraResultsType { appResults = stored.appResults } });
        }

        /// <summary>
        /// Empties the results of the rules cleaned: those the request names, else those the
        /// request's or the saved selection enables.
        /// </summary>
        private void CCClean(Call call)
        {
            ProtoHostType host;
            ProtoGroupType group;
            List<string> keys = CleanerKeys(call.Request, out host, out group);
            if (host == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            ProtoZalreTraResultsTypeRule[] named = call.Request.zalretraResults != null ? call.Request.zalretraResults.appResults : null;
            List<KeyValuePair<ProtoZalreTraRuleGroupType, ProtoZalreTraRuleType>> rules = AppRules(call.Request, keys,
                r => named != null ? named.Any(n => n != null && n.id == r.id) : r.selected);
            call.Started();
            ProtoZalreTraResultsTypeRule[] emptied = new ProtoZalreTraResultsTypeRule[rules.Count];
            for (int i = 0; i < rules.Count; i++)
            {
                NotifyRule(call, NotificationStatus.CZalreTraCleanProgress, rules, i);
                emptied[i] = new ProtoZalreTraResultsTypeRule { id = rules[i].Value.id, items = new ProtoZalreTraResultsTypeRuleItem[0] };
            }
            ProtoZalreTraResultsType stored = ResultsOf(host);
            stored.appResults = stored.appResults.Where(r => !emptied.Any(e => e.id == r.id)).Concat(emptied).ToArray();
            // Only the in-memory host object gets the clean time. The cleaned rules stay in the
            // stored results under their ids with empty items and no file counts, so a later
            // results request shows them empty until the next analysis.
            host.lastCleanTime = DateTime.Now;
            host.lastCleanTimeSpecified = true;
            call.Reply(new ProtoResponseType { zalretraResults = new ProtoZalreTraResultsType { appResults = emptied } });
        }

        /// <summary>
        /// One issue per registry rule that the request's or the saved selection enables.
        /// </summary>
        private void CCRegistryAnalyse(Call call)
        {
            ProtoHostType host;
            ProtoGroupType group;
            List<string> keys = CleanerKeys(call.Request, out host, out group);
            if (host == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            Stopwatch watch = Stopwatch.StartNew();
            List<KeyValuePair<ProtoZalreTraRuleGroupType, ProtoZalreTraRuleType>> rules = RegistryRules(call.Request, keys, r => r.selected);
            call.Started();
            ProtoZalreTraResultsTypeRegistryResultsItem[] found = new ProtoZalreTraResultsTypeRegistryResultsItem[rules.Count];
            for (int i = 0; i < rules.Count; i++)
            {
                call.Notify(NotificationStatus.SimpleProgress, (i + 1f) / rules.Count);
                // Issues are built from the picked rules rather than read from the host. Their ids
                // run from 1 to the rule count and restart with each analysis, which replaces the
                // stored list. The key is HKEY_CURRENT_USER\Software\ plus the rule name, and the
                // data is the host name.
                found[i] = new ProtoZalreTraResultsTypeRegistryResultsItem
                {
                    id = i + 1,
                    ruleId = rules[i].Value.id,
                    selected = true,
                    selectedSpecified = true,
                    problem = rules[i].Value.name,
                    key = @"HKEY_CURRENT_USER\Software\" + rules[i].Value.name,
                    data = host.settings.name
                };
            }
            ProtoZalreTraResultsType stored = ResultsOf(host);
            stored.registryResults = new ProtoZalreTraResultsTypeRegistryResults { item = found };
            stored.timeTaken = (float)watch.Elapsed.TotalSeconds;
            stored.timeTakenSpecified = true;
            call.Reply(new ProtoResponseType
            {
                zalretraResults = new ProtoZalreTraResultsType
                {
                    registryResults = stored.registryResults,
                    timeTaken = stored.timeTaken,
                    timeTakenSpecified = true
                }
            });
        }

        /// <summary>
        /// Fixes the issues the request names, else those of the rules its settings enable, else all.
        /// </summary>
        private void CCRegistryClean(Call call)
        {
            ProtoHostType host;
            ProtoGroupType group;
            List<string> keys = CleanerKeys(call.Request, out host, out group);
            if (host == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            ProtoZalreTraResultsTypeRegistryResultsItem[] named = call.Request.zalretraResults != null && call.Request.zalretraResults.registryResults != null
                ? call.Request.zalretraResults.registryResults.item ?? new ProtoZalreTraResultsTypeRegistryResultsItem[0] : null;
            List<KeyValuePair<ProtoZalreTraRuleGroupType, ProtoZalreTraRuleType>> rules = call.Request.zalretraSettings != null
                ? RegistryRules(call.Request, keys, r => r.selected) : null;
            ProtoZalreTraResultsTypeRegistryResults stored = ResultsOf(host).registryResults;
            call.Started();
            call.Notify(NotificationStatus.SimpleProgress, 1f);
            // With no issues named and no settings sent, rules is null and the condition is false
            // for every item, so all stored issues are removed. With settings sent, only the
            // issues of the picked rules go.
            stored.item = stored.item.Where(i => named != null ? !named.Any(n => n != null && n.id == i.id)
                : rules != null && !rules.Any(r => r.Value.id == i.ruleId)).ToArray();
            host.lastRegistryFixTime = DateTime.Now;
            host.lastRegistryFixTimeSpecified = true;
            call.Reply(ErrorCode.NoError);
        }

        /// <summary>
        /// The monitor stays open; console edits of a host's rules and items are sent through it.
        /// </summary>
        private void CCStartHostStateMonitor(Call call)
        {
            // The monitor request gets only Started and no final reply. Its id is kept one per
            // session, so a second monitor from the same console replaces the first as the target
            // of NotifyCleanerMonitors.
            call.Session.CleanerMonitorId = call.Request.id;
            call.Started();
        }

        private void CCEditStartupItems(Call call)
        {
            ProtoHostType host;
            ProtoGroupType group;
            List<string> keys = CleanerKeys(call.Request, out host, out group);
            ProtoCCStartupItemType[] sent = call.Request.zalretraSettings != null && call.Request.zalretraSettings.startupItems != null
                ? call.Request.zalretraSettings.startupItems.items : null;
            if (host == null || sent == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            ProtoZalreTraSettingsTypeStartupItems held = HostItems(host).startupItems;
            if (call.Action == RequestAction.CCDeleteHostStartupItems)
            {
                held.items = held.items.Where(i => !sent.Any(s => s != null && s.id == i.id)).ToArray();
            }
            else
            {
                foreach (ProtoCCStartupItemType item in held.items)
                {
                    ProtoCCStartupItemType edit = sent.FirstOrDefault(s => s != null && s.id == item.id);
                    if (edit != null)
                    {
                        item.isEnabled = edit.isEnabled;
                        item.isEnabledSpecified = true;
                    }
                }
            }
            call.Started();
            call.Reply(ErrorCode.NoError);
            NotifyCleanerMonitors(host, keys);
        }

        /// <summary>
        /// Uninstalling or deleting an item removes it from the host's list, a rename changes its
        /// program name; the answer lists the items touched (a rename's with oldId, as the plugin
        /// matches them).
        /// </summary>
        private void CCEditUninstallItems(Call call)
        {
            ProtoHostType host;
            ProtoGroupType group;
            List<string> keys = CleanerKeys(call.Request, out host, out group);
            ProtoCCUninstallItemType[] sent = call.Request.zalretraSettings != null && call.Request.zalretraSettings.uninstallItems != null
                ? call.Request.zalretraSettings.uninstallItems.items : null;
            if (host == null || sent == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            ProtoZalreTraSettingsTypeUninstallItems held = HostItems(host).uninstallItems;
            ProtoCCUninstallItemType[] touched = held.items.Where(i => sent.Any(s => s != null && s.id == i.id)).ToArray();
            if (call.Action == RequestAction.CCEditUninstallItem)
            {
                foreach (ProtoCCUninstallItemType item in touched)
                {
                    item.program = sent.First(s => s != null && s.id == item.id).program;
                }
                touched = touched.Select(i => new ProtoCCUninstallItemType { id = i.id, oldId = i.id, program = i.program }).ToArray();
            }
            else
            {
                held.items = held.items.Except(touched).ToArray();
            }
            call.Started();
            call.Reply(new ProtoResponseType
            {
                zalretraSettings = new ProtoZalreTraSettingsType { uninstallItems = new ProtoZalreTraSettingsTypeUninstallItems { items = touched } }
            });
            NotifyCleanerMonitors(host, keys);
        }

        /// <summary>
        /// The keys whose saved cleaner data applies to the request's host, group or (with neither)
        /// the network, nearest first: the host, its group and that group's parents, the network.
        /// Null for an unknown host or group. host is the request's host, group the request's group
        /// or the host's.
        /// </summary>
        private List<string> CleanerKeys(ProtoRequestType request, out ProtoHostType host, out ProtoGroupType group)
        {
            host = null;
            group = null;
            List<string> keys = new List<string>();
            if (request.hostSettings != null)
            {
                foreach (KeyValuePair<ProtoHostType, ProtoGroupType> item in AllHosts())
                {
                    if (item.Key.settings != null && string.Equals(item.Key.settings.guid, request.hostSettings.guid, StringComparison.OrdinalIgnoreCase))
                    {
                        host = item.Key;
                        group = item.Value;
                        keys.Add(host.settings.guid);
                        break;
                    }
                }
                if (host == null)
                {
                    return null;
                }
            }
            else if (request.groupSettings != null)
            {
                group = FindGroup(request.groupSettings.guid);
                if (group == null)
                {
                    return null;
                }
            }
            Dictionary<ProtoGroupType, ProtoGroupType> parents = AllGroups().ToDictionary(g => g.Key, g => g.Value);
            for (ProtoGroupType g = group; g != null; g = parents[g])
            {
                keys.Add(g.settings.guid);
            }
            keys.Add(NetworkKey);
            return keys;
        }

        /// <summary>
        /// The nearest saved part along keys, null if none is saved.
        /// </summary>
        private T Saved<T>(List<string> keys, Func<ProtoZalreTraSettingsType, T> part) where T : class
        {
            foreach (string key in keys)
            {
                ProtoZalreTraSettingsType saved;
                if (cleanerSaved.TryGetValue(key, out saved) && part(saved) != null)
                {
                    return part(saved);
                }
            }
            return null;
        }

        private ProtoZalreTraSettingsType Own(string key)
        {
            ProtoZalreTraSettingsType own;
            if (!cleanerSaved.TryGetValue(key, out own))
            {
                own = new ProtoZalreTraSettingsType();
                cleanerSaved[key] = own;
            }
            return own;
        }

        /// <summary>
        /// The host's own entry, with its startup and uninstall lists (empty until first asked).
        /// </summary>
        private ProtoZalreTraSettingsType HostItems(ProtoHostType host)
        {
            ProtoZalreTraSettingsType own = Own(host.settings.guid);
            if (own.startupItems == null)
            {
                own.startupItems = new ProtoZalreTraSettingsTypeStartupItems { items = new ProtoCCStartupItemType[0] };
            }
            if (own.uninstallItems == null)
            {
                own.uninstallItems = new ProtoZalreTraSettingsTypeUninstallItems { items = new ProtoCCUninstallItemType[0] };
            }
            return own;
        }

        private ProtoZalreTraResultsType ResultsOf(ProtoHostType host)
        {
            ProtoZalreTraResultsType results;
            if (!cleanerResults.TryGetValue(host.settings.guid, out results))
            {
                results = new ProtoZalreTraResultsType
                {
                    appResults = new ProtoZalreTraResultsTypeRule[0],
                    registryResults = new ProtoZalreTraResultsTypeRegistryResults { item = new ProtoZalreTraResultsTypeRegistryResultsItem[0] }
                };
                cleanerResults[host.settings.guid] = results;
            }
            return results;
        }

        /// <summary>
        /// The rule sets and users in force along keys (empty ones where nothing is saved), and for
        /// a host its startup and uninstall items.
        /// </summary>
        private ProtoZalreTraSettingsType CleanerRules(List<string> keys, ProtoHostType host)
        {
            ProtoZalreTraSettingsType rules = new ProtoZalreTraSettingsType
            {
                appRules = Saved(keys, s => s.appRules) ?? new ProtoZalreTraSettingsTypeAppRules(),
                winRules = Saved(keys, s => s.winRules) ?? new ProtoZalreTraSettingsTypeWinRules(),
                registryRules = Saved(keys, s => s.registryRules) ?? new ProtoZalreTraSettingsTypeRegistryRules(),
                users = Saved(keys, s => s.users) ?? new ProtoZalreTraSettingsTypeUsers()
            };
            if (host != null)
            {
                rules.startupItems = HostItems(host).startupItems;
                rules.uninstallItems = HostItems(host).uninstallItems;
            }
            return rules;
        }

        /// <summary>
        /// The application and Windows rules that pick takes: a set the request sends in custom mode,
        /// else the saved one (the plugin reads default mode so too).
        /// </summary>
        private List<KeyValuePair<ProtoZalreTraRuleGroupType, ProtoZalreTraRuleType>> AppRules(ProtoRequestType request, List<string> keys,
            Func<ProtoZalreTraRuleType, bool> pick)
        {
            ProtoZalreTraSettingsType sent = request.zalretraSettings ?? new ProtoZalreTraSettingsType();
            ProtoZalreTraSettingsTypeAppRules app = sent.appRules != null && sent.appRules.mode == ProtoRulesModeType.Custom
                ? sent.appRules : Saved(keys, s => s.appRules);
            ProtoZalreTraSettingsTypeWinRules win = sent.winRules != null && sent.winRules.mode == ProtoRulesModeType.Custom
                ? sent.winRules : Saved(keys, s => s.winRules);
            return PickRules(pick, app != null ? app.group : null, win != null ? win.group : null);
        }

        private List<KeyValuePair<ProtoZalreTraRuleGroupType, ProtoZalreTraRuleType>> RegistryRules(ProtoRequestType request, List<string> keys,
            Func<ProtoZalreTraRuleType, bool> pick)
        {
            ProtoZalreTraSettingsTypeRegistryRules registry = request.zalretraSettings != null && request.zalretraSettings.registryRules != null
                && request.zalretraSettings.registryRules.mode == ProtoRulesModeType.Custom
                ? request.zalretraSettings.registryRules : Saved(keys, s => s.registryRules);
            return PickRules(pick, registry != null ? registry.group : null);
        }

        private static List<KeyValuePair<ProtoZalreTraRuleGroupType, ProtoZalreTraRuleType>> PickRules(Func<ProtoZalreTraRuleType, bool> pick,
            params ProtoZalreTraRuleGroupType[][] sets)
        {
            List<KeyValuePair<ProtoZalreTraRuleGroupType, ProtoZalreTraRuleType>> rules = new List<KeyValuePair<ProtoZalreTraRuleGroupType, ProtoZalreTraRuleType>>();
            foreach (ProtoZalreTraRuleGroupType group in sets.Where(s => s != null).SelectMany(s => s))
            {
                foreach (ProtoZalreTraRuleType rule in (group != null ? group.rules : null) ?? new ProtoZalreTraRuleType[0])
                {
                    if (rule != null && pick(rule))
                    {
                        rules.Add(new KeyValuePair<ProtoZalreTraRuleGroupType, ProtoZalreTraRuleType>(group, rule));
                    }
                }
            }
            return rules;
        }

        /// <summary>
        /// A cleaner progress notification for rules[index]: group id, rule id and rule name.
        /// </summary>
        private static void NotifyRule(Call call, NotificationStatus status, List<KeyValuePair<ProtoZalreTraRuleGroupType, ProtoZalreTraRuleType>> rules, int index)
        {
            call.Notify(new ProtoNotificationType
            {
                operationProgress = (index + 1f) / rules.Count,
                operationStatus = new ProtoOperationStatusType
                {
                    statusId = (int)status,
                    statusValue = new[]
                    {
                        rules[index].Key.id.ToString(CultureInfo.InvariantCulture),
                        rules[index].Value.id.ToString(CultureInfo.InvariantCulture),
                        rules[index].Value.name
                    }
                }
            });
        }

        /// <summary>
        /// Sends the host's cleaner state (rules in force, startup and uninstall items) to every
        /// console that runs a host state monitor.
        /// </summary>
        private void NotifyCleanerMonitors(ProtoHostType host, List<string> keys)
        {
            foreach (Session session in Sessions)
            {
                if (session.CleanerMonitorId != null)
                {
                    ProtoNotificationType notification = new ProtoNotificationType
                    {
                        requestId = session.CleanerMonitorId,
                        actionId = (int)RequestAction.CCStartHostStateMonitor,
                        operationStatus = new ProtoOperationStatusType
                        {
                            statusId = (int)NotificationStatus.CCHostStateChanged,
                            gnHostStatus = host,
                            ccHostStatus = new ProtoOperationStatusTypeCcHostStatus { ccSettings = CleanerRules(keys, host) }
                        }
                    };
                    session.Send(new ProtoMessage { notifications = new[] { notification } });
                }
            }
        }
    }
}
