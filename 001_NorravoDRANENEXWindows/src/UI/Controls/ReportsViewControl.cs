/*
 * Shows a service's reporting model in one user control and keeps it in step with that model.
 * LoadReporting binds a Reporting object, subscribes to its change events and rebuilds the reports
 * and measures grids from its lists, asking the plugin to refresh any list that is not yet
 * initialized. Refreshes, deletes and device-list requests are wrapped in ACServiceTask objects
 * and queued on one named worker pool, so their completion handlers run off the UI thread and
 * marshal back through ControlsHelper.InvokeIfRequired. A report run is tracked by the
 * runningReport field: the control attaches to that report's finished event, shows the swirl and
 * Abort button, and detaches in StopWaitingForReport before building a chart or table from the
 * results. Initialize has to run before LoadReporting, and Cleanup undoes both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;
using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.UI.Forms;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// The console's reports view for one service's reporting: the predefined reports with their
    /// details (add, edit, delete, run), the result of the report last run as its chart or table on
    /// a page of its own, and the active measures that collect the data.
    /// </summary>
    public partial class ReportsViewControl : XtraUserControl
    {
        /// <summary>
        /// Used by the task-finished handlers to record exceptions and error codes of background
        /// requests, which for refreshes never reach the user.
        /// </summary>
        private static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Every background request of this control is queued under this pool name; Initialize
        /// creates the pool when it does not exist yet.
        /// </summary>
        private readonly string poolName = "defaultWindowsPool";

        /// <summary>
        /// Set in Initialize together with rpPlugin. The request methods return early while
        /// rpPlugin is null, so they do not reach this field before Initialize has run.
        /// </summary>
        private PoolManager workerPoolManager;
        /// <summary>
        /// The reports plugin. Each method that runs, refreshes or deletes something returns
        /// without doing anything while it is null.
        /// </summary>
        private IRPPlugin rpPlugin;
        /// <summary>
        /// The model currently shown. LoadReporting swaps it and moves the four event subscriptions
        /// with it; null leaves both grids empty.
        /// </summary>
        private Reporting reporting;
        /// <summary>
        /// The report whose chart data is being fetched; null when none is.
        /// </summary>
        private RPPredefinedReport runningReport;
        /// <summary>
        /// Ids of the active measures whose device lists were asked for since the measures were
        /// last loaded, so each is asked for once, and of those still on their way.
        /// </summary>
        private HashSet<int> devicesRequested = new HashSet<int>();
        /// <summary>
        /// An id leaves devicesPending when its task finishes, whatever the outcome, but stays in
        /// devicesRequested, so a failed request is not repeated until the measures are loaded
        /// again.
        /// </summary>
        private HashSet<int> devicesPending = new HashSet<int>();

        /// <summary>
        /// The result page and its two views are built in the constructor. ShowChart and ShowTable
        /// make one of chartResult and gcResult visible and hide the other.
        /// </summary>
        private PFXtraTabPage tabResult;
        private ChartControl chartResult;
        private CustomGridControl gcResult;
        private CustomGridView gvResult;

        /// <summary>
        /// Holds the designed components and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The fields from here on are the layout's controls; this code reads them but never
        /// creates them, so InitializeComponent has to set them before anything else touches them.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraBars.BarManager barManager1;
        private PFBarAndDockingController pfBarAndDockingController1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem miProperties;
        private DevExpress.XtraBars.BarButtonItem miDelete;
        private DevExpress.XtraBars.BarButtonItem miCheckAll;
        private DevExpress.XtraBars.BarButtonItem miUncheckAll;
        private DevExpress.XtraBars.BarSubItem miSortBy;
        private DevExpress.XtraBars.BarCheckItem miName;
        private DevExpress.XtraBars.BarCheckItem miStarttime;
        private DevExpress.XtraBars.BarCheckItem miEndtime;
        private DevExpress.XtraBars.BarCheckItem miSampling;
        private DevExpress.XtraBars.BarCheckItem miActive;
        private DevExpress.XtraBars.BarButtonItem miDeleteActiveMeasure;
        private DevExpress.XtraBars.BarButtonItem miPropertiesActiveMeasure;
        private DevExpress.XtraBars.BarButtonItem miView;
        /// <summary>
        /// Opened only when a right-click lands on a report row; see
        /// gvPredefinedReports_PopupMenuShowing.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu menuPredefinedReportsList;
        private PFXtraTabControl tcMain;
        private PFXtraTabPage tabReports;
        private SplitContainerControl splitContainerMain;
        private SplitContainerControl splitContainerLeft;
        private CustomGridControl gcPredefinedReports;
        private CustomGridView gvPredefinedReports;
        private DevExpress.XtraGrid.Columns.GridColumn colIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repIconEdit;
        private DevExpress.Utils.ImageCollection icChartTypes;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colGroup;
        private CustomGridView customGridView1;
        private PFXtraTabControl tcPredefinedReportDetails;
        private PFXtraTabPage tabGeneral;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl lblFiltersNames;
        private DevExpress.XtraEditors.LabelControl lblDescriptionTitle;
        private DevExpress.XtraEditors.LabelControl lblGroupByName;
        private DevExpress.XtraEditors.LabelControl lblFilters;
        private DevExpress.XtraEditors.LabelControl lblMeasureTypeName;
        private DevExpress.XtraEditors.LabelControl lblPredefinedReportName;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblMeasure;
        private DevExpress.XtraEditors.LabelControl lblGroupBy;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private PFNavBarControl nbcControl;
        private DevExpress.XtraNavBar.NavBarGroup nbgActions;
        private DevExpress.XtraNavBar.NavBarItem nbiNewReport;
        private DevExpress.XtraNavBar.NavBarItem nbiRefresh;
        private PFXtraTabPage tabMonitors;
        private SplitContainerControl splitMain;
        private SplitContainerControl splitContainerControl1;
        private CustomGridControl gcActiveMeasures;
        private CustomGridView gvActiveMeasures;
        private DevExpress.XtraGrid.Columns.GridColumn colActiveMeasureName;
        private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSamplesInterval;
        private DevExpress.XtraGrid.Columns.GridColumn colActive;
        private CustomGridView customGridView2;
        private PFXtraTabControl tcActiveMeasureDetails;
        private PFXtraTabPage tabGeneralMeasurement;
        /// <summary>
        /// Turned on by UpdateActiveMeasureDetails only while the focused measure's device list is
        /// pending.
        /// </summary>
        private Norravo.DRANENEX.Shared.UI.Controls.SwirlControl pbLoaderDevicesCount;
        private DevExpress.XtraEditors.LabelControl lblEndTime;
        private DevExpress.XtraEditors.LabelControl lblStrEndTime;
        private DevExpress.XtraEditors.LabelControl lblStrStartTime;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lblActiveMeasureName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblSamplePeriod;
        /// <summary>
        /// Shows the device count, an empty text while the list is on its way, or NoValue when no
        /// list is expected.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblMeasuredDevicesCount;
        private DevExpress.XtraEditors.LabelControl lblMeasureTypeNameActiveMeasure;
        private DevExpress.XtraEditors.LabelControl lblStrSamplePeriod;
        private DevExpress.XtraEditors.LabelControl lblMeasuredDevices;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private PFXtraTabPage tabDevices;
        private PFNavBarControl pfNavBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup nbgActionsMeasurement;
        private DevExpress.XtraNavBar.NavBarItem nbiNewMeasurement;
        private DevExpress.XtraNavBar.NavBarItem nbiRefreshMeasurement;
        private DevExpress.XtraNavBar.NavBarGroup nbgSelectedElementMeasurement;
        private DevExpress.XtraNavBar.NavBarItem nbiDeleteMeasurement;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        /// <summary>
        /// btnAbort and pbLoader are shown and hidden together by SetRunningMode.
        /// </summary>
        private PFSimpleButton btnAbort;
        private Norravo.DRANENEX.Shared.UI.Controls.SwirlControl pbLoader;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblReports;
        /// <summary>
        /// Unlike the reports menu, this menu also opens on an empty part of the grid, so Check all
        /// and Sort by stay reachable there.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu menuActiveMeasuresList;

        #region Constructor

        /// <summary>
        /// Builds the layout, the icon items of the chart types and the result page. Nothing is
        /// shown until Initialize and LoadReporting are called.
        /// </summary>
        public ReportsViewControl()
        {
            // Must come first: every later line of the constructor uses controls that
            // InitializeComponent sets up.
            InitializeComponent();

            // The chart type images are in the order of RPReportChartView (bar, table, cross
            // table, pie), so the icon column's value is the report's default view.
            for (int i = 0; i < icChartTypes.Images.Count; i++)
            {
                // One item per image, numbered from 0, so the int that
                // gvPredefinedReports_CustomUnboundColumnData writes to the icon column has a
                // matching item as long as it is below the image count.
                repIconEdit.Items.Add(new ImageComboBoxItem(i));
            }

            // The check of each measure's row is kept in the row (an ActiveMeasureRow).
            gvActiveMeasures.DisplayCheckColumn(true, true, "IsChecked");
            // Custom mode sends colEndDate comparisons to gvActiveMeasures_CustomColumnSort, where
            // a measure with no end time is placed last.
            colEndDate.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            // The devices page of the details has no content: it stays off.
            tabDevices.PageVisible = false;

            // The result of the report last run: a chart or a table on a page of the main tabs,
            // shown once a result has come.
            chartResult = new ChartControl();
            chartResult.Dock = DockStyle.Fill;
            gcResult = new CustomGridControl();
            gcResult.Dock = DockStyle.Fill;
            gvResult = new CustomGridView();
            gcResult.MainView = gvResult;
            gvResult.OptionsBehavior.Editable = false;
            gvResult.OptionsView.ShowGroupPanel = false;
            // ShowTable adds the data set's columns to this view, and the handler fills each cell
            // from the row's Values list by the column tag's DataIndex.
            gvResult.CustomUnboundColumnData += new CustomColumnDataEventHandler(gvResult_CustomUnboundColumnData);
            tabResult = new PFXtraTabPage();
            tabResult.Controls.Add(chartResult);
            // Both views fill the same page. Only the one last chosen by ShowChart or ShowTable is
            // visible.
            tabResult.Controls.Add(gcResult);
            // AddRange appends, so the result page comes after the designed pages of tcMain.
            tcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabResult });
            // Stays hidden until ShowReportResults has something to show. After that it stays
            // visible and keeps the last result.
            tabResult.PageVisible = false;

            SetStrings();
            // With no model bound yet, both detail panels show NoValue, and the view, edit and
            // delete menu items start disabled.
            UpdatePredefinedReportDetails();
            UpdateActiveMeasureDetails();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes only the designed components. The controls built in the constructor sit on
            // tabResult, which is one of tcMain's pages.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Must run before LoadReporting: it resolves the reports plugin and the worker pool. The
        /// culture subscription added here is removed in Cleanup.
        /// </summary>
        public void Initialize()
        {
            // Cleanup removes this with a new delegate instance; that works because delegates to
            // the same method of the same instance compare equal.
            CultureManager.CultureChanged += new EventHandler(CultureManager_CultureChanged);

            rpPlugin = PluginManager.Instance.GetPlugin<IRPPlugin>();
            workerPoolManager = WorkerPoolManager.PoolManager;
            // All requests of this control are queued on the pool named by poolName, which is
            // created here when it does not exist yet.
            workerPoolManager.CreatePoolIfNotExists(poolName, 120);
        }

        /// <summary>
        /// Detaches from the culture, the reporting model and a report still running.
        /// </summary>
        public void Cleanup()
        {
            CultureManager.CultureChanged -= new EventHandler(CultureManager_CultureChanged);

            // This only detaches the running report and hides the swirl; no cancel is sent, so a
            // request still under way finishes with no handler here to receive it.
            StopWaitingForReport();
            // Passing null detaches from the model's events and empties both grids; the control
            // can then be bound again by another LoadReporting.
            LoadReporting(null);
        }

        /// <summary>
        /// Shows the predefined reports and active measures of a service's reporting (null: none)
        /// and follows their changes. Lists the service has not sent yet are asked for.
        /// </summary>
        public void LoadReporting(Reporting reporting)
        {
            // The old model is detached before the field changes, so its later events no longer
            // reload this view.
            if (this.reporting != null)
            {
                this.reporting.ReportsChanged -= new EventHandler(reporting_ReportsChanged);
                this.reporting.ActiveMeasuresChanged -= new EventHandler(reporting_ActiveMeasuresChanged);
                this.reporting.MeasuresChanged -= new EventHandler(reporting_MeasuresChanged);
                this.reporting.OperationFinished -= new EventHandler<ReportingOperationEventArgs>(reporting_OperationFinished);
            }

            // Assigned before the loads below, because LoadPredefinedReports and
            // LoadActiveMeasures read the field rather than the parameter.
            this.reporting = reporting;

            if (reporting != null)
            {
                reporting.ReportsChanged += new EventHandler(reporting_ReportsChanged);
                reporting.ActiveMeasuresChanged += new EventHandler(reporting_ActiveMeasuresChanged);
                reporting.MeasuresChanged += new EventHandler(reporting_MeasuresChanged);
                reporting.OperationFinished += new EventHandler<ReportingOperationEventArgs>(reporting_OperationFinished);
            }

            // Runs for null too, which empties both grids and resets the details.
            LoadPredefinedReports();
            LoadActiveMeasures();

            if (reporting != null)
            {
                // Lists the model already holds are shown as they are; only uninitialized ones are
                // requested, on the worker pool, and the view reloads when the model raises its
                // events.
                if (!reporting.ReportsTree.PredefinedReportsInitialized)
                {
                    RefreshPredefinedReports();
                }
                // RefreshActiveMeasures fetches the measures first and the active measures after
                // them, so either list missing triggers both.
                if (!reporting.MeasuresInitialized || !reporting.ActiveMeasuresInitialized)
                {
                    RefreshActiveMeasures();
                }
            }
        }

        /// <summary>
        /// Focuses the report's row on the reports page; a report not in the list changes nothing.
        /// </summary>
        public void SelectPredefinedReport(RPPredefinedReport report)
        {
            if (report == null)
            {
                return;
            }

            // A linear scan over row handles 0 to DataRowCount minus 1. Rows are matched by report
            // Equals, so after a reload builds new row objects the same report is still found.
            for (int rowHandle = 0; rowHandle < gvPredefinedReports.DataRowCount; rowHandle++)
            {
                PredefinedReportRow row = gvPredefinedReports.GetRow(rowHandle) as PredefinedReportRow;
                if (row != null && row.Report.Equals(report))
                {
                    // LoadPredefinedReports calls this to restore focus after a reload, so a
                    // reload while another page is showing brings the reports page forward
                    // whenever the focused report is still in the list.
                    tcMain.SelectedTabPage = tabReports;
                    gvPredefinedReports.FocusedRowHandle = rowHandle;
                    // Leaves exactly one selected row, the focused one.
                    gvPredefinedReports.UnselectAllAndSelect(rowHandle);
                    // Called directly because focusing a row that already has focus raises no
                    // FocusedRowChanged.
                    UpdatePredefinedReportDetails();
                    return;
                }
            }
        }

        /// <summary>
        /// Asks the service for the report's data; once it comes, the result page shows it in the
        /// report's default view. One report runs at a time; Abort stops it.
        /// </summary>
        public void RunPredefinedReport(RPPredefinedReport report)
        {
            // Returns silently when there is no report, the report has no model, or there is no
            // plugin.
            if (report == null || report.Reporting == null || rpPlugin == null)
            {
                return;
            }
            // Only one report can run at a time: runningReport is a single field, and the finished
            // handler ends the wait for whichever report is stored there.
            if (runningReport != null)
            {
                ACHelper.ProcessFinalError(ErrorCode.OperationInProgress, null, this);
                return;
            }

            runningReport = report;
            // Attached before StartGetChartData, so a finished event raised right after the start
            // is not missed.
            report.GetChartDataFinished += new EventHandler<PredefinedReportEventArgs>(report_GetChartDataFinished);
            SetRunningMode(true);

            // A missing grouper is sent as no name, which the plugin expects for it.
            int grouperXId = report.GrouperX != null ? report.GrouperX.id : (int)Reporting.EntityTypeId.etalidNone;
            // Example: a report with only GrouperX set sends that grouper's id and ChartHelper
            // name for X, and etalidNone with a null name for Y.
            string grouperXName = report.GrouperX != null ? ChartHelper.GetGrouperName(report.GrouperX) : null;
            int grouperYId = report.GrouperY != null ? report.GrouperY.id : (int)Reporting.EntityTypeId.etalidNone;
            string grouperYName = report.GrouperY != null ? ChartHelper.GetGrouperName(report.GrouperY) : null;

            ErrorCode error = rpPlugin.StartGetChartData(report.Reporting, report, grouperXId, grouperXName, grouperYId, grouperYName);
            // Any return other than OperationStarted counts as a failure: the wait is undone at
            // once and the code is passed to ProcessFinalError.
            if (error != ErrorCode.OperationStarted)
            {
                StopWaitingForReport();
                ACHelper.ProcessFinalError(error, null, this);
            }
        }

        #endregion

        #region Event handlers

        private void CultureManager_CultureChanged(object sender, EventArgs e)
        {
            // RefreshData re-reads the rows' properties and display texts in the new culture, and
            // the detail updates rewrite the label values, including the localized never text.
            SetStrings();
            gvPredefinedReports.RefreshData();
            gvActiveMeasures.RefreshData();
            UpdatePredefinedReportDetails();
            UpdateActiveMeasureDetails();
        }

        private void reporting_ReportsChanged(object sender, EventArgs e)
        {
            // The model's events are marshalled to the UI thread, since the grids may only be
            // touched there.
            ControlsHelper.InvokeIfRequired(this, LoadPredefinedReports);
        }

        private void reporting_ActiveMeasuresChanged(object sender, EventArgs e)
        {
            ControlsHelper.InvokeIfRequired(this, LoadActiveMeasures);
        }

        private void reporting_MeasuresChanged(object sender, EventArgs e)
        {
            // A change in the measures list alters only the details, which resolve the focused
            // measure's type through reporting.GetMeasure.
            ControlsHelper.InvokeIfRequired(this, UpdateActiveMeasureDetails);
        }

        /// <summary>
        /// A report added, edited, deleted or refreshed reloads the list.
        /// </summary>
        private void reporting_OperationFinished(object sender, ReportingOperationEventArgs e)
        {
            // Any other action leaves the reports list as it is.
            switch (e.Action)
            {
                case RequestAction.RPGetPredefinedReports:
                case RequestAction.RPAddPredefinedReport:
                case RequestAction.RPEditPredefinedReport:
                case RequestAction.RPDeletePredefinedReport:
                    ControlsHelper.InvokeIfRequired(this, LoadPredefinedReports);
                    break;
            }
        }

        /// <summary>
        /// Raised on a worker thread when the report's data came, failed or was aborted.
        /// </summary>
        private void report_GetChartDataFinished(object sender, PredefinedReportEventArgs e)
        {
            ControlsHelper.InvokeIfRequired(this, delegate()
            {
                // The wait ends first for every outcome, so the swirl hides and another report can
                // be run even when showing the result fails.
                StopWaitingForReport();

                // EmptyDataSetReturned also goes to ShowReportResults, whose empty-data check
                // tells the user there is nothing to show.
                if (e.ReturnErrorCode == ErrorCode.NoError || e.ReturnErrorCode == ErrorCode.EmptyDataSetReturned)
                {
                    ShowReportResults(e.PredefinedReport);
                }
                else if (e.ReturnErrorCode != ErrorCode.RequestCancelled)
                {
                    ACHelper.ProcessFinalError(e.ReturnErrorCode, null, this);
                }
            });
        }

        /// <summary>
        /// An error that a request of the user's (delete) ended with is shown; refreshes only log
        /// theirs.
        /// </summary>
        private void userRequest_TaskFinished(object sender, BackgroundTaskResultEventArgs e)
        {
            // An exception is only logged, even for a request the user started.
            if (e.Error != null)
            {
                log.Error("Reports request failed", e.Error);
            }
            else if (e.Result is ErrorCode && (ErrorCode)e.Result != ErrorCode.NoError)
            {
                // TaskFinished runs on a worker thread, so the error dialog is opened through the
                // UI thread.
                ControlsHelper.InvokeIfRequired(this, delegate()
                {
                    ACHelper.ProcessFinalError((ErrorCode)e.Result, null, this);
                });
            }
        }

        /// <summary>
        /// Handles refreshes, and the device-list requests through RequestDevices. Their failures
        /// are logged and never shown.
        /// </summary>
        private void refreshRequest_TaskFinished(object sender, BackgroundTaskResultEventArgs e)
        {
            if (e.Error != null)
            {
                log.Error("Reports refresh failed", e.Error);
            }
            else if (e.Result is ErrorCode && (ErrorCode)e.Result != ErrorCode.NoError)
            {
                log.Warn("Reports refresh ended with " + e.Result);
            }
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            // Abort can be clicked after the report's result has already come; with no report
            // running, nothing happens.
            if (runningReport == null)
            {
                return;
            }

            // The service is asked to cancel the request; the local wait for it ends too, so the
            // report's finished event (RequestCancelled) puts the view back even when the service
            // sends nothing more.
            ACManager acManager = runningReport.Reporting.AcService.ACCommunicator;
            // Collects the keys, that is the request ids, of this report's RPGetReportData
            // operations still running.
            RequestIdType[] requestIds = runningReport.GetRunningOperations(RequestAction.RPGetReportData).Select(operation => operation.Key).ToArray();

            // The modal canceling form gets the communicator and the request ids; Cleanup runs
            // once it closes.
            CancelingForm cf = new CancelingForm();
            cf.Initialize(acManager, requestIds);
            cf.ShowDialog();
            cf.Cleanup();

            // Each request is also cancelled locally after the dialog closes, so the report's
            // finished event arrives even if the service never answers.
            foreach (RequestIdType requestId in requestIds)
            {
                acManager.CancelRequestLocal(requestId);
            }
        }

        #region Predefined reports

        /// <summary>
        /// Both focus and selection changes redraw the details and the enabled states of the view,
        /// edit and delete items.
        /// </summary>
        private void gvPredefinedReports_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            UpdatePredefinedReportDetails();
        }

        private void gvPredefinedReports_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdatePredefinedReportDetails();
        }

        private void gvPredefinedReports_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            PredefinedReportRow row = e.Row as PredefinedReportRow;
            // Only the icon column is filled here. Its value is the report's DefaultView as an
            // int, which picks the image item of the same number.
            if (e.Column == colIcon && e.IsGetData && row != null)
            {
                e.Value = (int)row.Report.DefaultView;
            }
        }

        private void gvPredefinedReports_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // A right-click outside a row opens no menu, since every item of this menu acts on one
            // report.
            GridHitInfo info = gvPredefinedReports.CalcHitInfo(e.Point);
            if (info.InRow)
            {
                // The clicked row is focused first, because the menu items act on the focused
                // report.
                gvPredefinedReports.FocusedRowHandle = info.RowHandle;
                menuPredefinedReportsList.ShowPopup(gcPredefinedReports.PointToScreen(e.Point));
            }
        }

        private void gvPredefinedReports_DoubleClick(object sender, EventArgs e)
        {
            // DoubleClick gives no point, so the mouse position is converted to grid coordinates.
            // A double-click on a header or on empty space runs nothing.
            GridHitInfo info = gvPredefinedReports.CalcHitInfo(gcPredefinedReports.PointToClient(Control.MousePosition));
            if (info.InRow)
            {
                RunPredefinedReport(GetFocusedPredefinedReport());
            }
        }

        private void miView_ItemClick(object sender, ItemClickEventArgs e)
        {
            // RunPredefinedReport ignores a null report, which is what comes back when no row is
            // focused.
            RunPredefinedReport(GetFocusedPredefinedReport());
        }

        private void miProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditPredefinedReport(GetFocusedPredefinedReport());
        }

        private void miDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeletePredefinedReport(GetFocusedPredefinedReport());
        }

        private void nbiNewReport_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Without a model there is nothing to add a report to.
            if (reporting == null)
            {
                return;
            }

            PredefinedReportForm frmReport = new PredefinedReportForm();
            frmReport.Initialize(reporting, PredefinedReportForm.PredefinedReportFormMode.Add);
            // Modal. Nothing is reloaded here; the list changes only when the model's events fire.
            frmReport.ShowDialog();
            frmReport.Cleanup();
        }

        private void nbiRefresh_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            RefreshPredefinedReports();
        }

        #endregion

        #region Active measures

        private void gvActiveMeasures_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateActiveMeasureDetails();
        }

        private void gvActiveMeasures_ColumnCheckStateChanged(object sender, CustomGridView.ColumnCheckStateChangedEventArgs e)
        {
            UpdateActiveMeasureDetails();
        }

        private void gvActiveMeasures_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Focus moves to the clicked row so that Properties and Delete act on it; a click on
            // empty space keeps the current focus.
            GridHitInfo info = gvActiveMeasures.CalcHitInfo(e.Point);
            if (info.InRow)
            {
                gvActiveMeasures.FocusedRowHandle = info.RowHandle;
            }
            menuActiveMeasuresList.ShowPopup(gcActiveMeasures.PointToScreen(e.Point));
        }

        /// <summary>
        /// A measure without an end time runs for ever, so it sorts after every end time.
        /// </summary>
        private void gvActiveMeasures_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // Other columns keep the grid's own sorting, because e.Handled stays false for them.
            if (e.Column == colEndDate)
            {
                DateTime end1 = e.Value1 is DateTime ? (DateTime)e.Value1 : DateTime.MaxValue;
                DateTime end2 = e.Value2 is DateTime ? (DateTime)e.Value2 : DateTime.MaxValue;
                // Example: a measure with an end date against one with none. The missing value
                // becomes DateTime.MaxValue, CompareTo is negative, and the dated measure comes
                // first in ascending order.
                e.Result = end1.CompareTo(end2);
                e.Handled = true;
            }
        }

        private void gvActiveMeasures_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == colStartDate || e.Column == colEndDate)
            {
                // StartDate arrives as a boxed DateTime and EndDate as a DateTime or null; as
                // DateTime? reads either, and null shows as the localized never text.
                e.DisplayText = FormatMeasureTime(e.Value as DateTime?);
            }
        }

        private void miCheckAllActiveMeasures_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The checks are kept in the rows' IsChecked, set through the grid's check column.
            gvActiveMeasures.CheckSelectAll();
        }

        private void miUncheckAllActiveMeasure_ItemClick(object sender, ItemClickEventArgs e)
        {
            gvActiveMeasures.ClearCheckSelection();
        }

        private void miSortBySthActiveMeasure_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The name column is the fallback, so miName and any item not listed below sort by
            // name.
            GridColumn column = colActiveMeasureName;
            if (e.Item == miStarttime)
            {
                column = colStartDate;
            }
            else if (e.Item == miEndtime)
            {
                column = colEndDate;
            }
            else if (e.Item == miSampling)
            {
                column = colSamplesInterval;
            }
            else if (e.Item == miActive)
            {
                column = colActive;
            }
            SortActiveMeasuresBy(column);
        }

        private void miDeleteActiveMeasure_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The menu item and the nav bar link run the same delete.
            DeleteActiveMeasures();
        }

        private void nbiDeleteActiveMeasure_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            DeleteActiveMeasures();
        }

        private void miPropertiesActiveMeasure_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no focused row, nothing opens.
            RPActiveMeasure measure = GetFocusedActiveMeasure();
            if (measure != null)
            {
                ShowActiveMeasureForm(ActiveMeasureForm.ActiveMeasureFormMode.Edit, measure);
            }
        }

        private void nbiNewMeasurement_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Add mode with no measure: the form starts empty.
            ShowActiveMeasureForm(ActiveMeasureForm.ActiveMeasureFormMode.Add, null);
        }

        private void nbiRefreshActiveMeasures_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            RefreshActiveMeasures();
        }

        #endregion

        #region Result table

        /// <summary>
        /// A row of a report's table holds its cells in the order of the columns' DataIndex.
        /// </summary>
        private void gvResult_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            GridDataSetItem item = e.Row as GridDataSetItem;
            GridColumnTag tag = e.Column.Tag as GridColumnTag;
            // A row with fewer values than the tag's DataIndex leaves that cell empty instead of
            // throwing.
            if (e.IsGetData && item != null && tag != null && tag.DataIndex < item.Values.Count)
            {
                e.Value = item.Values[tag.DataIndex].Value;
            }
        }

        #endregion

        #endregion

        #region Private methods

        private void LoadPredefinedReports()
        {
            // Read before the data source is replaced, because new row objects reset the grid's
            // focus.
            RPPredefinedReport focusedReport = GetFocusedPredefinedReport();

            List<PredefinedReportRow> rows = new List<PredefinedReportRow>();
            if (reporting != null)
            {
                foreach (RPPredefinedReport report in reporting.ReportsTree.AllReports)
                {
                    rows.Add(new PredefinedReportRow(report));
                }
            }
            // A fresh list of new rows every time. The grid shows reports through these wrappers,
            // which compute their texts on each read.
            gcPredefinedReports.DataSource = rows;

            // Refocuses the report by Equals. If it is gone, SelectPredefinedReport changes
            // nothing and the grid's own focus stands.
            SelectPredefinedReport(focusedReport);
            // Called again because SelectPredefinedReport updates nothing when the report is gone
            // or null.
            UpdatePredefinedReportDetails();
        }

        private void LoadActiveMeasures()
        {
            // Reset so that the measure objects loaded now have their device lists requested anew.
            devicesRequested.Clear();
            devicesPending.Clear();
            gcActiveMeasures.DataSource = reporting != null
                ? reporting.ActiveMeasures.Select(measure => new ActiveMeasureRow(measure)).ToList()
                : new List<ActiveMeasureRow>();
            // The rows are new and unchecked, so the grid's check selection is cleared to match
            // them.
            gvActiveMeasures.ClearCheckSelection();
            UpdateActiveMeasureDetails();
        }

        private void RefreshPredefinedReports()
        {
            // The field is copied into a local so that the queued lambda keeps this model even if
            // LoadReporting swaps it before the task runs.
            Reporting currentReporting = reporting;
            if (currentReporting == null || rpPlugin == null)
            {
                return;
            }
            // false selects refreshRequest_TaskFinished, so a failure is only logged.
            EnqueueRequest(currentReporting, () => rpPlugin.RefreshPredefinedReports(currentReporting), false);
        }

        /// <summary>
        /// The measures come first: an active measure names its measure by id only.
        /// </summary>
        private void RefreshActiveMeasures()
        {
            Reporting currentReporting = reporting;
            if (currentReporting == null || rpPlugin == null)
            {
                return;
            }
            EnqueueRequest(currentReporting, delegate()
            {
                ErrorCode error = rpPlugin.RefreshMeasures(currentReporting);
                // Example: if RefreshMeasures returns an error code, the active measures are not
                // requested and that code becomes the task result, which is logged.
                return error == ErrorCode.NoError ? rpPlugin.RefreshActiveMeasures(currentReporting) : error;
            }, false);
        }

        /// <summary>
        /// Runs a plugin request of the service on the worker pool. A user's request shows the
        /// error it ends with.
        /// </summary>
        private void EnqueueRequest(Reporting requestReporting, ACRequestTask.SimpleACRequestInvoker method, bool userRequest)
        {
            // The task's handlers read its result as an ErrorCode.
            ACServiceTask task = new ACServiceTask(requestReporting.AcService, method);
            // User requests get the handler that shows an error dialog; refreshes get the one that
            // only logs.
            task.TaskFinished = userRequest
                ? new EventHandler<BackgroundTaskResultEventArgs>(userRequest_TaskFinished)
                : new EventHandler<BackgroundTaskResultEventArgs>(refreshRequest_TaskFinished);
            workerPoolManager.EnqueueTask(poolName, task);
        }

        private void EditPredefinedReport(RPPredefinedReport report)
        {
            if (report == null || reporting == null)
            {
                return;
            }

            PredefinedReportForm frmReport = new PredefinedReportForm();
            frmReport.Initialize(reporting, PredefinedReportForm.PredefinedReportFormMode.Edit);
            // Set after Initialize, which receives the model and the mode.
            frmReport.PredefinedReport = report;
            frmReport.ShowDialog();
            frmReport.Cleanup();
        }

        private void DeletePredefinedReport(RPPredefinedReport report)
        {
            // The same guards as RunPredefinedReport: no report, no owning model or no plugin ends
            // here silently.
            if (report == null || report.Reporting == null || rpPlugin == null)
            {
                return;
            }

            // The prompt uses the report's name, or an empty string when FindReportName finds
            // none.
            string prompt = string.Format(CultureManager.Strings[TRS.NETTREECTRL_Report_DeletePromptText], RPHelper.FindReportName(report, string.Empty));
            // Anything but Yes, including closing the box, cancels the delete.
            if (ControlsHelper.MessageBox(prompt, Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, this) != DialogResult.Yes)
            {
                return;
            }

            // Runs on the report's own model, and as a user request, so a failure code is shown.
            EnqueueRequest(report.Reporting, () => rpPlugin.DeletePredefinedReport(report), true);
        }

        /// <summary>
        /// Deletes the checked measures, or the focused one when none is checked.
        /// </summary>
        private void DeleteActiveMeasures()
        {
            Reporting currentReporting = reporting;
            if (currentReporting == null || rpPlugin == null)
            {
                return;
            }

            // Each measure gets its own task, so one failing delete does not stop the others and
            // each error is shown on its own.
            foreach (RPActiveMeasure measure in GetCheckedOrFocusedActiveMeasures())
            {
                // Copied into a local declared inside the loop, so each queued lambda keeps its
                // own id.
                int id = measure.Id;
                EnqueueRequest(currentReporting, () => rpPlugin.DeleteActiveMeasure(currentReporting, id), true);
            }
        }

        private List<RPActiveMeasure> GetCheckedOrFocusedActiveMeasures()
        {
            List<RPActiveMeasure> measures = new List<RPActiveMeasure>();
            // Checked rows come first. Example: with three rows checked and another row focused,
            // only the three checked ones are returned.
            for (int i = 0; i < gvActiveMeasures.CheckSelectedCount; i++)
            {
                ActiveMeasureRow row = gvActiveMeasures.GetCheckSelectedRow(i) as ActiveMeasureRow;
                if (row != null)
                {
                    measures.Add(row.Measure);
                }
            }
            // The focused measure is used only when nothing is checked; with neither, the list is
            // empty and nothing is deleted.
            if (measures.Count == 0)
            {
                RPActiveMeasure focused = GetFocusedActiveMeasure();
                if (focused != null)
                {
                    measures.Add(focused);
                }
            }
            return measures;
        }

        private RPActiveMeasure GetFocusedActiveMeasure()
        {
            // Null when no row is focused, for example in an empty grid.
            ActiveMeasureRow row = gvActiveMeasures.GetFocusedRow() as ActiveMeasureRow;
            return row != null ? row.Measure : null;
        }

        /// <summary>
        /// Creates a measure, or edits the one given, in the active measure form.
        /// </summary>
        private void ShowActiveMeasureForm(ActiveMeasureForm.ActiveMeasureFormMode mode, RPActiveMeasure measure)
        {
            if (reporting == null)
            {
                return;
            }

            ActiveMeasureForm frmMeasure = new ActiveMeasureForm();
            frmMeasure.Initialize(reporting, mode);
            // Null in Add mode; in Edit mode, the focused measure.
            frmMeasure.ActiveMeasure = measure;
            frmMeasure.ShowDialog();
            frmMeasure.Cleanup();
        }

        private RPPredefinedReport GetFocusedPredefinedReport()
        {
            // Null when no row is focused or the grid is empty.
            PredefinedReportRow row = gvPredefinedReports.GetFocusedRow() as PredefinedReportRow;
            return row != null ? row.Report : null;
        }

        private void UpdatePredefinedReportDetails()
        {
            RPPredefinedReport report = GetFocusedPredefinedReport();

            // FindReportName returns NoValue when the report has no name it can find.
            lblPredefinedReportName.Text = report != null ? RPHelper.FindReportName(report, NoValue) : NoValue;
            lblDescription.Text = report != null && !string.IsNullOrEmpty(report.Description) ? report.Description : NoValue;
            lblMeasureTypeName.Text = report != null ? TextOrNoValue(ChartHelper.GetMeasureName(report.Measure)) : NoValue;

            // Example: with only GrouperX set and no filters, Group by shows that one grouper
            // name, and Filters shows NoValue because joining an empty list gives an empty string.
            List<string> groupers = new List<string>();
            List<string> filters = new List<string>();
            if (report != null)
            {
                if (report.GrouperX != null)
                {
                    groupers.Add(ChartHelper.GetGrouperName(report.GrouperX));
                }
                if (report.GrouperY != null)
                {
                    groupers.Add(ChartHelper.GetGrouperName(report.GrouperY));
                }
                if (report.Filters != null)
                {
                    filters.AddRange(report.Filters.Select(filter => ChartHelper.GetFilterName(filter)));
                }
            }
            lblGroupByName.Text = TextOrNoValue(string.Join(", ", groupers));
            lblFiltersNames.Text = TextOrNoValue(string.Join(", ", filters));

            // The view, edit and delete items need a focused report.
            miView.Enabled = report != null;
            miProperties.Enabled = report != null;
            miDelete.Enabled = report != null;
        }

        /// <summary>
        /// Shows the focused measure; its device count is asked for once, the swirl turning while
        /// it is on its way.
        /// </summary>
        private void UpdateActiveMeasureDetails()
        {
            RPActiveMeasure measure = GetFocusedActiveMeasure();

            // Stays false unless a device list is actually on its way, which decides the swirl
            // below.
            bool waitingForDevices = false;
            if (measure == null)
            {
                lblActiveMeasureName.Text = NoValue;
                lblMeasureTypeNameActiveMeasure.Text = NoValue;
                lblStrStartTime.Text = NoValue;
                lblEndTime.Text = NoValue;
                lblSamplePeriod.Text = NoValue;
                lblMeasuredDevicesCount.Text = NoValue;
            }
            else
            {
                // The model's copy of the measure, looked up by id, is preferred, since the active
                // measure may carry only its id. If the model has no such measure, the measure's
                // own object is used.
                RPMeasure measureType = measure.Measure;
                if (measureType != null && reporting != null && reporting.GetMeasure(measureType.Id) != null)
                {
                    measureType = reporting.GetMeasure(measureType.Id);
                }

                lblActiveMeasureName.Text = TextOrNoValue(measure.Name);
                lblMeasureTypeNameActiveMeasure.Text = TextOrNoValue(ChartHelper.GetMeasureName(measureType));
                lblStrStartTime.Text = FormatMeasureTime(measure.StartDate);
                lblEndTime.Text = FormatMeasureTime(measure.EndDate);
                // The raw interval number formatted in the current culture.
                lblSamplePeriod.Text = measure.Interval.ToString(CultureManager.Culture);

                // DevicesSet false means the count is not known yet.
                if (measure.DevicesSet)
                {
                    lblMeasuredDevicesCount.Text = measure.Devices.Count.ToString(CultureManager.Culture);
                }
                else
                {
                    // Empty while the swirl turns beside it.
                    lblMeasuredDevicesCount.Text = string.Empty;
                    waitingForDevices = RequestDevices(measure);
                    if (!waitingForDevices)
                    {
                        // NoValue when nothing is pending: there is no model or plugin, or the one
                        // request made since the last load has already finished without setting
                        // the devices.
                        lblMeasuredDevicesCount.Text = NoValue;
                    }
                }
            }
            pbLoaderDevicesCount.Visible = waitingForDevices;

            // Delete works on checked rows as well as the focused one, so it is enabled by either;
            // Properties needs a focused measure.
            bool anyMeasure = measure != null || gvActiveMeasures.CheckSelectedCount > 0;
            nbiDeleteMeasurement.Enabled = anyMeasure;
            miDeleteActiveMeasure.Enabled = anyMeasure;
            miPropertiesActiveMeasure.Enabled = measure != null;
        }

        /// <summary>
        /// Asks for the measure's device list the first time; true while a list is on its way.
        /// </summary>
        private bool RequestDevices(RPActiveMeasure measure)
        {
            Reporting currentReporting = reporting;
            if (currentReporting == null || rpPlugin == null)
            {
                return false;
            }

            int id = measure.Id;
            // HashSet.Add returns false for an id already asked for, so each measure is queued at
            // most once per load of the measures.
            if (devicesRequested.Add(id))
            {
                devicesPending.Add(id);
                // The lambda holds the measure object itself, which the plugin's refresh is given
                // to fill.
                ACServiceTask task = new ACServiceTask(currentReporting.AcService, () => rpPlugin.RefreshActiveMeasureEntities(currentReporting, measure));
                // Logs like a refresh, then on the UI thread drops the id from devicesPending and
                // redraws the details, which then show the count or NoValue.
                task.TaskFinished = delegate(object sender, BackgroundTaskResultEventArgs e)
                {
                    refreshRequest_TaskFinished(sender, e);
                    ControlsHelper.InvokeIfRequired(this, delegate()
                    {
                        devicesPending.Remove(id);
                        // Redraws for whatever measure is focused now, which may request that
                        // measure's list in turn.
                        UpdateActiveMeasureDetails();
                    });
                };
                workerPoolManager.EnqueueTask(poolName, task);
            }
            // Example: on the first call the id goes into both sets and true comes back; after the
            // task finishes and removes it, later calls return false.
            return devicesPending.Contains(id);
        }

        /// <summary>
        /// Sorts the measures by that column alone, ascending, and checks its Sort by item only.
        /// </summary>
        private void SortActiveMeasuresBy(GridColumn column)
        {
            // Clears every column's sort first, so the grid ends up sorted by exactly one column.
            gvActiveMeasures.ClearSorting();
            column.SortOrder = ColumnSortOrder.Ascending;

            // Exactly one item ends up checked, the one for the chosen column.
            miName.Checked = column == colActiveMeasureName;
            miStarttime.Checked = column == colStartDate;
            miEndtime.Checked = column == colEndDate;
            miSampling.Checked = column == colSamplesInterval;
            miActive.Checked = column == colActive;
        }

        /// <summary>
        /// While a report runs the swirl turns and Abort shows.
        /// </summary>
        private void SetRunningMode(bool running)
        {
            // Also called with false by StopWaitingForReport, for every way a run ends.
            pbLoader.Visible = running;
            btnAbort.Visible = running;
        }

        private void StopWaitingForReport()
        {
            // Safe to call when nothing runs, as Cleanup and the finished handler both do.
            if (runningReport != null)
            {
                // Removed with a new delegate instance, which compares equal to the one added in
                // RunPredefinedReport.
                runningReport.GetChartDataFinished -= new EventHandler<PredefinedReportEventArgs>(report_GetChartDataFinished);
                runningReport = null;
            }
            SetRunningMode(false);
        }

        /// <summary>
        /// Shows the report's result on the result page in its default view: a bar or pie chart,
        /// a table or a cross table. Data that the chart can't show goes to the table.
        /// </summary>
        private void ShowReportResults(RPPredefinedReport report)
        {
            RPChartResults results = report.Results;
            // No results, or an empty data set: the user gets a message and the result page keeps
            // whatever it showed before.
            if (results == null || results.IsEmptyDataSet)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.RP_REPORTRESULTSCTRL_EmptyDataSetReturned], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Information, this);
                return;
            }

            RPReportChartView view = report.DefaultView;
            // When the data does not suit the default view, the user is told and the result is
            // shown as a plain table.
            if (!ReportsDataFormatter.IsDataSuitableFor(view, results))
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.RP_REPORTRESULTSCTRL_InvalidChartType], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Information, this);
                view = RPReportChartView.Table;
            }

            // The default branch covers Table and any other view value.
            switch (view)
            {
                case RPReportChartView.BarChart:
                    ShowChart(CreateBarChartSeries(results));
                    break;
                case RPReportChartView.PieChart:
                    ShowChart(new List<Series>() { ReportsDataFormatter.CreatePieChartDataSeries(results) });
                    break;
                case RPReportChartView.CrossTable:
                    ShowTable(ReportsDataFormatter.CreateGridCrossChartDataSeries(results));
                    break;
                default:
                    ShowTable(ReportsDataFormatter.CreateGridChartDataSeries(results));
                    break;
            }

            // The page takes the report's name, or the localized Report text when no name is
            // found.
            tabResult.Text = RPHelper.FindReportName(report, CultureManager.Strings[TRS.RP_REPORTRESULTSCTRL_Report]);
            tabResult.PageVisible = true;
            tcMain.SelectedTabPage = tabResult;
        }

        /// <summary>
        /// The bars' points are keyed by their x position; each takes its x label's text as its
        /// argument, the text the chart shows under it.
        /// </summary>
        private static List<Series> CreateBarChartSeries(RPChartResults results)
        {
            CustomAxisLabel[] xAxisLabels;
            List<Series> series = ReportsDataFormatter.CreateBarChartDataSeries(results, out xAxisLabels);

            // Maps each x label's axis value, as a string, to the label's name.
            Dictionary<string, string> labelTexts = new Dictionary<string, string>();
            if (xAxisLabels != null)
            {
                foreach (CustomAxisLabel label in xAxisLabels)
                {
                    // Two labels with the same axis value: the later one wins.
                    labelTexts[label.AxisValueSerializable] = label.Name;
                }
            }
            foreach (Series oneSeries in series)
            {
                foreach (SeriesPoint point in oneSeries.Points)
                {
                    string text;
                    // A point with no argument, or whose argument has no label, keeps its argument
                    // as it is.
                    if (point.Argument != null && labelTexts.TryGetValue(point.Argument, out text))
                    {
                        point.Argument = text;
                    }
                }
            }
            return series;
        }

        private void ShowChart(List<Series> series)
        {
            // The previous result's series are removed, so only this report's series show.
            chartResult.Series.Clear();
            chartResult.Series.AddRange(series.ToArray());
            chartResult.Invalidate();

            // The table is hidden, so the chart alone fills the page.
            gcResult.Visible = false;
            chartResult.Visible = true;
        }

        /// <summary>
        /// The table's columns in their visible order, sorted as the report's definition asks.
        /// </summary>
        private void ShowTable(GridDataSet dataSet)
        {
            // The source is unbound before the columns are cleared, so the old rows are never
            // shown against the new columns.
            gcResult.DataSource = null;
            gvResult.ClearSorting();
            gvResult.Columns.Clear();

            // Each column's Tag must be a GridColumnTag; the casts here and below throw otherwise.
            List<GridColumn> columns = dataSet.Columns.OrderBy(column => ((GridColumnTag)column.Tag).VisibleIndex).ToList();
            int visibleIndex = 0;
            foreach (GridColumn column in columns)
            {
                GridColumnTag tag = (GridColumnTag)column.Tag;
                gvResult.Columns.Add(column);
                // Visible columns are numbered from 0 in tag order. Example: tags with
                // VisibleIndex 2, 5 and 9, where 5 is hidden, get grid VisibleIndex 0 and 1, and
                // the hidden one is left out.
                column.Visible = tag.Visible;
                if (tag.Visible)
                {
                    column.VisibleIndex = visibleIndex++;
                }
            }
            // Sort orders are assigned in the tags' SortIndex order, so the grid's sort follows
            // the report's definition.
            foreach (GridColumn column in columns.Where(column => ((GridColumnTag)column.Tag).SortOrder != ColumnSortOrder.None)
                .OrderBy(column => ((GridColumnTag)column.Tag).SortIndex))
            {
                column.SortOrder = ((GridColumnTag)column.Tag).SortOrder;
            }

            // Data is bound last, after the columns and sorting are in place.
            gcResult.DataSource = dataSet.Items;

            chartResult.Visible = false;
            gcResult.Visible = true;
        }

        private static string FormatMeasureTime(DateTime? time)
        {
            // "g" is the short date and time pattern of the current culture; no value shows the
            // localized never text.
            return time.HasValue ? time.Value.ToString("g", CultureManager.Culture) : CultureManager.Strings[TRS.ReportEmptyValue_Never];
        }

        /// <summary>
        /// The text a detail label shows for no value.
        /// </summary>
        private const string NoValue = "-";

        private static string TextOrNoValue(string text)
        {
            // Null and empty both become NoValue.
            return string.IsNullOrEmpty(text) ? NoValue : text;
        }

        /// <summary>
        /// Texts of the pages, columns, details, menus and actions in the current culture.
        /// </summary>
        private void SetStrings()
        {
            lblReports.Text = CultureManager.Strings[TRS.RP_REPORTSCTRL_Reports];
            tabReports.Text = CultureManager.Strings[TRS.RP_REPORTSCTRL_Tab_Reports];
            tabMonitors.Text = CultureManager.Strings[TRS.RP_DATACOLCTRL_DataCollecting];
            btnAbort.Text = CultureManager.Strings[TRS.BTN_Abort];

            colName.Caption = CultureManager.Strings[TRS.RP_REPORTSCTRL_Column_Name];
            colDescription.Caption = CultureManager.Strings[TRS.RP_REPORTSCTRL_Column_Description];
            colGroup.Caption = CultureManager.Strings[TRS.RP_REPORTSCTRL_Column_Group];

            tabGeneral.Text = CultureManager.Strings[TRS.RP_DATACOLCTRL_Tab_General];
            lblName.Text = CultureManager.Strings[TRS.RP_REPORTSCTRL_General_Name];
            lblDescriptionTitle.Text = CultureManager.Strings[TRS.RP_REPORTSCTRL_General_Description];
            lblMeasure.Text = CultureManager.Strings[TRS.RP_REPORTSCTRL_General_Measure];
            lblGroupBy.Text = CultureManager.Strings[TRS.RP_REPORTSCTRL_General_GroupBy];
            lblFilters.Text = CultureManager.Strings[TRS.RP_REPORTSCTRL_General_Filters];

            miView.Caption = CultureManager.Strings[TRS.RP_REPORTSCTRL_GridMenu_View];
            miProperties.Caption = CultureManager.Strings[TRS.RP_REPORTSCTRL_GridMenu_Edit];
            miDelete.Caption = CultureManager.Strings[TRS.RP_REPORTSCTRL_GridMenu_Delete];

            nbgActions.Caption = CultureManager.Strings[TRS.RP_REPORTSCTRL_Actions];
            nbiNewReport.Caption = CultureManager.Strings[TRS.RP_REPORTSCTRL_Actions_CreateNewReport];
            nbiRefresh.Caption = CultureManager.Strings[TRS.RP_REPORTSCTRL_Actions_Refresh];

            colActiveMeasureName.Caption = CultureManager.Strings[TRS.RP_DATACOLCTRL_Column_Name];
            colStartDate.Caption = CultureManager.Strings[TRS.RP_DATACOLCTRL_Column_StartTime];
            colEndDate.Caption = CultureManager.Strings[TRS.RP_DATACOLCTRL_Column_EndTime];
            colSamplesInterval.Caption = CultureManager.Strings[TRS.RP_DATACOLCTRL_Column_SamplingInterval];
            colActive.Caption = CultureManager.Strings[TRS.RP_DATACOLCTRL_Column_Active];

            tabGeneralMeasurement.Text = CultureManager.Strings[TRS.RP_DATACOLCTRL_Tab_General];
            tabDevices.Text = CultureManager.Strings[TRS.RP_DATACOLCTRL_Tab_Devices];
            labelControl1.Text = CultureManager.Strings[TRS.RP_DATACOLCTRL_General_Name];
            labelControl3.Text = CultureManager.Strings[TRS.RP_DATACOLCTRL_General_Measure];
            lblMeasuredDevices.Text = CultureManager.Strings[TRS.RP_DATACOLCTRL_General_MeasuredDevices];
            labelControl7.Text = CultureManager.Strings[TRS.RP_DATACOLCTRL_General_StartTime];
            lblStrEndTime.Text = CultureManager.Strings[TRS.RP_DATACOLCTRL_General_EndTime];
            lblStrSamplePeriod.Text = CultureManager.Strings[TRS.RP_DATACOLCTRL_General_SamplePeriod];

            miCheckAll.Caption = CultureManager.Strings[TRS.GROUPVIEWCTRL_GridMenu_CheckAll];
            miUncheckAll.Caption = CultureManager.Strings[TRS.GROUPVIEWCTRL_GridMenu_UncheckAll];
            miSortBy.Caption = CultureManager.Strings[TRS.GROUPVIEWCTRL_GridMenu_SortBy];
            // The Sort by items reuse the column captions, so they are set after the captions
            // above.
            miName.Caption = colActiveMeasureName.Caption;
            miStarttime.Caption = colStartDate.Caption;
            miEndtime.Caption = colEndDate.Caption;
            miSampling.Caption = colSamplesInterval.Caption;
            miActive.Caption = colActive.Caption;
            miDeleteActiveMeasure.Caption = CultureManager.Strings[TRS.RP_DATACOLCTRL_Actions_Delete];

            nbgActionsMeasurement.Caption = CultureManager.Strings[TRS.RP_DATACOLCTRL_Actions];
            nbiNewMeasurement.Caption = CultureManager.Strings[TRS.RP_DATACOLCTRL_Actions_CreateNewMeasurement];
            nbiRefreshMeasurement.Caption = CultureManager.Strings[TRS.RP_DATACOLCTRL_Actions_Refresh];
            nbgSelectedElementMeasurement.Caption = CultureManager.Strings[TRS.RP_DATACOLCTRL_SelectedElement];
            nbiDeleteMeasurement.Caption = CultureManager.Strings[TRS.RP_DATACOLCTRL_Actions_Delete];
        }

        #endregion

        /// <summary>
        /// A row of the predefined reports grid: the report with the texts its columns show.
        /// </summary>
        private sealed class PredefinedReportRow
        {
            public PredefinedReportRow(RPPredefinedReport report)
            {
                Report = report;
            }

            public RPPredefinedReport Report { get; private set; }

            public string Name
            {
                // An empty string instead of NoValue, so a report with no name shows a blank cell.
                get { return RPHelper.FindReportName(Report, string.Empty); }
            }

            public string Description
            {
                get { return Report.Description; }
            }

            public string Group
            {
                // The group's display name, or an empty string when none is found.
                get { return RPHelper.FindReportGroupName(Report.Group, string.Empty); }
            }
        }

        /// <summary>
        /// A row of the active measures grid: the measure with the columns' values and its check.
        /// </summary>
        private sealed class ActiveMeasureRow : ICheckableItem
        {
            public ActiveMeasureRow(RPActiveMeasure measure)
            {
                Measure = measure;
            }

            public RPActiveMeasure Measure { get; private set; }

            public string Name
            {
                get { return Measure.Name; }
            }

            public DateTime StartDate
            {
                get { return Measure.StartDate; }
            }

            public DateTime? EndDate
            {
                get { return Measure.EndDate; }
            }

            public int Interval
            {
                get { return Measure.Interval; }
            }

            public bool IsActive
            {
                get { return Measure.IsActive; }
            }

            /// <summary>
            /// The grid's check column is bound to this property by name in the constructor, so it
            /// holds the row's check between redraws; rows built by LoadActiveMeasures start
            /// unchecked.
            /// </summary>
            public bool IsChecked { get; set; }

            public bool Disabled { get; set; }
        }
    }
}
