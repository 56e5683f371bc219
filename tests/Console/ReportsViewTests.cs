using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Tests.Service;
using Norravo.DRANENEX.Windows.UI.Controls;
using Norravo.DRANENEX.Windows.UI.Forms;
using Xunit;

namespace Norravo.DRANENEX.Tests.Console
{
    /// <summary>
    /// The console's reports view and predefined report form against the stand-in service, with the
    /// plugins registered as the console's start registers them.
    /// </summary>
    [Collection("Console")]
    public class ReportsViewTests
    {
        [Fact]
        public void PredefinedReportIsAddedEditedAndDeleted()
        {
            using (StandInService service = new StandInService())
            {
                service.AddGroup();
                RPPlugin plugin = Register();
                Reporting reporting = Load(service, plugin);
                int before = reporting.ReportsTree.AllReports.Length;

                Save(reporting, PredefinedReportForm.PredefinedReportFormMode.Add, null, "Hosts per OS");
                RPPredefinedReport added = Load(service, plugin).ReportsTree.AllReports.Single(r => r.Name == "Hosts per OS");

                Reporting again = Load(service, plugin);
                Save(again, PredefinedReportForm.PredefinedReportFormMode.Edit, again.ReportsTree.AllReports.Single(r => r.Id == added.Id), "Hosts by system");
                Assert.Equal("Hosts by system", Load(service, plugin).ReportsTree.AllReports.Single(r => r.Id == added.Id).Name);

                Reporting third = Load(service, plugin);
                using (Form window = new Form())
                {
                    ReportsViewControl view = ShowView(window, third);
                    view.SelectPredefinedReport(third.ReportsTree.AllReports.Single(r => r.Id == added.Id));
                    MessageBoxes.WhileOpen(MessageBoxes.AnswerYes, () =>
                    {
                        typeof(ReportsViewControl).GetMethod("miDelete_ItemClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, new object[] { view, null });
                        MessageBoxes.Pump(() => third.ReportsTree.AllReports.Length == before);
                    });
                    view.Cleanup();
                }
                Assert.Equal(before, Load(service, plugin).ReportsTree.AllReports.Length);
            }
        }

        [Fact]
        public void ReportDataShowsAsTableAndChartFollowingTheHosts()
        {
            using (StandInService service = new StandInService())
            {
                ProtoGroupType office = service.AddGroup();
                RPPlugin plugin = Register();
                Reporting reporting = Load(service, plugin);
                RPPredefinedReport report = new RPPredefinedReport
                {
                    Name = "Hosts per group",
                    Measure = reporting.GetMeasure((int)Reporting.EntityTypeId.NetworkDeviceName),
                    DefaultView = RPReportChartView.Table,
                    GrouperX = new HostChartGrouper_2_0_0 { Mode = RPGeneralGrouperMode.All, Aggregate = RPGeneralGrouperAggregates.Count }.ProtoGrouper
                };
                Assert.Equal(ErrorCode.NoError, plugin.AddPredefinedReport(reporting.ReportsTree.Groups[0], report));

                using (Form window = new Form())
                {
                    ReportsViewControl view = ShowView(window, reporting);
                    CustomGridView table = MessageBoxes.Field<CustomGridView>(view, "gvResult");
                    Run(view, report, () => table.DataRowCount > 0);
                    Assert.Equal(1, table.DataRowCount);

                    ProtoHostType second = new ProtoHostType { settings = new ProtoHostSettingsType { guid = System.Guid.NewGuid().ToString(), name = "PC-02" }, state = ProtoHostStateType.onlineForThisDranenex };
                    lock (service.State.Sync)
                    {
                        office.hosts = office.hosts.Concat(new[] { second }).ToArray();
                    }
                    report.DefaultView = RPReportChartView.BarChart;
                    ChartControl chart = MessageBoxes.Field<ChartControl>(view, "chartResult");
                    chart.Series.Clear();
                    Run(view, report, () => chart.Series.Count > 0);
                    Assert.Equal(new[] { "PC-01", "PC-02" }, chart.Series.Cast<Series>().SelectMany(s => s.Points.Cast<SeriesPoint>()).Select(p => p.Argument).OrderBy(a => a));
                    view.Cleanup();
                }
            }
        }

        [Fact]
        public void ReportWithoutNameIsRefused()
        {
            using (StandInService service = new StandInService())
            {
                service.AddGroup();
                Reporting reporting = Load(service, Register());
                using (PredefinedReportForm form = new PredefinedReportForm())
                {
                    form.Initialize(reporting, PredefinedReportForm.PredefinedReportFormMode.Add);
                    form.Show();
                    Assert.Equal(1, MessageBoxes.Click(form, "btnOk_Click"));
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                }
            }
        }

        private static RPPlugin Register()
        {
            PluginManager.Instance.Register(typeof(IGeneralPlugin), StandInService.Plugin<GeneralPlugin>());
            RPPlugin plugin = StandInService.Plugin<RPPlugin>();
            PluginManager.Instance.Register(typeof(IRPPlugin), plugin);
            return plugin;
        }

        // The reporting of a new connection, with its measures and predefined reports read in.
        private static Reporting Load(StandInService service, RPPlugin plugin)
        {
            Reporting reporting = service.Connect().Reporting;
            Assert.Equal(ErrorCode.NoError, plugin.RefreshMeasures(reporting));
            Assert.Equal(ErrorCode.NoError, plugin.RefreshPredefinedReports(reporting));
            return reporting;
        }

        // Names the report in the form, as the user does, and saves it with the form's OK.
        private static void Save(Reporting reporting, PredefinedReportForm.PredefinedReportFormMode mode, RPPredefinedReport report, string name)
        {
            using (PredefinedReportForm form = new PredefinedReportForm())
            {
                form.Initialize(reporting, mode);
                form.PredefinedReport = report;
                form.Show();
                MessageBoxes.Field<Control>(form, "txtName").Text = name;
                Assert.Equal(0, MessageBoxes.Click(form, "btnOk_Click"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        private static ReportsViewControl ShowView(Form window, Reporting reporting)
        {
            ReportsViewControl view = new ReportsViewControl { Dock = DockStyle.Fill };
            window.Size = new System.Drawing.Size(1000, 700);
            window.Controls.Add(view);
            window.Show();
            view.Initialize();
            view.LoadReporting(reporting);
            Application.DoEvents();
            return view;
        }

        private static void Run(ReportsViewControl view, RPPredefinedReport report, System.Func<bool> shown)
        {
            Assert.Equal(0, MessageBoxes.CloseWhile(() => { view.RunPredefinedReport(report); MessageBoxes.Pump(shown); }));
        }
    }
}
