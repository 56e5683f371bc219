/*
 * Calls RPPlugin directly against a StandInService, with no console controls. AddReport and
 * Listing each open a new connection, so a listing shows what the service kept after an add, edit
 * or delete. Report data starts with StartGetChartData and is awaited through OperationFinished; a
 * historical run is awaited through GetHistoricalDataFinished. Each wait uses a
 * ManualResetEventSlim with a 20-second limit. Host groups are changed in service.State under its
 * Sync lock.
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
    /// The reports plugin against the stand-in service: predefined reports kept, report data computed from the hosts.
    /// </summary>
    public class ReportsTests
    {
        [Fact]
        public void APredefinedReportAddedEditedAndDeletedShowsInTheNextListing()
        {
            using (StandInService service = new StandInService())
            {
                RPPlugin plugin = StandInService.Plugin<RPPlugin>();
                RPPredefinedReport report = AddReport(service, plugin, "Hosts per OS");
                Assert.Equal("Hosts per OS", Listing(service, plugin).Single(r => r.Id == report.Id).Name);

                report.Name = "Hosts per operating system";
                // The edit is sent with true as its second argument and must give NoError.
                Assert.Equal(ErrorCode.NoError, plugin.EditPredefinedReport(report, true));
                Assert.Equal("Hosts per operating system", Listing(service, plugin).Single(r => r.Id == report.Id).Name);

                Assert.Equal(ErrorCode.NoError, plugin.DeletePredefinedReport(report));
                Assert.DoesNotContain(Listing(service, plugin), r => r.Id == report.Id);
            }
        }

        [Fact]
        public void ReportDataCountsTheHostsInTheState()
        {
            using (StandInService service = new StandInService())
            {
                // One group holds one host, whose platform is Windows 10.
                ProtoGroupType group = new ProtoGroupType
                {
                    settings = new ProtoGroupSettingsType { guid = Guid.NewGuid().ToString(), name = "Office" },
                    hosts = new[] { Host("PC1") }
                };
                lock (service.State.Sync)
                {
                    service.State.Groups.Add(group);
                }
                RPPlugin plugin = StandInService.Plugin<RPPlugin>();
                RPPredefinedReport report = AddReport(service, plugin, "Hosts per OS");

                ProtoRPResultsType data = Run(plugin, report);
                // One host gives one label, Windows 10, with a count of 1.
                Assert.Equal(new[] { "Windows 10" }, data.xLabels.s.Select(s => s.Value));
                Assert.Equal(new[] { 1L }, data.values.i.Select(i => i.Value));

                lock (service.State.Sync)
                {
                    // Swapping in a new array with a second Windows 10 host must raise the same
                    // label's count to 2 on the next run.
                    group.hosts = new[] { group.hosts[0], Host("PC2") };
                }
                Assert.Equal(new[] { 2L }, Run(plugin, report).values.i.Select(i => i.Value));
            }
        }

        [Fact]
        public void AHistoricalReportThatTheServiceRefusesFinishesWithItsError()
        {
            using (StandInService service = new StandInService())
            {
                RPPlugin plugin = StandInService.Plugin<RPPlugin>();
                RPPredefinedReport report = AddReport(service, plugin, "Hosts per OS");
                // A historical run with Id 404 is expected to be refused by the service.
                RPHistoricalReport run = new RPHistoricalReport { Id = 404, PredefinedReport = report };
                ErrorCode error = ErrorCode.NoError;
                using (ManualResetEventSlim finished = new ManualResetEventSlim())
                {
                    // The handler stores the error code before Set, so it is in place once Wait
                    // returns.
                    run.GetHistoricalDataFinished += (sender, e) =>
                    {
                        error = e.ReturnErrorCode;
                        finished.Set();
                    };
                    Assert.Equal(ErrorCode.OperationStarted, plugin.StartGetHistoricalReport(report, run, 5, "OS", 0, null));
                    // A false from Wait after 20 seconds fails the test instead of hanging it.
                    Assert.True(finished.Wait(TimeSpan.FromSeconds(20)));
                }
                Assert.Equal(ErrorCode.Unknown, error);
            }
        }

        private static ProtoHostType Host(string name)
        {
            // Every host gets the same platform, so all of them count under one OS label.
            return new ProtoHostType
            {
                settings = new ProtoHostSettingsType { guid = Guid.NewGuid().ToString(), name = name },
                platform = "Windows 10"
            };
        }

        /// <summary>
        /// A report of the hosts counted per operating system, added to the first report group.
        /// </summary>
        private static RPPredefinedReport AddReport(StandInService service, RPPlugin plugin, string name)
        {
            Reporting reporting = service.Connect().Reporting;
            Assert.Equal(ErrorCode.NoError, plugin.RefreshMeasures(reporting));
            Assert.Equal(ErrorCode.NoError, plugin.RefreshPredefinedReports(reporting));
            // The report counts NetworkDeviceName entries per OS as a pie chart.
            RPPredefinedReport report = new RPPredefinedReport
            {
                Name = name,
                Measure = reporting.GetMeasure((int)Reporting.EntityTypeId.NetworkDeviceName),
                DefaultView = RPReportChartView.PieChart,
                GrouperX = new OSChartGrouper_2_0_0 { Mode = RPGeneralGrouperMode.All, Aggregate = RPGeneralGrouperAggregates.Count }.ProtoGrouper
            };
            // Groups[0] exists only after RefreshPredefinedReports has filled the tree, which is
            // why the refresh comes first.
            Assert.Equal(ErrorCode.NoError, plugin.AddPredefinedReport(reporting.ReportsTree.Groups[0], report));
            return report;
        }

        private static RPPredefinedReport[] Listing(StandInService service, RPPlugin plugin)
        {
            Reporting reporting = service.Connect().Reporting;
            Assert.Equal(ErrorCode.NoError, plugin.RefreshPredefinedReports(reporting));
            return reporting.ReportsTree.AllReports;
        }

        private static ProtoRPResultsType Run(RPPlugin plugin, RPPredefinedReport report)
        {
            using (ManualResetEventSlim finished = new ManualResetEventSlim())
            {
                EventHandler<PredefinedReportEventArgs> handler = (sender, e) =>
                {
                    // Only the RPGetReportData action ends the wait. Other actions raised through
                    // OperationFinished are ignored.
                    if (e.Action == RequestAction.RPGetReportData)
                    {
                        finished.Set();
                    }
                };
                // The handler is attached before the start, so a quick finish is not missed.
                report.OperationFinished += handler;
                Assert.Equal(ErrorCode.OperationStarted, plugin.StartGetChartData(report.Reporting, report, 5, "OS", 0, null));
                Assert.True(finished.Wait(TimeSpan.FromSeconds(20)));
                // The handler is detached while the event still exists. A later OperationFinished
                // on this report would otherwise call Set on a disposed ManualResetEventSlim.
                report.OperationFinished -= handler;
            }
            // The results are read from the report object that the finished operation filled.
            return report.Results.Data;
        }
    }
}
