/*
 * Runs one agent request per listed host and shows how each one ends. Each Initialize overload
 * passes its hosts to SetHosts, which drops nulls and duplicates and records whether the list is
 * filtered by WorkMode. Load applies that filter and builds one row per host in the same order, so
 * an index into hosts is also the row index. Shown queues one task per index; the task callbacks
 * run on the worker thread and reach the rows only through ShowStatus, which counts finished tasks
 * under syncRoot and posts each change to the form's thread. StopWorker, called from FormClosing
 * and Cleanup, sets closed so later callbacks are dropped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.UI.Controls;
using BackgroundWorker = Norravo.DRANENEX.Shared.Utils.BackgroundTasks.BackgroundWorker;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    /// <summary>
    /// Installs, upgrades or uninstalls the agent (WorkMode) on the hosts of a network, of a group
    /// (with its subgroups) or on one host, and lists each host with its status. Once shown, the
    /// form sends one request per host (InstallClient, UpgradeClient or UninstallClient), one
    /// after another on a background worker: a host is queued, then running, then complete,
    /// failed or canceled. When all have ended the header shows the results. For a network or a
    /// group only the hosts the action fits are listed (install: CanInstallClient, upgrade:
    /// IsClientUpgradeAvailable, uninstall: CanUninstallClient); a single host is always listed.
    /// Closing the form before the end leaves the running request to finish and starts no other.
    /// Use: Initialize, set WorkMode, ShowDialog, then Cleanup.
    /// </summary>
    public class InstallClientForm : XtraForm
    {
        /// <summary>
        /// Chooses the request sent for each host, the filter Load applies and every string shown.
        /// </summary>
        public enum Mode { Install, Upgrade, Uninstall }

        /// <summary>
        /// The state of one row; StatusText turns it into a string for the current WorkMode.
        /// </summary>
        private enum HostStatus { Queued, Running, Complete, Failed, Canceled }

        private LabelControl lblHeader;
        private PFListViewControl lvHosts;
        private ColumnHeader chHost;
        private ColumnHeader chStatus;
        private PFSimpleButton btnClose;

        /// <summary>
        /// The order matters: the position of a host here is both its row in lvHosts and the index
        /// captured by its task.
        /// </summary>
        private readonly List<IGeneralHost> hosts = new List<IGeneralHost>();
        /// <summary>
        /// True for a network or group and false for a single host; it is applied in Load, so a
        /// WorkMode set after Initialize still decides the filter.
        /// </summary>
        private bool filterHosts;
        private IGeneralPlugin generalPlugin;
        private BackgroundWorker backgroundWorker;
        /// <summary>
        /// Guards finishedCount and closed, which both the worker thread and the form's thread
        /// touch.
        /// </summary>
        private readonly object syncRoot = new object();
        /// <summary>
        /// Counts the tasks whose TaskFinished has run; all are done once it reaches hosts.Count.
        /// </summary>
        private int finishedCount;
        /// <summary>
        /// Set by StopWorker; once true, ShowStatus neither counts nor updates the list.
        /// </summary>
        private bool closed;

        public InstallClientForm()
        {
            InitializeComponent();
            // May be null; Shown then marks every host Failed and sends nothing.
            generalPlugin = PluginManager.Instance.GetPlugin<IGeneralPlugin>();
            WorkMode = Mode.Install;
        }

        #region Public API

        /// <summary>
        /// What the form does with the agent; set after Initialize and before ShowDialog.
        /// </summary>
        public Mode WorkMode { get; set; }

        /// <summary>
        /// All hosts of the network.
        /// </summary>
        public void Initialize(IGeneralNetwork network)
        {
            // A null network leaves the list empty, so Shown goes straight to the results header.
            SetHosts(network != null ? network.AllHosts : null, true);
        }

        /// <summary>
        /// The hosts of the group and of its subgroups.
        /// </summary>
        public void Initialize(IGeneralGroup group)
        {
            SetHosts(group != null ? group.AllHosts : null, true);
        }

        /// <summary>
        /// This host only.
        /// </summary>
        public void Initialize(IGeneralHost host)
        {
            SetHosts(host != null ? new IGeneralHost[] { host } : null, false);
        }

        public void Cleanup()
        {
            StopWorker();
        }

        #endregion

        /// <summary>
        /// Replaces any earlier list, so a second Initialize call starts over; for example [A,
        /// null, A, B] is stored as [A, B].
        /// </summary>
        private void SetHosts(IEnumerable<IGeneralHost> list, bool filter)
        {
            hosts.Clear();
            filterHosts = filter;
            if (list == null)
                return;
            foreach (IGeneralHost host in list)
            {
                if (host != null && !hosts.Contains(host))
                    hosts.Add(host);
            }
        }

        private bool Fits(IGeneralHost host)
        {
            // Any mode other than Upgrade or Uninstall is checked as an install.
            switch (WorkMode)
            {
                case Mode.Upgrade:
                    return host.IsClientUpgradeAvailable();
                case Mode.Uninstall:
                    return host.CanUninstallClient();
                default:
                    return host.CanInstallClient();
            }
        }

        private void SetStrings()
        {
            chHost.Text = CultureManager.Strings[TRS.INSTALLATIONCLIENTFRM_HeaderColumnText];
            chStatus.Text = CultureManager.Strings[TRS.INSTALLATIONCLIENTFRM_StatusColumnText];
            btnClose.Text = CultureManager.Strings[TRS.BTN_Close];
            switch (WorkMode)
            {
                case Mode.Upgrade:
                    Text = CultureManager.Strings[TRS.INSTALLATIONCLIENTFRM_Upgrade];
                    lblHeader.Text = CultureManager.Strings[TRS.INSTALLATIONCLIENTFRM_UpgradingClient];
                    break;
                case Mode.Uninstall:
                    Text = CultureManager.Strings[TRS.INSTALLATIONCLIENTFRM_Uninstall];
                    lblHeader.Text = CultureManager.Strings[TRS.INSTALLATIONCLIENTFRM_UninstallingClient];
                    break;
                default:
                    Text = CultureManager.Strings[TRS.INSTALLATIONCLIENTFRM_Install];
                    lblHeader.Text = CultureManager.Strings[TRS.INSTALLATIONCLIENTFRM_InstallingClient];
                    break;
            }
        }

        private string ResultsText()
        {
            switch (WorkMode)
            {
                case Mode.Upgrade:
                    return CultureManager.Strings[TRS.INSTALLATIONCLIENTFRM_UpgradeResults];
                case Mode.Uninstall:
                    return CultureManager.Strings[TRS.INSTALLATIONCLIENTFRM_UninstallationResults];
                default:
                    return CultureManager.Strings[TRS.INSTALLATIONCLIENTFRM_InstallationResults];
            }
        }

        /// <summary>
        /// Picks the three keys for the status and then the one for the mode; for example Failed in
        /// Uninstall gives INSTALLATIONCLIENTFRM_UninstallationFailed, and Queued falls to the
        /// default case.
        /// </summary>
        private string StatusText(HostStatus status)
        {
            TRS install, upgrade, uninstall;
            switch (status)
            {
                case HostStatus.Running:
                    install = TRS.INSTALLATIONCLIENTFRM_Installing;
                    upgrade = TRS.INSTALLATIONCLIENTFRM_Upgrading;
                    uninstall = TRS.INSTALLATIONCLIENTFRM_Uninstalling;
                    break;
                case HostStatus.Complete:
                    install = TRS.INSTALLATIONCLIENTFRM_InstallationComplete;
                    upgrade = TRS.INSTALLATIONCLIENTFRM_UpgradeComplete;
                    uninstall = TRS.INSTALLATIONCLIENTFRM_UninstallationComplete;
                    break;
                case HostStatus.Failed:
                    install = TRS.INSTALLATIONCLIENTFRM_InstallationFailed;
                    upgrade = TRS.INSTALLATIONCLIENTFRM_UpgradeFailed;
                    uninstall = TRS.INSTALLATIONCLIENTFRM_UninstallationFailed;
                    break;
                case HostStatus.Canceled:
                    install = TRS.INSTALLATIONCLIENTFRM_InstallationCanceled;
                    upgrade = TRS.INSTALLATIONCLIENTFRM_UpgradeCanceled;
                    uninstall = TRS.INSTALLATIONCLIENTFRM_UninstallationCanceled;
                    break;
                default:
                    install = TRS.INSTALLATIONCLIENTFRM_InstallationQueued;
                    upgrade = TRS.INSTALLATIONCLIENTFRM_UpgradeQueued;
                    uninstall = TRS.INSTALLATIONCLIENTFRM_UninstallationQueued;
                    break;
            }
            return CultureManager.Strings[WorkMode == Mode.Upgrade ? upgrade : WorkMode == Mode.Uninstall ? uninstall : install];
        }

        private static string HostName(IGeneralHost host)
        {
            // A host with no Settings or no Name shows an empty first column.
            return host.Settings != null && host.Settings.Name != null ? host.Settings.Name : string.Empty;
        }

        private void InstallClientForm_Load(object sender, EventArgs e)
        {
            SetStrings();

            // Filtering waits until Load because Fits depends on WorkMode, and it must come before
            // the rows are built so that row indexes match hosts.
            if (filterHosts)
                hosts.RemoveAll(host => !Fits(host));

            lvHosts.BeginUpdate();
            lvHosts.Items.Clear();
            foreach (IGeneralHost host in hosts)
            {
                // The item's Tag keeps the host, and the status starts as Queued in the second
                // column.
                ListViewItem item = new ListViewItem(HostName(host));
                item.SubItems.Add(StatusText(HostStatus.Queued));
                item.Tag = host;
                lvHosts.Items.Add(item);
            }
            lvHosts.EndUpdate();
        }

        private void InstallClientForm_Shown(object sender, EventArgs e)
        {
            // With no hosts or no plugin no worker is made: each row, if any, becomes Failed and
            // the header shows the results straight away.
            if (hosts.Count == 0 || generalPlugin == null)
            {
                for (int i = 0; i < hosts.Count; i++)
                    SetStatus(i, HostStatus.Failed);
                lblHeader.Text = ResultsText();
                return;
            }

            // Created only here, once the rows exist, so that every status update has a row to
            // land on.
            backgroundWorker = new BackgroundWorker();
            for (int i = 0; i < hosts.Count; i++)
            {
                // Tasks go in hosts order, so the rows change from top to bottom.
                backgroundWorker.StartTask(CreateTask(i));
            }
        }

        private BackgroundTask CreateTask(int index)
        {
            // The host and its index are captured separately for each call, so each task's request
            // and callbacks refer to its own host and row.
            IGeneralHost host = hosts[index];
            ACRequestTask task;
            switch (WorkMode)
            {
                case Mode.Upgrade:
                    task = new ACRequestTask(RequestAction.UpgradeClientOnHost, () => generalPlugin.UpgradeClient(host));
                    break;
                case Mode.Uninstall:
                    task = new ACRequestTask(RequestAction.UninstallClientFromHost, () => generalPlugin.UninstallClient(host));
                    break;
                default:
                    task = new ACRequestTask(RequestAction.InstallClientOnHost, () => generalPlugin.InstallClient(host));
                    break;
            }
            // Both run on the worker thread.
            task.TaskStarted = (sender, e) => ShowStatus(index, HostStatus.Running, false);
            // Passing true makes this call count toward finishedCount, while TaskStarted only
            // changes the row.
            task.TaskFinished = (sender, e) => ShowStatus(index, ResultStatus(e), true);
            return task;
        }

        /// <summary>
        /// Cancellation is checked first, then an exception or a result that is not an ErrorCode (a
        /// null result gives Failed); an ErrorCode of NoError gives Complete, OperationCanceled
        /// gives Canceled, and any other code gives Failed.
        /// </summary>
        private static HostStatus ResultStatus(BackgroundTaskResultEventArgs e)
        {
            if (e.Cancelled)
                return HostStatus.Canceled;
            if (e.Error != null || !(e.Result is ErrorCode))
                return HostStatus.Failed;

            ErrorCode error = (ErrorCode)e.Result;
            if (error == ErrorCode.NoError)
                return HostStatus.Complete;
            return error == ErrorCode.OperationCanceled ? HostStatus.Canceled : HostStatus.Failed;
        }

        /// <summary>
        /// Called on the worker thread; the list is updated on the form's thread.
        /// </summary>
        private void ShowStatus(int index, HostStatus status, bool finished)
        {
            // Set inside the lock, so only the call that brings the count up to hosts.Count, or a
            // later one, writes the results header.
            bool allDone = false;
            lock (syncRoot)
            {
                // After StopWorker nothing is counted and nothing is posted to the form.
                if (closed)
                    return;
                if (finished)
                {
                    finishedCount++;
                    // With three hosts the third finished task makes 3 >= 3.
                    allDone = finishedCount >= hosts.Count;
                }
            }

            // BeginInvoke needs the window handle; without one the update is dropped.
            if (!IsHandleCreated)
                return;
            try
            {
                // Posts without waiting, so the worker thread never blocks on the form's thread.
                BeginInvoke((MethodInvoker)delegate
                {
                    SetStatus(index, status);
                    if (allDone)
                        lblHeader.Text = ResultsText();
                });
            }
            catch (InvalidOperationException)
            {
                // The form was closed meanwhile.
            }
        }

        private void SetStatus(int index, HostStatus status)
        {
            // Skips a disposed form and an index that has no row.
            if (IsDisposed || index >= lvHosts.Items.Count)
                return;
            // Sub-item 1 is the status column; sub-item 0 holds the host name.
            lvHosts.Items[index].SubItems[1].Text = StatusText(status);
        }

        private void StopWorker()
        {
            lock (syncRoot)
            {
                // Set before stopping the worker so callbacks that arrive during the stop are
                // dropped.
                closed = true;
            }
            // The worker is null when Shown took the early path or after a first call; clearing it
            // lets FormClosing and then Cleanup both call this.
            if (backgroundWorker != null)
            {
                // The request running now ends on its own; the queued ones are not started.
                backgroundWorker.GracefullyStopWorkerThread();
                backgroundWorker = null;
            }
        }

        private void InstallClientForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopWorker();
        }

        /// <summary>
        /// Wires Load, Shown and FormClosing; btnClose is both AcceptButton and CancelButton, so
        /// Enter and Esc close the form as well.
        /// </summary>
        private void InitializeComponent()
        {
            lblHeader = new LabelControl();
            lvHosts = new PFListViewControl();
            chHost = new ColumnHeader();
            chStatus = new ColumnHeader();
            btnClose = new PFSimpleButton();
            SuspendLayout();

            lblHeader.Location = new Point(12, 12);
            lblHeader.AutoSize = true;

            chHost.Width = 200;
            chStatus.Width = 220;

            lvHosts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvHosts.Columns.AddRange(new ColumnHeader[] { chHost, chStatus });
            lvHosts.FullRowSelect = true;
            lvHosts.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvHosts.HideSelection = false;
            lvHosts.Location = new Point(12, 34);
            lvHosts.MultiSelect = false;
            lvHosts.Size = new Size(440, 240);
            lvHosts.TabIndex = 0;
            lvHosts.View = View.Details;

            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(377, 286);
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 1;

            AcceptButton = btnClose;
            CancelButton = btnClose;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(464, 321);
            Controls.Add(lblHeader);
            Controls.Add(lvHosts);
            Controls.Add(btnClose);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(360, 240);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(InstallClientForm_Load);
            Shown += new EventHandler(InstallClientForm_Shown);
            FormClosing += new FormClosingEventHandler(InstallClientForm_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
