/*
 * Both tests run against a new StandInService that starts with no groups. The first test edits
 * groups and hosts through one console and checks the listing a second console gets, so only
 * changes that the service stored count. The second test starts a host scan and waits for its
 * completion callback, counting scan status events along the way.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Xunit;

namespace Norravo.DRANENEX.Tests.Service
{
    /// <summary>
    /// The general plugin's network, group and host calls and a host scan against the stand-in service.
    /// </summary>
    public class GeneralTests
    {
        [Fact]
        public void GroupsAndHostsEditedByOneConsoleShowInTheNextListing()
        {
            using (StandInService service = new StandInService())
            {
                GeneralPlugin plugin = StandInService.Plugin<GeneralPlugin>();
                Network network = service.Connect().Network;
                Assert.Equal(ErrorCode.NoError, plugin.ListHosts(network));
                // The service starts with an empty network.
                Assert.Empty(network.Groups);

                IGeneralGroup office = null;
                IGeneralGroup lab = null;
                Assert.Equal(ErrorCode.NoError, plugin.AddGroup(network, "Office", null, ref office));
                Assert.Equal(ErrorCode.NoError, plugin.AddGroup(network, "Lab", null, ref lab));
                IGeneralGroup desk = null;
                // Desk is added under Office rather than the network, and the listing below
                // compares only the two top-level group names, in the order they were added.
                Assert.Equal(ErrorCode.NoError, plugin.AddGroup(office, "Desk", null, ref desk));
                Assert.Equal("Desk", desk.Settings.Name);
                Assert.Equal(ErrorCode.NoError, plugin.AddHost(office, new HostSettings("pc-1"), HostState.Unknown));
                // AddHost leaves exactly one host in the local Office group, so Single finds it
                // for the move.
                Host host = ((HostGroup)office).Hosts.Single();
                Assert.Equal(ErrorCode.NoError, plugin.MoveHostToGroup(lab, host));

                Network listed = service.Connect().Network;
                Assert.Equal(ErrorCode.NoError, plugin.ListHosts(listed));
                Assert.Equal(new[] { "Office", "Lab" }, listed.Groups.Select(g => g.Settings.Name));
                // After the move Office is empty, and Lab holds the host with the same guid.
                Assert.Empty(listed.Groups[0].Hosts);
                Assert.Equal(host.Settings.Guid, listed.Groups[1].Hosts.Single().Settings.Guid);
            }
        }

        [Fact]
        public void AScanReportsThroughItsNotificationsAndMergesThisMachineIntoTheNetwork()
        {
            using (StandInService service = new StandInService())
            {
                GeneralPlugin plugin = StandInService.Plugin<GeneralPlugin>();
                Network network = service.Connect().Network;
                int statusChanges = 0;
                // Status events can arrive on another thread, so the counter is incremented with
                // Interlocked.
                network.ScanHostsStatusChanged += (s, e) => Interlocked.Increment(ref statusChanges);
                ErrorCode result = ErrorCode.Unknown;
                ManualResetEvent ended = new ManualResetEvent(false);

                Assert.Equal(ErrorCode.OperationStarted, plugin.StartScanHosts(network, false, null, (s, e) =>
                {
                    result = e.ErrorCode;
                    ended.Set();
                }));

                // The scan gets up to ten seconds to call the completion callback.
                Assert.True(ended.WaitOne(10000));
                Assert.Equal(ErrorCode.NoError, result);
                // At least three status changes must have been raised during the scan.
                Assert.True(statusChanges >= 3);
                // The scan finds exactly one machine, and the assertion below checks that it is
                // this one, matching its DNS name case-insensitively.
                Assert.Equal(1, network.ScanStats.MsScanFound);
                Assert.Contains(network.AllHosts, h => String.Equals(h.Settings.Name, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase));
            }
        }
    }
}
