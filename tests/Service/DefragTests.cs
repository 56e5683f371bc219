/*
 * Each test starts its own StandInService and uses Connect to seed one group holding one host,
 * both in the service and in a logged-in AdministratorModel. The tests then drive DFPlugin calls
 * against that model. The settings tests write a value through the plugin, overwrite or clear the
 * local copy, and ask the plugin to read it back, so an assertion holds only if the value made the
 * round trip through the service. The analyse and defrag test goes through Run, which subscribes
 * to the host's OperationFinished event before starting the call and waits for the matching
 * action. Disposing the service ends each test.
 */
using System;
using System.Threading;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.Defraggler;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Xunit;

namespace Norravo.DRANENEX.Tests.Service
{
    /// <summary>
    /// The defrag plugin against the stand-in service: options, process priority, analyse and defrag.
    /// </summary>
    public class DefragTests
    {
        /// <summary>
        /// Connect puts this guid into the group it seeds; HostGuid is the host that two tests look
        /// up with FindHost.
        /// </summary>
        private const string GroupGuid = "6c1f0a52-7d1e-4a53-9e0b-1a2b3c4d5e01";
        private const string HostGuid = "6c1f0a52-7d1e-4a53-9e0b-1a2b3c4d5e02";

        [Fact]
        public void GroupOptionsSavedAreReadBack()
        {
            using (StandInService service = new StandInService())
            {
                AdministratorModel model = Connect(service);
                IDFGroup group = (IDFGroup)model.Network.Groups[0];
                DFPlugin plugin = StandInService.Plugin<DFPlugin>();
                DFSettings settings = new DFSettings
                {
                    ApplicationOptions = new DFApplicationOptions
                    {
                        ProcessPriority = DFProcessPriority.Background,
                        AdvancedOptions = new DFAdvancedOptions { ExcludeHibernationFile = true }
                    }
                };
                // SaveGroupDFOptions takes this by ref, but the test checks only the returned code
                // and not what is written back here.
                DFSettings invalid = null;

                Assert.Equal(ErrorCode.NoError, plugin.SaveGroupDFOptions(group, settings, ref invalid));
                // Replacing the group's settings with an empty DFSettings wipes the values saved
                // above locally, so the following refresh must bring them back from the service
                // for the assertions to pass.
                group.UpdateDFSettings(new DFSettings());
                Assert.Equal(ErrorCode.NoError, plugin.RefreshGroupDFOptions(group));

                Assert.Equal(DFProcessPriority.Background, group.DFSettings.ApplicationOptions.ProcessPriority);
                Assert.True(group.DFSettings.ApplicationOptions.AdvancedOptions.ExcludeHibernationFile);
            }
        }

        [Fact]
        public void ProcessPrioritySetIsReadBack()
        {
            using (StandInService service = new StandInService())
            {
                IDFHost host = (IDFHost)Connect(service).Network.FindHost(HostGuid);
                DFPlugin plugin = StandInService.Plugin<DFPlugin>();

                host.UpdateDFSettings(new DFSettings { ApplicationOptions = new DFApplicationOptions { ProcessPriority = DFProcessPriority.Background } });
                Assert.Equal(ErrorCode.NoError, plugin.SetHostDFPriority(host));
                // Resetting the local value to Normal means the Background assertion below can
                // hold only if GetHostDFPriority fetched the value the service stored.
                host.DFSettings.ApplicationOptions.ProcessPriority = DFProcessPriority.Normal;
                Assert.Equal(ErrorCode.NoError, plugin.GetHostDFPriority(host));

                Assert.Equal(DFProcessPriority.Background, host.DFSettings.ApplicationOptions.ProcessPriority);
            }
        }

        [Fact]
        public void AnalyseThenDefragEndThroughTheirNotifications()
        {
            using (StandInService service = new StandInService())
            {
                IDFHost host = (IDFHost)Connect(service).Network.FindHost(HostGuid);
                DFPlugin plugin = StandInService.Plugin<DFPlugin>();
                // The host has no drive list until this refresh, and the test needs at least one
                // drive to analyse.
                Assert.Equal(ErrorCode.NoError, plugin.RefreshDrives(host));
                Assert.NotEmpty(host.DFDrives);
                IDFLogicalDrive drive = host.DFDrives[0];

                // The analysis must leave a non-zero fragmentation equal to the analysis stats'
                // value cast to int, which gives the defrag below something to bring down to zero.
                Run(host, RequestAction.DFAnalyzeHostDrive, () => plugin.StartAnalysis(host, drive));
                Assert.Equal(DFDriveOperationStatus.Finished, drive.OperationStatus.Status);
                Assert.True(drive.Fragmentation > 0);
                Assert.Equal(drive.Fragmentation, (int)drive.OperationStatus.AnalysisStats.Fragmentation);

                Run(host, RequestAction.DFDefragHostDrive, () => plugin.StartDefrag(host, drive));
                Assert.Equal(DFDriveOperationStatus.Finished, drive.OperationStatus.Status);
                Assert.Equal(0, drive.Fragmentation);
                // A fresh drive listing is taken and the drive is found again by guid, so
                // LastDefragTime is read from what the service reports rather than from the object
                // the operation updated.
                Assert.Equal(ErrorCode.NoError, plugin.RefreshDrives(host));
                Assert.True(host.FindDrive(drive.Guid).LastDefragTime.HasValue);
            }
        }

        /// <summary>
        /// A model logged in to the service, whose network holds one group with one host. The
        /// general plugin is registered as the console's start does: the defrag plugin calls it
        /// when an operation ends.
        /// </summary>
        private static AdministratorModel Connect(StandInService service)
        {
            ProtoHostType host = new ProtoHostType { settings = new ProtoHostSettingsType { guid = HostGuid, name = "pc-1" } };
            // The service's serving thread reads this group list, so it is changed under
            // State.Sync.
            lock (service.State.Sync)
            {
                service.State.Groups.Add(new ProtoGroupType
                {
                    settings = new ProtoGroupSettingsType { guid = GroupGuid, name = "Office" },
                    hosts = new[] { host }
                });
            }
            PluginManager.Instance.Register(typeof(IGeneralPlugin), StandInService.Plugin<GeneralPlugin>());
            AdministratorModel model = service.Connect();
            // Merging the seeded groups fills the model's network locally, so Groups[0] and
            // FindHost work without a listing call to the service.
            model.Network.MergeNetwork(new ProtoResponseTypeNetwork { groups = service.State.Groups.ToArray() });
            return model;
        }

        /// <summary>
        /// Starts a long operation on the host and waits until the plugin reports it finished.
        /// </summary>
        private static void Run(IDFHost host, RequestAction action, Func<ErrorCode> start)
        {
            using (ManualResetEvent finished = new ManualResetEvent(false))
            {
                // Finish notifications for other actions are ignored, so only the requested
                // operation sets the event.
                EventHandler<HostOperationEventArgs> handler = (sender, e) =>
                {
                    if (e.Action == action)
                    {
                        finished.Set();
                    }
                };
                // Subscribing before start() is called means a notification that arrives before
                // the call returns is not missed.
                host.OperationFinished += handler;
                try
                {
                    Assert.Equal(ErrorCode.OperationStarted, start());
                    // The wait is capped at 20 seconds, and on timeout the assertion message names
                    // the action.
                    Assert.True(finished.WaitOne(TimeSpan.FromSeconds(20)), action + " did not finish");
                }
                finally
                {
                    // Removing the handler in finally stops a later Run on the same host from
                    // reaching this handler after its event has been disposed.
                    host.OperationFinished -= handler;
                }
            }
        }
    }
}
