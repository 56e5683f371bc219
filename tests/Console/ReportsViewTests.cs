/*
 * Drives the console's ReportsViewControl, PredefinedReportForm and ActiveMeasureForm in shown
 * WinForms windows against a StandInService, then checks each UI action by reading the service
 * back over a fresh connection. Register puts GeneralPlugin and RPPlugin into
 * PluginManager.Instance. Load reads measures and predefined reports. ShowView docks a view into a
 * shown form before calling Initialize and LoadReporting. Save and Run drive a form or a report
 * through the MessageBoxes helpers. Private handlers and fields are reached by name, so renaming
 * them in the controls breaks these tests. The xUnit collection keeps these tests from running in
 * parallel with each other while they share PluginManager.Instance.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Tests.Service;
using Norravo.DRANENEX.Windows.Helpers;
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
        /// <summary>
        /// Every assertion reads the reports through a new Load, so it sees what the service stored
        /// rather than the objects the form has just changed.
        /// </summary>
        [Fact]
        public void PredefinedReportIsAddedEditedAndDeleted()
        {
            using (StandInService service = new StandInService())
            {
                service.AddGroup();
                RPPlugin plugin = Register();
                Reporting reporting = Load(service, plugin);
                // The starting count lets the delete step be checked without depending on how many
                // reports StandInService begins with.
                int before = reporting.ReportsTree.AllReports.Length;

                // Add mode gets a null report, and the new report is found again by name only, so
                // Single throws if that name already exists.
                Save(reporting, PredefinedReportForm.PredefinedReportFormMode.Add, null, "Hosts per OS");
                RPPredefinedReport added = Load(service, plugin).ReportsTree.AllReports.Single(r => r.Name == "Hosts per OS");

                Reporting again = Load(service, plugin);
                // Edit is given the report as a newly loaded reporting holds it, matched by the Id
                // that the add produced.
                Save(again, PredefinedReportForm.PredefinedReportFormMode.Edit, again.ReportsTree.AllReports.Single(r => r.Id == added.Id), "Hosts by system");
                Assert.Equal("Hosts by system", Load(service, plugin).ReportsTree.AllReports.Single(r => r.Id == added.Id).Name);

                Reporting third = Load(service, plugin);
                using (Form window = new Form())
                {
                    ReportsViewControl view = ShowView(window, third);
                    view.SelectPredefinedReport(third.ReportsTree.AllReports.Single(r => r.Id == added.Id));
                    MessageBoxes.WhileOpen(MessageBoxes.AnswerYes, () =>
                    {
                        // The delete menu handler is private, so it is fetched by name and invoked
                        // with the view as sender and null event args. A null from GetMethod would
                        // fail here. Any box it opens meets the AnswerYes passed to WhileOpen.
                        typeof(ReportsViewControl).GetMethod("miDelete_ItemClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, new object[] { view, null });
                        // The pump condition uses the view's own reporting. It holds only once the
                        // delete has removed the report from that tree.
                        MessageBoxes.Pump(() => third.ReportsTree.AllReports.Length == before);
                    });
                    view.Cleanup();
                }
                // A fresh connection confirms that the delete reached the service and not just the
                // view.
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
                // The service's own report, read as the tree reads the reports at a connection:
                // without the measures asked for first.
                Reporting reporting = service.Connect().Reporting;
                Assert.Equal(ErrorCode.NoError, plugin.RefreshPredefinedReports(reporting));
                // Host State is one of the service's own reports, so nothing is saved first.
                RPPredefinedReport report = reporting.ReportsTree.AllReports.Single(r => r.Name == "Host State");

                using (Form window = new Form())
                {
                    ReportsViewControl view = ShowView(window, reporting);
                    // gvResult is a private field of the view, reached through MessageBoxes.Field.
                    CustomGridView table = MessageBoxes.Field<CustomGridView>(view, "gvResult");
                    Run(view, report, () => table.DataRowCount > 0);
                    // Exactly one row is expected, for the single host that office holds at this
                    // point.
                    Assert.Equal(1, table.DataRowCount);

                    // The second host is online, so the chart sees two hosts.
                    ProtoHostType second = new ProtoHostType { settings = new ProtoHostSettingsType { guid = System.Guid.NewGuid().ToString(), name = "PC-02" }, state = ProtoHostStateType.onlineForThisDranenex };
                    // The group's host array is replaced under State.Sync, as everywhere these
                    // tests touch service.State.
                    lock (service.State.Sync)
                    {
                        office.hosts = office.hosts.Concat(new[] { second }).ToArray();
                    }
                    // Host states are texts: the chart counts the hosts.
                    report.DefaultView = RPReportChartView.BarChart;
                    // The host grouper with Count over All gives one point per host, which the bar
                    // chart shows.
                    report.GrouperX = new HostChartGrouper_2_0_0 { Mode = RPGeneralGrouperMode.All, Aggregate = RPGeneralGrouperAggregates.Count }.ProtoGrouper;
                    ChartControl chart = MessageBoxes.Field<ChartControl>(view, "chartResult");
                    // Series are cleared before each run so that Series.Count > 0 can only be met
                    // by the new result, not by leftovers from the table run.
                    chart.Series.Clear();
                    Run(view, report, () => chart.Series.Count > 0);
                    // The points of all series are flattened and sorted by argument, so the check
                    // holds however the chart splits the hosts into series.
                    Assert.Equal(new[] { "PC-01", "PC-02" }, chart.Series.Cast<Series>().SelectMany(s => s.Points.Cast<SeriesPoint>()).Select(p => p.Argument).OrderBy(a => a));

                    // No host has CPU data: the pie's one slice comes with an empty label.
                    report.DefaultView = RPReportChartView.PieChart;
                    report.GrouperX = new CPUChartGrouper_2_0_0 { Mode = RPGeneralGrouperMode.All, Aggregate = RPGeneralGrouperAggregates.Count }.ProtoGrouper;
                    chart.Series.Clear();
                    Run(view, report, () => chart.Series.Count > 0);
                    // Only one series with one point is accepted.
                    Assert.Single(chart.Series.Cast<Series>().Single().Points.Cast<SeriesPoint>());
                    view.Cleanup();
                }
            }
        }

        [Fact]
        public void ACrossTableWithoutADataOrderHidesNoColumnWhenTheGroupColumnIsAdded()
        {
            // One x label, one y label, one integer value and a group name as x extra data make
            // the smallest cross table. No ordering data is supplied.
            ProtoRPResultsType data = new ProtoRPResultsType
            {
                xLabels = new ProtoRPDataSetType { type = ProtoRPDataSetTypeType.@string, s = new[] { new ProtoRPDataSetTypeS { Value = "PC-01" } } },
                yLabels = new ProtoRPDataSetType { type = ProtoRPDataSetTypeType.@string, s = new[] { new ProtoRPDataSetTypeS { Value = "Windows 10" } } },
                values = new ProtoRPDataSetType { type = ProtoRPDataSetTypeType.integer, i = new[] { new ProtoRPDataSetTypeI { Value = 1 } } },
                xLabelsExtraData = new[] { new ProtoRPExtraDataSetType { entityTypeId = (int)Reporting.EntityTypeId.ReportExtraData_Group, s = new[] { new ProtoRPExtraDataSetTypeS { Value = "Office" } } } }
            };

            GridDataSet table = ReportsDataFormatter.CreateGridCrossChartDataSeries(new RPChartResults { Data = data, Measure = new RPMeasure { Name = "Hosts" } });

            // Three columns are expected, and none may carry a negative VisibleIndex in its
            // GridColumnTag.
            Assert.Equal(3, table.Columns.Count);
            Assert.All(table.Columns, column => Assert.True(((GridColumnTag)column.Tag).VisibleIndex >= 0));
        }

        [Fact]
        public void ActiveMeasureIsCreatedChangedAndDeletedOnTheDataCollectingPage()
        {
            using (StandInService service = new StandInService())
            {
                ProtoGroupType office = service.AddGroup();
                lock (service.State.Sync)
                {
                    // The added host has no state set, so office has two hosts for the measure's
                    // device tree.
                    office.hosts = office.hosts.Concat(new[] { new ProtoHostType { settings = new ProtoHostSettingsType { guid = System.Guid.NewGuid().ToString(), name = "PC-02" } } }).ToArray();
                }
                RPPlugin plugin = Register();
                Reporting reporting = service.Connect().Reporting;
                using (Form window = new Form())
                {
                    ReportsViewControl view = ShowView(window, reporting);
                    // The monitors tab is selected before the active measures grid is used.
                    MessageBoxes.Field<DevExpress.XtraTab.XtraTabControl>(view, "tcMain").SelectedTabPage = MessageBoxes.Field<PFXtraTabPage>(view, "tabMonitors");
                    CustomGridView grid = MessageBoxes.Field<CustomGridView>(view, "gvActiveMeasures");

                    // The ActiveMeasureForm that the new-measurement link opens is filled with a
                    // name and the second measure entry. It is filled before the link handler
                    // returns.
                    MessageBoxes.WhileOpen(open => MessageBoxes.Fill<ActiveMeasureForm>(open, form =>
                    {
                        MessageBoxes.Field<Control>(form, "txtName").Text = "Host names";
                        MessageBoxes.Field<ComboBox>(form, "cbMeasure").SelectedIndex = 1;
                        // Only nodes carrying a Tag are checked, found at any depth by Nodes.
                        foreach (TreeNode node in Nodes(MessageBoxes.Field<TreeView>(form, "tvDevices").Nodes).Where(n => n.Tag != null))
                        {
                            node.Checked = true;
                        }
                    }), () => MessageBoxes.Run(view, "nbiNewMeasurement_LinkClicked"));
                    // The grid must show the new measure before the service is read.
                    MessageBoxes.Pump(() => grid.DataRowCount == 1);
                    window.Refresh();
                    // Refresh and DoEvents let pending window messages run before the service is
                    // queried.
                    Application.DoEvents();
                    RPActiveMeasure created = ServiceMeasures(service, plugin).Single();
                    Assert.Equal("Host names", created.Name);
                    // Two devices are expected, matching the two hosts of office.
                    Assert.Equal(2, created.Devices.Count);

                    // Row 0 is focused so the properties and delete handlers act on the one
                    // measure.
                    grid.FocusedRowHandle = 0;
                    MessageBoxes.WhileOpen(open => MessageBoxes.Fill<ActiveMeasureForm>(open, form =>
                        MessageBoxes.Field<Control>(form, "txtName").Text = "Names of the hosts"),
                        () => MessageBoxes.Run(view, "miPropertiesActiveMeasure_ItemClick"));
                    Assert.Equal("Names of the hosts", ServiceMeasures(service, plugin).Single().Name);

                    MessageBoxes.Run(view, "miDeleteActiveMeasure_ItemClick");
                    MessageBoxes.Pump(() => grid.DataRowCount == 0);
                    Assert.Empty(ServiceMeasures(service, plugin));
                    view.Cleanup();
                }
            }
        }

        /// <summary>
        /// Flattens the tree depth first, each node before its children, by recursing into every
        /// node's Nodes.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(node => new[] { node }.Concat(Nodes(node.Nodes)));
        }

        // The active measures the service holds, each with its devices, read by a new connection.
        private static System.Collections.Generic.List<RPActiveMeasure> ServiceMeasures(StandInService service, RPPlugin plugin)
        {
            // A new connection each time, so the result reflects only what the service stored.
            Reporting reporting = service.Connect().Reporting;
            Assert.Equal(ErrorCode.NoError, plugin.RefreshActiveMeasures(reporting));
            foreach (RPActiveMeasure measure in reporting.ActiveMeasures)
            {
                // Each measure's entities are read too, so the caller's Devices count comes from
                // the service.
                Assert.Equal(ErrorCode.NoError, plugin.RefreshActiveMeasureEntities(reporting, measure));
            }
            return reporting.ActiveMeasures;
        }

        [Fact]
        public void ReportOrMeasureWithoutNameIsRefused()
        {
            using (StandInService service = new StandInService())
            {
                service.AddGroup();
                Reporting reporting = Load(service, Register());
                using (PredefinedReportForm form = new PredefinedReportForm())
                {
                    form.Initialize(reporting, PredefinedReportForm.PredefinedReportFormMode.Add);
                    form.Show();
                    // With an empty name, Click is expected to give 1 (Save expects 0), and the
                    // dialog must not close with OK.
                    Assert.Equal(1, MessageBoxes.Click(form, "btnOk_Click"));
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                }
                using (ActiveMeasureForm form = new ActiveMeasureForm())
                {
                    form.Initialize(reporting, ActiveMeasureForm.ActiveMeasureFormMode.Add);
                    form.Show();
                    // A measure is picked so that only the missing name remains to refuse.
                    MessageBoxes.Field<ComboBox>(form, "cbMeasure").SelectedIndex = 1;
                    Assert.Equal(1, MessageBoxes.Click(form, "btnOk_Click"));
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                }
            }
        }

        private static RPPlugin Register()
        {
            // The general plugin is registered alongside, under IGeneralPlugin on the shared
            // PluginManager.Instance.
            PluginManager.Instance.Register(typeof(IGeneralPlugin), StandInService.Plugin<GeneralPlugin>());
            RPPlugin plugin = StandInService.Plugin<RPPlugin>();
            PluginManager.Instance.Register(typeof(IRPPlugin), plugin);
            // The same RPPlugin instance is returned for direct Refresh calls.
            return plugin;
        }

        // The reporting of a new connection, with its measures and predefined reports read in.
        private static Reporting Load(StandInService service, RPPlugin plugin)
        {
            // Measures are refreshed before predefined reports, and both must succeed.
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
                // Initialize comes before PredefinedReport is set, and the form is shown before
                // the name is typed.
                form.Initialize(reporting, mode);
                form.PredefinedReport = report;
                form.Show();
                MessageBoxes.Field<Control>(form, "txtName").Text = name;
                // A Click result of 0 and DialogResult OK together mark the save as accepted.
                Assert.Equal(0, MessageBoxes.Click(form, "btnOk_Click"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        private static ReportsViewControl ShowView(Form window, Reporting reporting)
        {
            ReportsViewControl view = new ReportsViewControl { Dock = DockStyle.Fill };
            // A fixed 1000 by 700 size gives the docked view room to lay out its grid and chart.
            window.Size = new System.Drawing.Size(1000, 700);
            window.Controls.Add(view);
            window.Show();
            // The view is added to a shown window before Initialize and LoadReporting.
            view.Initialize();
            view.LoadReporting(reporting);
            // DoEvents lets the loading messages run before the test uses the view.
            Application.DoEvents();
            return view;
        }

        private static void Run(ReportsViewControl view, RPPredefinedReport report, System.Func<bool> shown)
        {
            // The report is run and pumped until the shown condition holds, all inside CloseWhile,
            // whose result must be 0.
            Assert.Equal(0, MessageBoxes.CloseWhile(() => { view.RunPredefinedReport(report); MessageBoxes.Pump(shown); }));
        }
    }
}
