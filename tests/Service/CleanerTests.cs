/*
 * Exercises the CC plugin against a StandInService. The tests save group settings and a rule
 * selection and read them back, and they start a host analysis that finishes through state-change
 * notifications. Each test adds a one-host group directly to the service state under its lock, and
 * GroupOf builds a console-side HostGroup from it in a connected model's network. Reads go through
 * a second connection and a new HostGroup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Xunit;

namespace Norravo.DRANENEX.Tests.Service
{
    /// <summary>
    /// The cleaner plugin against the stand-in service: a group's settings and rule selection, a host's analysis.
    /// </summary>
    public class CleanerTests
    {
        [Fact]
        public void GroupSettingsSavedComeBackOnAnotherConnection()
        {
            using (StandInService service = new StandInService())
            {
                ProtoGroupType office = AddGroup(service);
                CCPlugin plugin = StandInService.Plugin<CCPlugin>();
                // These three values are checked again after the reload.
                CCSettings settings = new CCSettings
                {
                    CookieDomains = new List<string> { "example.org" },
                    DeletionMode = CCDeletionMode.SecureDOD,
                    WipeMFTFreeSpace = true
                };
                // EditCCSettings takes this by ref, and the test checks only its return code.
                CCSettings invalid = null;
                Assert.Equal(ErrorCode.NoError, plugin.EditCCSettings(GroupOf(service.Connect(), office), settings, ref invalid));

                // A second connection and a new HostGroup are used, so the values checked arrive
                // through RefreshCCSettings rather than from the object that was edited.
                HostGroup group = GroupOf(service.Connect(), office);
                Assert.Equal(ErrorCode.NoError, plugin.RefreshCCSettings(group));
                Assert.Equal(new[] { "example.org" }, group.CCSettings.CookieDomains);
                Assert.Equal(CCDeletionMode.SecureDOD, group.CCSettings.DeletionMode);
                Assert.True(group.CCSettings.WipeMFTFreeSpace);
            }
        }

        [Fact]
        public void GroupRuleSelectionSavedComesBack()
        {
            using (StandInService service = new StandInService())
            {
                ProtoGroupType office = AddGroup(service);
                CCPlugin plugin = StandInService.Plugin<CCPlugin>();
                Assert.Equal(ErrorCode.NoError, plugin.EditCCRules(GroupOf(service.Connect(), office), Rules()));

                HostGroup group = GroupOf(service.Connect(), office);
                Assert.Equal(ErrorCode.NoError, plugin.RefreshCCRules(group));
                // Assert.Single fails unless exactly one rule group came back, and it returns that
                // group.
                CCRuleGroup browser = Assert.Single(group.CCSettings.ApplicationRules.Groups);
                // The order matches the order Rules() built: Cache selected, History not.
                Assert.Equal(new[] { true, false }, browser.Rules.Select(r => r.Selected));
                Assert.Equal("Cache", browser.Rules[0].Name);
            }
        }

        [Fact]
        public void AnalysingAHostEndsThroughItsNotificationsWithItsResults()
        {
            using (StandInService service = new StandInService())
            {
                // The general plugin is registered in PluginManager before the model connects.
                PluginManager.Instance.Register(typeof(IGeneralPlugin), StandInService.Plugin<GeneralPlugin>());
                ProtoGroupType office = AddGroup(service);
                AdministratorModel model = service.Connect();
                HostGroup group = GroupOf(model, office);
                CCPlugin plugin = StandInService.Plugin<CCPlugin>();
                Assert.Equal(ErrorCode.NoError, plugin.EditCCRules(group, Rules()));

                Host host = (Host)group.Hosts[0];
                List<CCHostState> states = new List<CCHostState>();
                // Set from the handler when a final state arrives; the test thread blocks on it.
                ManualResetEvent done = new ManualResetEvent(false);
                host.CCHostStateChanged += (sender, e) =>
                {
                    // The list is locked because both the handler and the test thread touch it.
                    lock (states)
                    {
                        states.Add(host.CCHostState);
                    }
                    // Either final flag ends the wait, so a failed analysis still releases the
                    // test and is caught by the assertions below rather than by a timeout.
                    if ((host.CCHostState & (CCHostState.CleanerAnalysisComplete | CCHostState.CleanerAnalysisFailed)) != 0)
                    {
                        done.Set();
                    }
                };
                // OperationStarted means the call returned before the analysis finished; the
                // result is awaited through the handler above.
                Assert.Equal(ErrorCode.OperationStarted, plugin.StartCZalreTraAnalyze(host));

                // WaitOne returns false if no final state arrives within 20 seconds, which fails
                // the test.
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(20)));
                Assert.Equal(CCHostState.CleanerAnalysisComplete, host.CCHostState & CCHostState.CleanerAnalysisComplete);
                lock (states)
                {
                    // At least one notification must have carried the CleanerAnalysing flag.
                    Assert.Contains(states, s => (s & CCHostState.CleanerAnalysing) != 0);
                }
                // Only the Cache rule (Id 1) was selected, so exactly one application result is
                // expected, and it must have a nonzero size.
                CCAppRuleResult cache = Assert.Single(host.CCResults.AppResults.Results);
                Assert.Equal(1, cache.Id);
                Assert.True(cache.TotalSize > 0);
            }
        }

        /// <summary>
        /// Builds a group named Office with one host, PC-01, each with a fresh GUID, and adds it to
        /// the service's groups while holding State.Sync.
        /// </summary>
        private static ProtoGroupType AddGroup(StandInService service)
        {
            ProtoGroupType group = new ProtoGroupType
            {
                settings = new ProtoGroupSettingsType { guid = Guid.NewGuid().ToString(), name = "Office" },
                hosts = new[]
                {
                    new ProtoHostType { settings = new ProtoHostSettingsType { guid = Guid.NewGuid().ToString(), name = "PC-01" } }
                }
            };
            lock (service.State.Sync)
            {
                service.State.Groups.Add(group);
            }
            return group;
        }

        /// <summary>
        /// The group as a console sees it, in the connected model's network.
        /// </summary>
        private static HostGroup GroupOf(AdministratorModel model, ProtoGroupType group)
        {
            HostGroup local = new HostGroup(group, true);
            model.Network.AddGroup(local);
            return local;
        }

        /// <summary>
        /// A custom application rule selection: of the browser's two rules only the first is selected.
        /// </summary>
        private static CCSettings Rules()
        {
            CCRuleGroup browser = new CCRuleGroup
            {
                Id = 10,
                Name = "Browser",
                Rules = new List<CCRule>
                {
                    new CCRule { Id = 1, Name = "Cache", Selected = true },
                    new CCRule { Id = 2, Name = "History", Selected = false }
                }
            };
            return new CCSettings { ApplicationRules = new CCRules { Mode = RulesMode.Custom, Groups = new List<CCRuleGroup> { browser } } };
        }
    }
}
