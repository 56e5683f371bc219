/*
 * Keeps the right panel in step with the network tree: each tree event calls ShowView, which makes
 * at most one of the two docked views visible and then loads it with the selected hosts or
 * reporting. Initialize must run first, since it hands the model to the tree and views and
 * subscribes every handler, including the shared refresher whose ticks refresh the networks of
 * logged-in services. Cleanup removes the refresher handler and cleans up the child controls.
 * Clean requests on trial services and expired trials on connect both open the activation dialog
 * for the tree's current service.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.UI.Controls;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    /// <summary>
    /// The console's window: the network tree on the left, and on the right the view of the selected
    /// node (the cleaner view for a host or group, the reports view for a reporting node).
    /// </summary>
    public class MainForm : XtraForm
    {
        /// <summary>
        /// The left panel holds the tree and stays 280 pixels wide when the window is resized; both
        /// views share the right panel.
        /// </summary>
        private SplitContainer splitMain;
        private NetworkTreeControl networkTree;
        private CCPluginGroupControl cleanerView;
        private ReportsViewControl reportsView;

        /// <summary>
        /// Set by Initialize; cleanerView_HostSelected and Refresher_Elapsed need it.
        /// </summary>
        private Model model;

        public MainForm()
        {
            InitializeComponent();
            Text = CultureManager.Strings[TRS.MAINFRM_Title];
        }

        internal NetworkTreeControl NetworkTree
        {
            get { return networkTree; }
        }

        /// <summary>
        /// The children are initialized before any handler is attached; the refresher keeps a
        /// reference to this form until Cleanup removes its handler.
        /// </summary>
        public void Initialize(Model model)
        {
            this.model = model;
            networkTree.Initialize(model);
            cleanerView.Initialize();
            reportsView.Initialize();

            // Administrator and service nodes hide both views.
            networkTree.AdministratorSelected += networkTree_NothingToShow;
            networkTree.AcServiceSelected += networkTree_NothingToShow;
            networkTree.GroupSelected += networkTree_GroupSelected;
            networkTree.HostSelected += networkTree_HostSelected;
            networkTree.ReportsSelected += networkTree_ReportsSelected;
            // A reports node and a reports group share one handler, which tells them apart by
            // which property of the event is set.
            networkTree.ReportsGroupSelected += networkTree_ReportsSelected;
            networkTree.PredefinedReportSelected += networkTree_PredefinedReportSelected;
            networkTree.PredefinedReportRunClicked += networkTree_PredefinedReportRunClicked;
            // A trial clean asked from the tree or from the cleaner view takes the same path.
            networkTree.TrialCheckCleanClicked += TrialCheckCleanClicked;
            networkTree.TrialExpiredAcServiceConnected += networkTree_TrialExpiredAcServiceConnected;
            cleanerView.HostSelected += cleanerView_HostSelected;
            cleanerView.TrialCheckCleanClicked += TrialCheckCleanClicked;
            Program.Refresher.Elapsed += Refresher_Elapsed;
        }

        public void Cleanup()
        {
            // The refresher is detached first, so no refresh reaches the tree while it is being
            // cleaned up.
            Program.Refresher.Elapsed -= Refresher_Elapsed;
            networkTree.Cleanup();
            cleanerView.Cleanup();
            reportsView.Cleanup();
        }

        private void InitializeComponent()
        {
            splitMain = new SplitContainer();
            networkTree = new NetworkTreeControl();
            cleanerView = new CCPluginGroupControl();
            reportsView = new ReportsViewControl();
            ((System.ComponentModel.ISupportInitialize)splitMain).BeginInit();
            splitMain.Panel1.SuspendLayout();
            splitMain.Panel2.SuspendLayout();
            SuspendLayout();

            splitMain.Dock = DockStyle.Fill;
            splitMain.FixedPanel = FixedPanel.Panel1;
            splitMain.Size = new System.Drawing.Size(1100, 700);
            splitMain.SplitterDistance = 280;
            splitMain.Panel1.Controls.Add(networkTree);
            splitMain.Panel2.Controls.Add(cleanerView);
            splitMain.Panel2.Controls.Add(reportsView);

            networkTree.Dock = DockStyle.Fill;
            cleanerView.Dock = DockStyle.Fill;
            cleanerView.Visible = false;
            reportsView.Dock = DockStyle.Fill;
            reportsView.Visible = false;

            ClientSize = new System.Drawing.Size(1100, 700);
            Controls.Add(splitMain);
            StartPosition = FormStartPosition.CenterScreen;

            splitMain.Panel1.ResumeLayout(false);
            splitMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitMain).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Shows one view on the right (or none); a cleaner view that is left may save its rules first.
        /// </summary>
        private void ShowView(Control view)
        {
            // Going from one host or group to another keeps the cleaner view, so OnHidingView runs
            // only when it is actually being hidden; ShowView(null) from the cleaner view calls it
            // and then hides both views.
            if (cleanerView.Visible && view != cleanerView)
                cleanerView.OnHidingView();
            cleanerView.Visible = view == cleanerView;
            reportsView.Visible = view == reportsView;
        }

        private void networkTree_NothingToShow(object sender, EventArgs e)
        {
            ShowView(null);
        }

        private void networkTree_GroupSelected(object sender, AdministratorEventArgs e)
        {
            // A group that is not an ICCGroup leaves the right panel empty.
            ICCGroup group = e.Group as ICCGroup;
            ShowView(group == null ? null : cleanerView);
            if (group != null)
                cleanerView.LoadHosts(new List<ICCHost>(group.CCAllHosts));
        }

        private void networkTree_HostSelected(object sender, AdministratorEventArgs e)
        {
            ICCHost host = e.Host as ICCHost;
            ShowView(host == null ? null : cleanerView);
            if (host != null)
                cleanerView.LoadHosts(new List<ICCHost> { host });
        }

        private void networkTree_ReportsSelected(object sender, AdministratorEventArgs e)
        {
            ShowView(reportsView);
            // A reports node carries Reporting itself; for a reports group it is taken from the
            // group.
            reportsView.LoadReporting(e.Reporting ?? e.ReportGroup.Reporting);
        }

        private void networkTree_PredefinedReportSelected(object sender, AdministratorEventArgs e)
        {
            ShowView(reportsView);
            reportsView.LoadReporting(e.PredefinedReport.Reporting);
            reportsView.SelectPredefinedReport(e.PredefinedReport);
        }

        private void networkTree_PredefinedReportRunClicked(object sender, AdministratorEventArgs e)
        {
            // The reporting is loaded and the report selected before it is run.
            networkTree_PredefinedReportSelected(sender, e);
            reportsView.RunPredefinedReport(e.PredefinedReport);
        }

        /// <summary>
        /// A host picked in the group's cleaner results is selected in the tree, which then shows it.
        /// </summary>
        private void cleanerView_HostSelected(object sender, AdministratorEventArgs e)
        {
            // The service's id comes from the model, and the section picked in the results is
            // passed on so the tree can open the host there.
            networkTree.SelectHost(model.GetId(e.Host.AcService), e.Host, Plugin.ZalreTra, e.CCSection);
        }

        /// <summary>
        /// A clean asked on a service whose licence is a trial or has no key offers its activation.
        /// </summary>
        private void TrialCheckCleanClicked(object sender, EventArgs e)
        {
            // Nothing happens without a current service or when it is not logged in.
            IGeneralACService acService = networkTree.CurrentAcService;
            if (acService == null || !acService.IsLoggedIn)
                return;
            // Three cases offer activation: no licence, a blank key, or a trial licence.
            if (acService.License == null || String.IsNullOrWhiteSpace(acService.License.Key) || acService.License.IsTrial)
                ShowActivation(acService);
        }

        private void networkTree_TrialExpiredAcServiceConnected(object sender, EventArgs e)
        {
            IGeneralACService acService = networkTree.CurrentAcService;
            // Unlike a clean request, this does not check whether the service is logged in.
            if (acService != null)
                ShowActivation(acService);
        }

        private void ShowActivation(IGeneralACService acService)
        {
            ActivateForm form = new ActivateForm();
            form.Initialize(acService);
            // Blocks until the activation dialog closes, after which it is cleaned up.
            form.ShowDialog(this);
            form.Cleanup();
        }

        private void Refresher_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            foreach (IGeneralACService acService in model.ACServices)
            {
                // Services that are not logged in are skipped.
                if (acService.IsLoggedIn)
                    networkTree.RefreshNetwork(acService.Network);
            }
        }
    }
}
