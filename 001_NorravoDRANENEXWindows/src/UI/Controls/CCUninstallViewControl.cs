/*
 * Lists in a grid the uninstall entries that each host's cleaner settings hold, and sends
 * uninstall, delete or rename requests for the selected ones. LoadHosts subscribes to each host's
 * CCDataChanged event. LoadRows rebuilds the shared rows list from all hosts after a host change,
 * a culture change, a switch to group mode or a finished request. Each UninstallRow keeps the host
 * and entry pairs behind it, so a button turns the selected rows back into requests: RunOnHosts
 * sends one batch per host, rename sends one request per entry, and RunRequests runs them behind a
 * progress window. Until LoadHosts has fetched the plugin, the action buttons stay disabled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.ZalreTra;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.UI.Forms;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// The Tools tab's installed programs: the hosts' uninstall entries, as each host's cleaner
    /// settings hold them. In group mode (SetGroupMode) the same program of the same publisher on
    /// several hosts is one row, with the number of hosts and their total size. The selected rows'
    /// uninstallers can be run and their entries deleted or renamed on each host concerned; the
    /// rows follow the hosts' cleaner data. Use: SetGroupMode, LoadHosts.
    /// </summary>
    public class CCUninstallViewControl : PFXtraUserControl
    {
        /// <summary>
        /// The oldest service version that handles the uninstall requests.
        /// </summary>
        public static readonly Version MinSupportedVersion = new Version(1, 0);

        /// <summary>
        /// One grid row: the entries it stands for.
        /// </summary>
        private class UninstallRow
        {
            /// <summary>
            /// Each pair is a host and one of its entries. In list mode a row normally has one
            /// pair; in group mode it has one pair per merged entry. The actions read these pairs
            /// to know which host gets which entry.
            /// </summary>
            public readonly List<KeyValuePair<ICCHost, CCUninstallItem>> Entries = new List<KeyValuePair<ICCHost, CCUninstallItem>>();

            public string Program { get; set; }
            public string Publisher { get; set; }
            public string Version { get; set; }
            /// <summary>
            /// Byte total, summed over the entries in LoadRows; 0 is shown blank.
            /// </summary>
            public long Size { get; set; }
            /// <summary>
            /// default(DateTime) stands for an unknown or differing date and is shown blank.
            /// </summary>
            public DateTime InstallDate { get; set; }
            public string User { get; set; }
            /// <summary>
            /// Counts entries, not distinct hosts: two matching entries on one host add 2.
            /// </summary>
            public int Count { get { return Entries.Count; } }
        }

        /// <summary>
        /// Asks for the new name of an entry.
        /// </summary>
        private class RenameEntryForm : XtraForm
        {
            /// <summary>
            /// Starts out holding the row's program name.
            /// </summary>
            private readonly TextEdit txtName = new TextEdit();

            /// <summary>
            /// Controls are placed at fixed positions. OK and Cancel carry a DialogResult, so
            /// clicking either closes the dialog and ShowDialog returns that result.
            /// </summary>
            public RenameEntryForm(string name)
            {
                LabelControl lblName = new LabelControl();
                PFSimpleButton btnOK = new PFSimpleButton();
                PFSimpleButton btnCancel = new PFSimpleButton();

                lblName.Location = new System.Drawing.Point(12, 15);
                lblName.Text = CultureManager.Strings[TRS.CCRENAMEENTRYFRM_Label];
                txtName.Location = new System.Drawing.Point(12, 35);
                txtName.Size = new System.Drawing.Size(320, 20);
                txtName.Text = name;
                btnOK.Location = new System.Drawing.Point(176, 68);
                btnOK.Size = new System.Drawing.Size(75, 25);
                btnOK.Text = CultureManager.Strings[TRS.BTN_OK];
                btnOK.DialogResult = DialogResult.OK;
                btnCancel.Location = new System.Drawing.Point(257, 68);
                btnCancel.Size = new System.Drawing.Size(75, 25);
                btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];
                btnCancel.DialogResult = DialogResult.Cancel;

                // Enter presses OK and Escape presses Cancel.
                AcceptButton = btnOK;
                CancelButton = btnCancel;
                ClientSize = new System.Drawing.Size(344, 105);
                Controls.AddRange(new Control[] { lblName, txtName, btnOK, btnCancel });
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterParent;
                Text = CultureManager.Strings[TRS.CCUNINSTALLCTRL_BTN_Rename];
            }

            /// <summary>
            /// Trimmed, so a name of only spaces comes back empty, and btnRename_Click then does
            /// nothing.
            /// </summary>
            public string EntryName { get { return txtName.Text.Trim(); } }
        }

        private GridControl gcItems;
        private GridView gvItems;
        private GridColumn colProgram;
        private GridColumn colPublisher;
        private GridColumn colVersion;
        private GridColumn colSize;
        private GridColumn colInstallDate;
        private GridColumn colUser;
        private GridColumn colCount;
        private PanelControl pnlButtons;
        private PFSimpleButton btnUninstall;
        private PFSimpleButton btnDelete;
        private PFSimpleButton btnRename;
        private PFSimpleButton btnSaveToTextFile;
        private SaveFileDialog dlgSaveToFile;

        /// <summary>
        /// Fetched on the first LoadHosts; while it is null, SetButtonsMode keeps the action
        /// buttons disabled.
        /// </summary>
        private ICCPlugin ccPlugin;
        /// <summary>
        /// Chooses the row key in LoadRows and the Size caption. Only SetGroupMode sets it, and
        /// nothing clears it.
        /// </summary>
        private bool groupMode;
        /// <summary>
        /// The copied host list whose CCDataChanged events are subscribed; ReleaseHosts
        /// unsubscribes and replaces it.
        /// </summary>
        private List<ICCHost> hosts = new List<ICCHost>();
        /// <summary>
        /// The grid's data source. LoadRows refills this same list object.
        /// </summary>
        private readonly List<UninstallRow> rows = new List<UninstallRow>();

        public CCUninstallViewControl()
        {
            // Must run before SetStrings, which writes captions onto the columns and buttons
            // created here.
            InitializeComponent();
            SetStrings();
            // Removed again in Dispose. A culture change re-translates the captions and rebuilds
            // the rows, so the localized "all users" and "various" texts follow the new culture.
            CultureManager.CultureChanged += CultureManager_CultureChanged;
        }

        /// <summary>
        /// Shows one row per program and publisher over all hosts, with the host count and the
        /// total size.
        /// </summary>
        public void SetGroupMode()
        {
            // Set before SetStrings and LoadRows, because both read it: SetStrings for the Total
            // Size caption, LoadRows for the program and publisher key.
            groupMode = true;
            colCount.Visible = true;
            SetStrings();
            LoadRows();
        }

        /// <summary>
        /// Shows the uninstall entries of these hosts and follows their cleaner data from now on;
        /// the hosts loaded before are let go. The list is copied.
        /// </summary>
        public void LoadHosts(List<ICCHost> hostsToLoad)
        {
            // The plugin is looked up once, at the first load, and kept for later loads.
            if (ccPlugin == null)
            {
                ccPlugin = PluginManager.Instance.GetPlugin<ICCPlugin>();
            }
            // Old hosts are unsubscribed before the list is replaced, so their events no longer
            // rebuild the rows.
            ReleaseHosts();
            // Copied so that later changes to the caller's list don't change which hosts are
            // followed. A null list gives an empty grid.
            hosts = hostsToLoad != null ? new List<ICCHost>(hostsToLoad) : new List<ICCHost>();
            foreach (ICCHost host in hosts)
            {
                host.CCDataChanged += host_CCDataChanged;
            }
            LoadRows();
        }

        /// <summary>
        /// Lets go of the hosts and the culture event with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Host and culture events are unhooked only on a real dispose, before the base class
            // disposes the controls.
            if (disposing)
            {
                ReleaseHosts();
                CultureManager.CultureChanged -= CultureManager_CultureChanged;
            }
            base.Dispose(disposing);
        }

        #region Private

        /// <summary>
        /// Builds the grid, columns, buttons and dialog in code. The English texts set here are
        /// replaced by SetStrings.
        /// </summary>
        private void InitializeComponent()
        {
            gcItems = new GridControl();
            gvItems = new GridView();
            colProgram = new GridColumn();
            colPublisher = new GridColumn();
            colVersion = new GridColumn();
            colSize = new GridColumn();
            colInstallDate = new GridColumn();
            colUser = new GridColumn();
            colCount = new GridColumn();
            pnlButtons = new PanelControl();
            btnUninstall = new PFSimpleButton();
            btnDelete = new PFSimpleButton();
            btnRename = new PFSimpleButton();
            btnSaveToTextFile = new PFSimpleButton();
            dlgSaveToFile = new SaveFileDialog();

            ((System.ComponentModel.ISupportInitialize)gcItems).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvItems).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnlButtons).BeginInit();
            pnlButtons.SuspendLayout();
            SuspendLayout();

            SetColumn(colProgram, "Program", "Program", 0, 200);
            SetColumn(colPublisher, "Publisher", "Publisher", 1, 130);
            SetColumn(colVersion, "Version", "Version", 2, 80);
            SetColumn(colSize, "Size", "Size", 3, 70);
            SetColumn(colInstallDate, "Installed On", "InstallDate", 4, 80);
            SetColumn(colUser, "User", "User", 5, 90);
            SetColumn(colCount, "Hosts", "Count", 6, 50);
            colSize.AppearanceCell.Options.UseTextOptions = true;
            colSize.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colCount.AppearanceCell.Options.UseTextOptions = true;
            colCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colCount.Visible = false;

            gvItems.Columns.AddRange(new GridColumn[] { colProgram, colPublisher, colVersion, colSize, colInstallDate, colUser, colCount });
            gvItems.GridControl = gcItems;
            gvItems.Name = "gvItems";
            gvItems.OptionsBehavior.Editable = false;
            gvItems.OptionsCustomization.AllowFilter = false;
            gvItems.OptionsCustomization.AllowGroup = false;
            gvItems.OptionsSelection.MultiSelect = true;
            gvItems.OptionsView.ShowGroupPanel = false;
            gvItems.OptionsView.ShowIndicator = false;
            gvItems.OptionsView.ColumnAutoWidth = false;
            gvItems.CustomColumnDisplayText += gvItems_CustomColumnDisplayText;
            gvItems.SelectionChanged += gvItems_SelectionChanged;

            gcItems.Dock = DockStyle.Fill;
            gcItems.MainView = gvItems;
            gcItems.Name = "gcItems";

            SetButton(btnUninstall, "btnUninstall", "Run Uninstaller", 0, btnUninstall_Click);
            SetButton(btnDelete, "btnDelete", "Delete", 1, btnDelete_Click);
            SetButton(btnRename, "btnRename", "Rename", 2, btnRename_Click);
            SetButton(btnSaveToTextFile, "btnSaveToTextFile", "Save to text file...", 3, btnSaveToTextFile_Click);
            btnSaveToTextFile.Width = 130;

            pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlButtons.Controls.AddRange(new Control[] { btnUninstall, btnDelete, btnRename, btnSaveToTextFile });
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Height = 36;

            dlgSaveToFile.Filter = "Text Files (*.txt)|*.txt";

            Controls.Add(gcItems);
            Controls.Add(pnlButtons);
            Name = "CCUninstallViewControl";
            Size = new System.Drawing.Size(568, 332);

            ((System.ComponentModel.ISupportInitialize)gvItems).EndInit();
            ((System.ComponentModel.ISupportInitialize)gcItems).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnlButtons).EndInit();
            pnlButtons.ResumeLayout(false);
            ResumeLayout(false);

            SetButtonsMode();
        }

        /// <summary>
        /// FieldName binds the column to the UninstallRow property of that name. Name is derived
        /// from it, e.g. "InstallDate" gives "colInstallDate".
        /// </summary>
        private static void SetColumn(GridColumn column, string caption, string fieldName, int index, int width)
        {
            column.Caption = caption;
            column.FieldName = fieldName;
            column.Name = "col" + fieldName;
            column.Visible = true;
            column.VisibleIndex = index;
            column.Width = width;
        }

        private static void SetButton(PFSimpleButton button, string name, string text, int index, EventHandler click)
        {
            button.Name = name;
            button.Text = text;
            // Buttons are 110 pixels apart and 100 wide, leaving a gap of 10; index 3 starts at x
            // = 330.
            button.Location = new System.Drawing.Point(index * 110, 6);
            button.Size = new System.Drawing.Size(100, 25);
            button.TabIndex = index;
            button.Click += click;
        }

        private void SetStrings()
        {
            colProgram.Caption = CultureManager.Strings[TRS.CCUNINSTALLCTRL_COL_Program];
            colPublisher.Caption = CultureManager.Strings[TRS.CCUNINSTALLCTRL_COL_Publisher];
            colVersion.Caption = CultureManager.Strings[TRS.CCUNINSTALLCTRL_COL_Version];
            // In group mode the sizes are summed, hence the total size caption.
            colSize.Caption = CultureManager.Strings[groupMode ? TRS.CCUNINSTALLCTRL_COL_TotalSize : TRS.CCUNINSTALLCTRL_COL_Size];
            colInstallDate.Caption = CultureManager.Strings[TRS.CCUNINSTALLCTRL_COL_InstallDate];
            colUser.Caption = CultureManager.Strings[TRS.CCUNINSTALLCTRL_COL_User];
            colCount.Caption = CultureManager.Strings[TRS.CCUNINSTALLCTRL_COL_Count];
            btnUninstall.Text = CultureManager.Strings[TRS.CCUNINSTALLCTRL_BTN_Uninstall];
            btnDelete.Text = CultureManager.Strings[TRS.CCUNINSTALLCTRL_BTN_Delete];
            btnRename.Text = CultureManager.Strings[TRS.CCUNINSTALLCTRL_BTN_Rename];
            btnSaveToTextFile.Text = CultureManager.Strings[TRS.CCUNINSTALLCTRL_BTN_SaveToTextFile];
        }

        private void CultureManager_CultureChanged(object sender, EventArgs e)
        {
            SetStrings();
            LoadRows();
        }

        /// <summary>
        /// Leaves an empty list, so a second call, e.g. from Dispose after LoadHosts, unsubscribes
        /// nothing twice.
        /// </summary>
        private void ReleaseHosts()
        {
            foreach (ICCHost host in hosts)
            {
                host.CCDataChanged -= host_CCDataChanged;
            }
            hosts = new List<ICCHost>();
        }

        /// <summary>
        /// Host events come from worker threads; the rows are rebuilt on the UI thread.
        /// </summary>
        private void host_CCDataChanged(object sender, EventArgs e)
        {
            ControlsHelper.InvokeIfRequired(this, LoadRows);
        }

        /// <summary>
        /// Builds the rows from the hosts' entries. In group mode entries are merged by program and
        /// publisher (ignoring case); a row sums their sizes, shows "various" for versions or users
        /// that differ and an install date only when all are the same. An entry without a user is
        /// installed for all users.
        /// </summary>
        private void LoadRows()
        {
            // The list is refilled in place; the grid is bound to it again at the end.
            rows.Clear();
            // Keys are compared ignoring case, so "App\nCo" and "app\nCO" become one row.
            Dictionary<string, UninstallRow> rowsByKey = new Dictionary<string, UninstallRow>(StringComparer.OrdinalIgnoreCase);
            foreach (ICCHost host in hosts)
            {
                // A host whose cleaner data hasn't arrived yet adds no rows.
                if (host.CCSettings == null || host.CCSettings.UninstallItems == null || host.CCSettings.UninstallItems.Items == null)
                {
                    continue;
                }
                foreach (CCUninstallItem item in host.CCSettings.UninstallItems.Items)
                {
                    // The localized text replaces an empty user before comparing, so entries
                    // without a user match each other.
                    string user = string.IsNullOrEmpty(item.User) ? CultureManager.Strings[TRS.CCUNINSTALLCTRL_AllUsers] : item.User;
                    // In group mode program and publisher are joined with a newline, e.g. "App"
                    // and "Co" give "App\nCo". Otherwise the key is the host guid and the entry
                    // id, so each host's entries get their own rows.
                    string key = groupMode
                        ? string.Join("\n", item.Program, item.Publisher)
                        : string.Join("\n", host.Settings.Guid, item.Id);
                    UninstallRow row;
                    // The first entry with a key fills the row's shown values.
                    if (!rowsByKey.TryGetValue(key, out row))
                    {
                        row = new UninstallRow
                        {
                            Program = item.Program,
                            Publisher = item.Publisher,
                            Version = item.Version,
                            InstallDate = item.InstallDate,
                            User = user
                        };
                        rowsByKey[key] = row;
                        rows.Add(row);
                    }
                    else
                    {
                        // For example, versions "1.0", "1.0", "2.0" leave the text "various"; a
                        // later "1.0" differs from that text, so the row stays "various".
                        if (!string.Equals(row.Version, item.Version, StringComparison.OrdinalIgnoreCase))
                        {
                            row.Version = CultureManager.Strings[TRS.CCUNINSTALLCTRL_VariousVersions];
                        }
                        if (!string.Equals(row.User, user, StringComparison.OrdinalIgnoreCase))
                        {
                            row.User = CultureManager.Strings[TRS.CCUNINSTALLCTRL_VariousUsers];
                        }
                        // Once reset, the date stays default, because later real dates differ from
                        // it.
                        if (row.InstallDate != item.InstallDate)
                        {
                            row.InstallDate = default(DateTime);
                        }
                    }
                    // Runs for both new and existing rows, so every entry adds its size and its
                    // host pair.
                    row.Size += item.Size;
                    row.Entries.Add(new KeyValuePair<ICCHost, CCUninstallItem>(host, item));
                }
            }

            // The same list object is assigned again after null, so the grid binds to its new
            // contents.
            gcItems.DataSource = null;
            gcItems.DataSource = rows;
            // Row count and selection may have changed, so the buttons are set again.
            SetButtonsMode();
        }

        private List<UninstallRow> GetSelectedRows()
        {
            List<UninstallRow> selected = new List<UninstallRow>();
            // Handles that give no UninstallRow are skipped.
            foreach (int handle in gvItems.GetSelectedRows())
            {
                UninstallRow row = gvItems.GetRow(handle) as UninstallRow;
                if (row != null)
                {
                    selected.Add(row);
                }
            }
            return selected;
        }

        private void SetButtonsMode()
        {
            // Rename needs exactly one row because it asks for a single name; Save needs only
            // rows, not the plugin.
            int selected = ccPlugin != null ? GetSelectedRows().Count : 0;
            btnUninstall.Enabled = selected > 0;
            btnDelete.Enabled = selected > 0;
            btnRename.Enabled = selected == 1;
            btnSaveToTextFile.Enabled = rows.Count > 0;
        }

        private void gvItems_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            SetButtonsMode();
        }

        /// <summary>
        /// An unknown size or date (0, or entries that differ) is left blank.
        /// </summary>
        private void gvItems_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Only the Size and Installed On texts are replaced; other columns keep the bound
            // value's text.
            UninstallRow row = gvItems.GetRow(e.RowHandle) as UninstallRow;
            if (row == null)
            {
                return;
            }
            if (e.Column == colSize)
            {
                // 0 covers both an unknown size and rows whose entries have no size.
                e.DisplayText = row.Size > 0 ? FormatSize(row.Size) : string.Empty;
            }
            else if (e.Column == colInstallDate)
            {
                // "d" is the short date pattern of the current UI culture.
                e.DisplayText = row.InstallDate != default(DateTime)
                    ? row.InstallDate.ToString("d", CultureManager.Culture) : string.Empty;
            }
        }

        /// <summary>
        /// Formats a byte count with the largest unit that keeps it at 1 or more.
        /// </summary>
        private static string FormatSize(long bytes)
        {
            // Example: 1,572,864 bytes is at least 1 << 20 (1,048,576) but below 1 << 30, so it
            // shows 1.5 in the MB format. 5,000 bytes gives 4.88 KB, which "N0" rounds to 5.
            NumberFormatInfo format = CultureManager.Culture.NumberFormat;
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

        private void btnUninstall_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the user answers Yes.
            if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCUNINSTALLCTRL_UninstallQuestion], Program.Title,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, this) != DialogResult.Yes)
            {
                return;
            }
            // All entries of the selected rows, including every host of a grouped row, are batched
            // per host.
            RunOnHosts(RequestAction.CCRunUninstallItem, GetSelectedEntries(), (host, items) => ccPlugin.UninstallItems(host, items));
        }

        /// <summary>
        /// Entries of Windows Installer programs can't be deleted; a selection holding one is
        /// refused as a whole.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<KeyValuePair<ICCHost, CCUninstallItem>> entries = GetSelectedEntries();
            // Null traits count as no traits, so such an entry is not treated as an installer
            // entry.
            if (entries.Any(entry => entry.Value.Traits != null && entry.Value.Traits.Contains(CCUninstallItemTrait.Msi)))
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCUNINSTALLCTRL_MsiDeleteNotSupported], Program.Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, this);
                return;
            }
            if (ControlsHelper.MessageBox(CultureManager.Strings[TRS.CCUNINSTALLCTRL_DeletePrompt], Program.Title,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, this) != DialogResult.Yes)
            {
                return;
            }
            RunOnHosts(RequestAction.CCDeleteUninstallItems, entries, (host, items) => ccPlugin.DeleteUninstallItems(host, items));
        }

        /// <summary>
        /// Renames every entry of the one selected row; the service takes one entry per request.
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e)
        {
            // Repeats the Rename button's own enabled rule.
            List<UninstallRow> selected = GetSelectedRows();
            if (selected.Count != 1)
            {
                return;
            }
            string newName;
            // The dialog is disposed when the block ends; the name is copied out first.
            using (RenameEntryForm form = new RenameEntryForm(selected[0].Program))
            {
                // Cancel or an empty name stops before any request.
                if (form.ShowDialog(this) != DialogResult.OK || form.EntryName.Length == 0)
                {
                    return;
                }
                newName = form.EntryName;
            }

            // Three parallel lists: index i of each belongs to the same request.
            List<ICCHost> requestHosts = new List<ICCHost>();
            List<RequestAction> actions = new List<RequestAction>();
            List<ACServiceTask.SimpleACRequestInvoker> invokers = new List<ACServiceTask.SimpleACRequestInvoker>();
            foreach (KeyValuePair<ICCHost, CCUninstallItem> entry in selected[0].Entries)
            {
                ICCHost host = entry.Key;
                CCUninstallItem item = entry.Value;
                requestHosts.Add(host);
                actions.Add(RequestAction.CCEditUninstallItem);
                // host, item and newName are locals declared in the loop, so each lambda keeps its
                // own entry.
                invokers.Add(() => ccPlugin.RenameUninstallItem(host, item, newName));
            }
            RunRequests(requestHosts, actions, invokers);
        }

        private List<KeyValuePair<ICCHost, CCUninstallItem>> GetSelectedEntries()
        {
            // Entries come in the order of the selected rows, each row's entries in its own order.
            return GetSelectedRows().SelectMany(row => row.Entries).ToList();
        }

        /// <summary>
        /// Sends one request per host with that host's entries.
        /// </summary>
        private void RunOnHosts(RequestAction action, List<KeyValuePair<ICCHost, CCUninstallItem>> entries,
                                Func<ICCHost, List<CCUninstallItem>, ErrorCode> request)
        {
            List<ICCHost> requestHosts = new List<ICCHost>();
            List<RequestAction> actions = new List<RequestAction>();
            List<ACServiceTask.SimpleACRequestInvoker> invokers = new List<ACServiceTask.SimpleACRequestInvoker>();
            // Example: entries (A,x), (B,y), (A,z) give two requests: A with [x, z] and B with
            // [y].
            foreach (IGrouping<ICCHost, CCUninstallItem> hostEntries in entries.GroupBy(entry => entry.Key, entry => entry.Value))
            {
                ICCHost host = hostEntries.Key;
                // Materialized now, so the lambda sends a fixed list when it runs later.
                List<CCUninstallItem> hostItems = hostEntries.ToList();
                requestHosts.Add(host);
                actions.Add(action);
                invokers.Add(() => request(host, hostItems));
            }
            RunRequests(requestHosts, actions, invokers);
        }

        /// <summary>
        /// Runs the requests behind a modal progress window, then shows the rows anew and the first
        /// error, if any.
        /// </summary>
        private void RunRequests(List<ICCHost> requestHosts, List<RequestAction> actions,
                                 List<ACServiceTask.SimpleACRequestInvoker> invokers)
        {
            // No selected entries means no progress window and no reload.
            if (requestHosts.Count == 0)
            {
                return;
            }
            ErrorCode error;
            using (ModalActionForm form = new ModalActionForm())
            {
                // The first host's service is passed together with all hosts, actions and
                // invokers, whose indexes line up.
                form.Initialize(requestHosts[0].AcService, requestHosts.ToArray(), actions.ToArray(), invokers.ToArray());
                form.ShowDialog(this);
                // Cleanup runs after the dialog closes and before its ErrorCode is read.
                form.Cleanup();
                error = form.ErrorCode;
            }
            // Rows are rebuilt from the hosts' current data whether or not a request failed;
            // ProcessFinalError is then handed the code.
            LoadRows();
            ACHelper.ProcessFinalError(error, null, this);
        }

        /// <summary>
        /// Writes the rows as the grid shows them, one per line with tab-separated columns.
        /// </summary>
        private void btnSaveToTextFile_Click(object sender, EventArgs e)
        {
            // The dialog is opened with a localized default file name.
            dlgSaveToFile.FileName = CultureManager.Strings[TRS.CCUNINSTALLCTRL_FileName];
            if (dlgSaveToFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                using (StreamWriter writer = new StreamWriter(dlgSaveToFile.FileName))
                {
                    // Only visible columns, in display order, so the Hosts column is written only
                    // in group mode.
                    List<GridColumn> columns = gvItems.VisibleColumns.OrderBy(c => c.VisibleIndex).ToList();
                    writer.WriteLine(string.Join("\t", columns.Select(c => c.Caption)));
                    // A line of 90 dashes separates the header from the rows.
                    writer.WriteLine(new string('-', 90));
                    // Rows follow the grid's current sort. GetRowCellDisplayText goes through
                    // CustomColumnDisplayText, so sizes come out formatted and unknown values
                    // blank.
                    for (int i = 0; i < gvItems.RowCount; i++)
                    {
                        int handle = gvItems.GetVisibleRowHandle(i);
                        writer.WriteLine(string.Join("\t", columns.Select(c => gvItems.GetRowCellDisplayText(handle, c))));
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // Only I/O and access errors are caught here; other exceptions propagate.
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.GENERAL_CannotSaveFile], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
