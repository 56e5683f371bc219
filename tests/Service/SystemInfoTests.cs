/*
 * Each test uses AddHost to seed one group with one host named pc-1, both in the service and in a
 * logged-in model, and then calls SPCPlugin. A full scan is followed through SPCHostStateChanged
 * until it reaches one of its two final states, and the test checks the OS section it produced. A
 * host that was never scanned gives EmptyDataSetReturned and no OS section.
 */
using System;
using System.Linq;
using System.Threading;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Plugins;
using Xunit;

namespace Norravo.DRANENEX.Tests.Service
{
    /// <summary>
    /// The system-info plugin against the stand-in service: a host scan and the sections it gives.
    /// </summary>
    public class SystemInfoTests
    {
        [Fact]
        public void AScanEndsThroughItsRetrievalsAndGivesThisMachinesOs()
        {
            using (StandInService service = new StandInService())
            {
                Host host = AddHost(service, service.Connect());
                SPCHostState? final = null;
                ManualResetEvent ended = new ManualResetEvent(false);
                host.SPCHostStateChanged += (sender, e) =>
                {
                    // Either final state ends the wait, so a failed scan shows up in the assertion
                    // on final rather than as a timeout.
                    if (host.SPCHostState == SPCHostState.AnalysisComplete || host.SPCHostState == SPCHostState.AnalysiFailed)
                    {
                        final = host.SPCHostState;
                        ended.Set();
                    }
                };

                Assert.Equal(ErrorCode.OperationStarted, StandInService.Plugin<SPCPlugin>().StartHostScan(host));
                Assert.True(ended.WaitOne(20000));
                Assert.Equal(SPCHostState.AnalysisComplete, final);
                // The OS section's elements are picked by name: version must match this process's
                // OS version, so the scan reports the machine the tests run on, and computerName
                // must be the seeded host name.
                Assert.Equal(Environment.OSVersion.Version.ToString(), host.SPCOsData.Any.Single(e => e.Name == "version").InnerText);
                Assert.Equal("pc-1", host.SPCOsData.Any.Single(e => e.Name == "computerName").InnerText);
            }
        }

        [Fact]
        public void AHostNeverScannedHasNoSection()
        {
            using (StandInService service = new StandInService())
            {
                Host host = AddHost(service, service.Connect());
                // No scan has run for this host, so the service has no OS data to return.
                Assert.Equal(ErrorCode.EmptyDataSetReturned, StandInService.Plugin<SPCPlugin>().StartGetHostOsInfo(host));
                Assert.Null(host.SPCOsData);
            }
        }

        private static Host AddHost(StandInService service, AdministratorModel model)
        {
            string guid = Guid.NewGuid().ToString();
            ProtoGroupType group = new ProtoGroupType
            {
                settings = new ProtoGroupSettingsType { guid = Guid.NewGuid().ToString(), name = "Office" },
                hosts = new[] { new ProtoHostType { settings = new ProtoHostSettingsType { guid = guid, name = "pc-1" } } }
            };
            lock (service.State.Sync)
            {
                service.State.Groups.Add(group);
            }
            // Merging the same group into the model lets FindHost resolve the guid locally without
            // a listing call.
            model.Network.MergeNetwork(new ProtoResponseTypeNetwork { groups = new[] { group } });
            return (Host)model.Network.FindHost(guid);
        }
    }
}
