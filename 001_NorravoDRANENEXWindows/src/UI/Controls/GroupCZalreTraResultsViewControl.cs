/*
 * Keeps a DevExpress grid of HostResultItem rows in step with a set of ICCHost objects. LoadHosts
 * builds one row per host, fills it through UpdateItem and subscribes to three events of each
 * host. Each event finds the row by host reference, rebuilds it on the UI thread and refreshes the
 * grid. The rows store raw counts and a ready status text, while the host name, counts and sizes
 * are turned into text while the grid draws, and the host column is ordered by a custom
 * comparison. A culture change rewrites the captions and every row's status text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// The cleaner results of a group's hosts: one grid row per host with the files its last
    /// analysis or clean found, their size and the cleaner status. Double-clicking a row raises
    /// HostSelected for its host; a change of any host's cleaner state raises CCStatusUpdated.
    /// Use: Initialize, LoadHosts (again whenever the hosts change), Cleanup.
    /// </summary>
    public class GroupCZalreTraResultsViewControl : PFXtraUserControl
    {
        /// <summary>
        /// The grid binds its columns to HostResultItem properties through their FieldName, so
        /// renaming a property there breaks the column here.
        /// </summary>
        private GridControl gcResults;
        private GridView gvResults;
        private GridColumn colHost;
        private GridColumn colFilesToBeDeleted;
        private GridColumn colFileSize;
        private GridColumn colStatus;

        /// <summary>
        /// The hosts this control is subscribed to. LoadHosts walks this list to unsubscribe, so it
        /// must always match the hosts that have handlers attached.
        /// </summary>
        private List<ICCHost> hosts = new List<ICCHost>();
        /// <summary>
        /// The same list object stays bound as the grid's DataSource; LoadHosts clears and refills
        /// it rather than replacing it.
        /// </summary>
        private readonly List<HostResultItem> items = new List<HostResultItem>();

        public event EventHandler<AdministratorEventArgs> HostSelected;
        public event EventHandler CCStatusUpdated;

        public GroupCZalreTraResultsViewControl()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            // Each call adds one more handler, so each Initialize needs exactly one matching
            // Cleanup.
            CultureManager.CultureChanged += CultureManager_CultureChanged;
            SetStrings();
        }

        /// <summary>
        /// Undoes Initialize and lets go of the hosts.
        /// </summary>
        public void Cleanup()
        {
            CultureManager.CultureChanged -= CultureManager_CultureChanged;
            // Loading an empty list detaches every host handler and leaves the grid with no rows.
            LoadHosts(new List<ICCHost>());
        }

        /// <summary>
        /// Shows one row per host and follows the hosts' cleaner state and results from now on;
        /// the hosts loaded before are let go. The list is copied.
        /// </summary>
        public void LoadHosts(List<ICCHost> hostsToLoad)
        {
            // Detach from the previous hosts before the field is replaced, because afterwards
            // nothing holds a reference to them to unsubscribe.
            foreach (ICCHost host in hosts)
            {
                host.CCHostStateChanged -= host_CCChanged;
                host.CCResultsChanged -= host_CCChanged;
                host.StateChanged -= host_CCChanged;
            }

            // A null argument counts as no hosts. The copy keeps later changes to the caller's
            // list from changing which hosts get unsubscribed next time.
            hosts = hostsToLoad != null ? new List<ICCHost>(hostsToLoad) : new List<ICCHost>();
            items.Clear();
            foreach (ICCHost host in hosts)
            {
                HostResultItem item = new HostResultItem(host);
                // The row is filled before it is added and before the host can raise events, so it
                // never shows with unset values.
                UpdateItem(item);
                items.Add(item);
                host.CCHostStateChanged += host_CCChanged;
                host.CCResultsChanged += host_CCChanged;
                host.StateChanged += host_CCChanged;
            }

            // items is the same list object on every call, so the source is cleared first to make
            // the grid bind it again with its new rows.
            gcResults.DataSource = null;
            gcResults.DataSource = items;
            // The host order is applied only when no sort is set yet, so a sort the user chose
            // survives a reload. Because the host column's SortMode is Custom,
            // gvResults_CustomColumnSort does the comparing.
            if (gvResults.SortInfo.Count == 0)
            {
                colHost.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
        }

        #region Private

        /// <summary>
        /// The captions set here are replaced by SetStrings once Initialize runs. The host, count
        /// and size columns get their text from gvResults_CustomColumnDisplayText, while the status
        /// column shows CleanerStatus as stored.
        /// </summary>
        private void InitializeComponent()
        {
            gcResults = new GridControl();
            gvResults = new GridView();
            colHost = new GridColumn();
            colFilesToBeDeleted = new GridColumn();
            colFileSize = new GridColumn();
            colStatus = new GridColumn();

            ((System.ComponentModel.ISupportInitialize)gcResults).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvResults).BeginInit();
            SuspendLayout();

            colHost.Caption = "Host";
            colHost.FieldName = "Host";
            colHost.Name = "colHost";
            colHost.SortMode = ColumnSortMode.Custom;
            colHost.Visible = true;
            colHost.VisibleIndex = 0;
            colHost.Width = 200;

            colFilesToBeDeleted.Caption = "Files to be deleted";
            colFilesToBeDeleted.FieldName = "FilesToBeDeleted";
            colFilesToBeDeleted.Name = "colFilesToBeDeleted";
            colFilesToBeDeleted.AppearanceCell.Options.UseTextOptions = true;
            colFilesToBeDeleted.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colFilesToBeDeleted.Visible = true;
            colFilesToBeDeleted.VisibleIndex = 1;
            colFilesToBeDeleted.Width = 110;

            colFileSize.Caption = "File size";
            colFileSize.FieldName = "FileSize";
            colFileSize.Name = "colFileSize";
            colFileSize.AppearanceCell.Options.UseTextOptions = true;
            colFileSize.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colFileSize.Visible = true;
            colFileSize.VisibleIndex = 2;
            colFileSize.Width = 90;

            colStatus.Caption = "Status";
            colStatus.FieldName = "CleanerStatus";
            colStatus.Name = "colStatus";
            colStatus.Visible = true;
            colStatus.VisibleIndex = 3;
            colStatus.Width = 200;

            gvResults.Columns.AddRange(new GridColumn[] { colHost, colFilesToBeDeleted, colFileSize, colStatus });
            gvResults.GridControl = gcResults;
            gvResults.Name = "gvResults";
            gvResults.OptionsBehavior.Editable = false;
            gvResults.OptionsCustomization.AllowFilter = false;
            gvResults.OptionsCustomization.AllowGroup = false;
            gvResults.OptionsView.ShowGroupPanel = false;
            gvResults.OptionsView.ShowIndicator = false;
            gvResults.OptionsView.ColumnAutoWidth = false;
            gvResults.CustomColumnDisplayText += gvResults_CustomColumnDisplayText;
            gvResults.CustomColumnSort += gvResults_CustomColumnSort;

            gcResults.Dock = DockStyle.Fill;
            gcResults.MainView = gvResults;
            gcResults.Name = "gcResults";
            gcResults.MouseDoubleClick += gcResults_MouseDoubleClick;

            Controls.Add(gcResults);
            Name = "GroupCZalreTraResultsViewControl";
            Size = new System.Drawing.Size(350, 320);

            ((System.ComponentModel.ISupportInitialize)gvResults).EndInit();
            ((System.ComponentModel.ISupportInitialize)gcResults).EndInit();
            ResumeLayout(false);
        }

        private void SetStrings()
        {
            colHost.Caption = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerGridCol_Host];
            colFilesToBeDeleted.Caption = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerGridCol_FilesToBeDeleted];
            colFileSize.Caption = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerGridCol_FileSize];
            colStatus.Caption = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerGridCol_Status];
        }

        /// <summary>
        /// Status texts are stored in the rows in the culture that was current when they were
        /// built, so every row is rebuilt before the grid redraws.
        /// </summary>
        private void CultureManager_CultureChanged(object sender, EventArgs e)
        {
            SetStrings();
            foreach (HostResultItem item in items)
            {
                UpdateItem(item);
            }
            gvResults.RefreshData();
        }

        /// <summary>
        /// Host events come from worker threads; the row is rebuilt on the UI thread.
        /// </summary>
        private void host_CCChanged(object sender, EventArgs e)
        {
            ControlsHelper.InvokeIfRequired(this, delegate
            {
                // The sender is matched by reference. A host that is no longer loaded has no row
                // and is ignored.
                HostResultItem item = items.Find(i => ReferenceEquals(i.Host, sender));
                if (item == null)
                {
                    return;
                }
                UpdateItem(item);
                gvResults.RefreshData();
                // CCStatusUpdated is raised once per host event, after the grid is refreshed, and
                // on the UI thread.
                if (CCStatusUpdated != null)
                {
                    CCStatusUpdated(this, EventArgs.Empty);
                }
            });
        }

        /// <summary>
        /// Fills the row from its host: the status from the host's cleaner state (one cleaner flag
        /// is set at a time), and the files and their size once an analysis or clean is complete.
        /// </summary>
        private static void UpdateItem(HostResultItem item)
        {
            ICCHost host = item.Host;
            CCHostState state = host.CCHostState;
            CCHostOperationStatus status = host.CCHostCleanerOperationStatus;
            // With no operation status the progress counts as 0. A progress of 0.42 is shown by
            // "P0" as 42 percent in the thread's current culture.
            float progress = status != null ? status.Progress : 0;

            // The counts reset to -1 on every rebuild, so figures appear only while an analysis or
            // clean is complete and blank out once the state moves on.
            item.FilesToBeDeleted = -1;
            item.FileSize = -1;

            // The chain stops at the first flag that is set, so if several were set, the earlier
            // check here decides the status.
            if (HasState(state, CCHostState.CleanerAnalysisStarted))
            {
                item.CleanerStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerStatus_Analysis_Starting];
            }
            else if (HasState(state, CCHostState.CleanerAnalysing))
            {
                item.CleanerStatus = string.Format(CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerStatus_Analysis_CompleteProgress],
                    progress.ToString("P0"));
            }
            else if (HasState(state, CCHostState.CleanerAnalysisCancelled))
            {
                item.CleanerStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerStatus_Analysis_Canceled];
            }
            else if (HasState(state, CCHostState.CleanerAnalysisComplete))
            {
                item.CleanerStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerStatus_Analysis_Complete];
                SetFigures(item);
            }
            else if (HasState(state, CCHostState.CleanerAnalysisFailed))
            {
                item.CleanerStatus = GetFailureText(host, TRS.CCGROUPVIEWCTRL_CleanerStatus_Analysis_Failed);
            }
            else if (HasState(state, CCHostState.CleanerCleanStarted))
            {
                item.CleanerStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerStatus_Clean_Starting];
            }
            else if (HasState(state, CCHostState.CleanerCleaning))
            {
                item.CleanerStatus = string.Format(CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerStatus_Clean_CompleteProgress],
                    progress.ToString("P0"));
            }
            else if (HasState(state, CCHostState.CleanerCleanCancelled))
            {
                item.CleanerStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerStatus_Clean_Canceled];
            }
            else if (HasState(state, CCHostState.CleanerCleanComplete))
            {
                item.CleanerStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerStatus_Clean_Complete];
                SetFigures(item);
            }
            else if (HasState(state, CCHostState.CleanerCleanFailed))
            {
                item.CleanerStatus = GetFailureText(host, TRS.CCGROUPVIEWCTRL_CleanerStatus_Clean_Failed);
            }
            else if (HasState(state, CCHostState.CleanerRetrievingResults))
            {
                item.CleanerStatus = CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerStatus_RetrievingResults];
            }
            else
            {
                item.CleanerStatus = string.Empty;
            }
        }

        private static bool HasState(CCHostState state, CCHostState flag)
        {
            // If the flag value combines several bits, all of them must be set.
            return (state & flag) == flag;
        }

        /// <summary>
        /// Sums the files and bytes of every rule's results.
        /// </summary>
        private static void SetFigures(HostResultItem item)
        {
            CCResults results = item.Host.CCResults;
            // Missing results keep the -1 values from UpdateItem, so both cells stay blank instead
            // of showing zero.
            if (results == null || results.AppResults == null || results.AppResults.Results == null)
            {
                return;
            }
            int files = 0;
            long size = 0;
            // For example, two rules with 10 items of 2048 bytes and 5 items of 1024 bytes give 15
            // files and 3072 bytes.
            foreach (CCAppRuleResult rule in results.AppResults.Results)
            {
                files += rule.TotalItems;
                size += rule.TotalSize;
            }
            item.FilesToBeDeleted = files;
            item.FileSize = size;
        }

        /// <summary>
        /// An expired licence or the host's state explains a failure before the generic text.
        /// </summary>
        private static string GetFailureText(ICCHost host, TRS failedText)
        {
            // An expired licence is checked first, so it is the text shown even when the host is
            // also offline.
            if (host.CCHostCleanerOperationStatus != null && host.CCHostCleanerOperationStatus.Error == ErrorCode.LicenseKeyExpired)
            {
                return CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerStatus_LicenseKeyExpired];
            }
            switch (host.State)
            {
                case HostState.Offline:
                    return CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerStatus_HostIsOffline];
                case HostState.ClientNotInstalled:
                    return CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerStatus_ClientNotInstalled];
                case HostState.OnlineForAnotherDranenex:
                    return CultureManager.Strings[TRS.CCGROUPVIEWCTRL_CleanerStatus_OnlineForAnotherDranenex];
                default:
                    return CultureManager.Strings[failedText];
            }
        }

        /// <summary>
        /// Formats a byte count with the largest unit that keeps it at 1 or more.
        /// </summary>
        private static string FormatSize(long bytes)
        {
            NumberFormatInfo format = CultureManager.Culture.NumberFormat;
            // The thresholds are binary units. 1572864 bytes is at least 1 << 20 and shows as 1.5
            // with the MB format. 1536 bytes divides to 1.5 in KB, but "N0" rounds that to 2. The
            // number fills the format's first placeholder and uses the culture of CultureManager.
            if (bytes >= 1L << 30)
            {
                return string.Format(CultureManager.Strings[TRS.ValueFormat_GB], (bytes / (double)(1L << 30)).ToString("N1", format));
            }
            if (bytes >= 1L << 20)
            {
                return string.Format(CultureManager.Strings[TRS.ValueFormat_MB], (bytes / (double)(1L << 20)).ToString("N1", format));
            }
            if (bytes >= 1L << 10)
            {
                return string.Format(CultureManager.Strings[TRS.ValueFormat_KB], (bytes / (double)(1L << 10)).ToString("N0", format));
            }
            return string.Format(CultureManager.Strings[TRS.ValueFormat_B], bytes.ToString("N0", format));
        }

        private void gvResults_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Rows that are not HostResultItem objects keep the grid's default text.
            HostResultItem item = gvResults.GetRow(e.RowHandle) as HostResultItem;
            if (item == null)
            {
                return;
            }
            if (e.Column == colHost)
            {
                e.DisplayText = item.Host.Settings != null ? item.Host.Settings.Name : string.Empty;
            }
            else if (e.Column == colFilesToBeDeleted)
            {
                // -1 means no figure and shows as blank; a real 0 shows as "0".
                e.DisplayText = item.FilesToBeDeleted > -1
                    ? item.FilesToBeDeleted.ToString("N0", CultureManager.Culture.NumberFormat) : string.Empty;
            }
            else if (e.Column == colFileSize)
            {
                e.DisplayText = item.FileSize > -1 ? FormatSize(item.FileSize) : string.Empty;
            }
        }

        private void gvResults_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column != colHost)
            {
                return;
            }
            HostResultItem item1 = e.RowObject1 as HostResultItem;
            HostResultItem item2 = e.RowObject2 as HostResultItem;
            // If either row lacks settings, Handled stays false and the grid falls back to its own
            // comparison for that pair.
            if (item1 == null || item2 == null || item1.Host.Settings == null || item2.Host.Settings == null)
            {
                return;
            }
            // Names compare by the current culture, ignoring case.
            e.Result = string.Compare(item1.Host.Settings.Name, item2.Host.Settings.Name, StringComparison.CurrentCultureIgnoreCase);
            e.Handled = true;
        }

        private void gcResults_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            GridHitInfo info = gvResults.CalcHitInfo(e.Location);
            // Clicks outside a row, or on a negative handle that is not a data row, select
            // nothing.
            if (!info.InRow || info.RowHandle < 0)
            {
                return;
            }
            HostResultItem item = gvResults.GetRow(info.RowHandle) as HostResultItem;
            if (item != null && HostSelected != null)
            {
                // The Cleaner section tells the receiver which part of the host view to open.
                HostSelected(this, new AdministratorEventArgs { Host = item.Host, CCSection = CCSection.Cleaner });
            }
        }

        #endregion
    }
}
