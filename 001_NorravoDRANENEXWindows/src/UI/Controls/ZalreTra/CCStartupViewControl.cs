/*
 * Shows the startup items found in the loaded hosts' cleaner settings as rows of a grid, and lets
 * the user enable, disable or delete the selected ones or save the rows to a text file. LoadRows
 * rebuilds the shared rows list from the hosts in full. It runs on each host data change, on each
 * culture change, and after each action. The list instance serves as the grid's data source. Grid
 * selection and the plugin fetched by InitializeForGroup decide which buttons are enabled. Each
 * action collects the selected rows' items per host and sends them through a modal progress
 * window, one request per host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.ZalreTra;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.UI.Forms;

namespace Norravo.DRANENEX.Windows.UI.Controls.ZalreTra
{
    /// <summary>
    /// The Tools tab's startup items: the programs the hosts start with Windows, as each host's
    /// cleaner settings hold them. In group mode (InitializeForGroup) the same program under the
    /// same key and user on several hosts is one row, with the number of hosts that have it.
    /// Enable, Disable and Delete send the change for the selected rows to each host concerned;
    /// the rows follow the hosts' cleaner data. Use: InitializeForGroup, LoadHosts, Cleanup.
    /// </summary>
    public class CCStartupViewControl : PFXtraUserControl
    {
        /// <summary>
        /// One grid row: the items it stands for, one per host at most in group mode.
        /// </summary>
        private class StartupRow
        {
            /// <summary>
            /// Every host and item this row merges, kept so that an action can send each item to
            /// the host it came from; Count is the length of this list.
            /// </summary>
            public readonly List<KeyValuePair<ICCHost, CCStartupItem>> Entries = new List<KeyValuePair<ICCHost, CCStartupItem>>();

            /// <summary>
            /// Display text built in LoadRows: a Yes, No or partial-count string, not a boolean.
            /// </summary>
            public string Enabled { get; set; }
            /// <summary>
            /// These property names are the grid columns' field names, so renaming one breaks its
            /// column's binding.
            /// </summary>
            public string Program { get; set; }
            public string File { get; set; }
            public string Key { get; set; }
            public string User { get; set; }
            /// <summary>
            /// Bound by the Hosts column; derived, so LoadRows never sets it.
            /// </summary>
            public int Count { get { return Entries.Count; } }
        }

        private GridControl gcItems;
        private GridView gvItems;
        private GridColumn colEnabled;
        private GridColumn colProgram;
        private GridColumn colFile;
        private GridColumn colKey;
        private GridColumn colUser;
        private GridColumn colCount;
        private PanelControl pnlButtons;
        private PFSimpleButton btnEnable;
        private PFSimpleButton btnDisable;
        private PFSimpleButton btnDelete;
        private PFSimpleButton btnSaveToTextFile;
        private SaveFileDialog dlgSaveToFile;

        /// <summary>
        /// Stays null until InitializeForGroup; SetButtonsMode keeps Enable, Disable and Delete off
        /// while it is null, so the click handlers only run once it is set.
        /// </summary>
        private ICCPlugin ccPlugin;
        /// <summary>
        /// Chooses the merge key in LoadRows: program, key and user when true, host and item
        /// identity when false.
        /// </summary>
        private bool groupMode;
        /// <summary>
        /// The control's own copy; LoadHosts unsubscribes from these hosts before replacing it.
        /// </summary>
        private List<ICCHost> hosts = new List<ICCHost>();
        /// <summary>
        /// The same instance stays the grid's data source and is refilled in place, which is why
        /// LoadRows clears the data source before setting it again.
        /// </summary>
        private readonly List<StartupRow> rows = new List<StartupRow>();

        public CCStartupViewControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the view up for a group's hosts.
        /// </summary>
        public void InitializeForGroup()
        {
            groupMode = true;
            // The Hosts column is set up hidden and shown only in group mode.
            colCount.Visible = true;
            ccPlugin = PluginManager.Instance.GetPlugin<ICCPlugin>();
            CultureManager.CultureChanged += CultureManager_CultureChanged;
            // Replaces the English captions set in InitializeComponent with the current culture's
            // texts.
            SetStrings();
        }

        /// <summary>
        /// Undoes InitializeForGroup and lets go of the hosts.
        /// </summary>
        public void Cleanup()
        {
            CultureManager.CultureChanged -= CultureManager_CultureChanged;
            // An empty list unsubscribes from every current host and leaves the grid with no rows.
            LoadHosts(new List<ICCHost>());
        }

        /// <summary>
        /// Shows the startup items of these hosts and follows their cleaner data from now on; the
        /// hosts loaded before are let go. The list is copied.
        /// </summary>
        public void LoadHosts(List<ICCHost> hostsToLoad)
        {
            // Without unsubscribing, a host that is no longer shown would still trigger row
            // rebuilds.
            foreach (ICCHost host in hosts)
            {
                host.CCDataChanged -= host_CCDataChanged;
            }
            hosts = hostsToLoad != null ? new List<ICCHost>(hostsToLoad) : new List<ICCHost>();
            foreach (ICCHost host in hosts)
            {
                host.CCDataChanged += host_CCDataChanged;
            }
            // Always rebuilds, so rows from the previous hosts disappear immediately.
            LoadRows();
        }

        #region Private

        /// <summary>
        /// Ends with SetButtonsMode so that every button starts disabled, since there are no rows
        /// and no plugin yet.
        /// </summary>
        private void InitializeComponent()
        {
            gcItems = new GridControl();
            gvItems = new GridView();
            colEnabled = new GridColumn();
            colProgram = new GridColumn();
            colFile = new GridColumn();
            colKey = new GridColumn();
            colUser = new GridColumn();
            colCount = new GridColumn();
            pnlButtons = new PanelControl();
            btnEnable = new PFSimpleButton();
            btnDisable = new PFSimpleButton();
            btnDelete = new PFSimpleButton();
            btnSaveToTextFile = new PFSimpleButton();
            dlgSaveToFile = new SaveFileDialog();

            ((System.ComponentModel.ISupportInitialize)gcItems).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvItems).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnlButtons).BeginInit();
            pnlButtons.SuspendLayout();
            SuspendLayout();

            SetColumn(colEnabled, "Enabled", "Enabled", 0, 70);
            SetColumn(colProgram, "Program", "Program", 1, 150);
            SetColumn(colFile, "File", "File", 2, 250);
            SetColumn(colKey, "Key", "Key", 3, 100);
            SetColumn(colUser, "User", "User", 4, 100);
            SetColumn(colCount, "Hosts", "Count", 5, 50);
            colCount.AppearanceCell.Options.UseTextOptions = true;
            colCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colCount.Visible = false;

            gvItems.Columns.AddRange(new GridColumn[] { colEnabled, colProgram, colFile, colKey, colUser, colCount });
            gvItems.GridControl = gcItems;
            gvItems.Name = "gvItems";
            gvItems.OptionsBehavior.Editable = false;
            gvItems.OptionsCustomization.AllowFilter = false;
            gvItems.OptionsCustomization.AllowGroup = false;
            gvItems.OptionsSelection.MultiSelect = true;
            gvItems.OptionsView.ShowGroupPanel = false;
            gvItems.OptionsView.ShowIndicator = false;
            gvItems.OptionsView.ColumnAutoWidth = false;
            gvItems.SelectionChanged += gvItems_SelectionChanged;

            gcItems.Dock = DockStyle.Fill;
            gcItems.MainView = gvItems;
            gcItems.Name = "gcItems";

            SetButton(btnEnable, "btnEnable", "Enable", 0, btnEnable_Click);
            SetButton(btnDisable, "btnDisable", "Disable", 1, btnDisable_Click);
            SetButton(btnDelete, "btnDelete", "Delete", 2, btnDelete_Click);
            SetButton(btnSaveToTextFile, "btnSaveToTextFile", "Save to text file...", 3, btnSaveToTextFile_Click);
            btnSaveToTextFile.Width = 130;

            pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlButtons.Controls.AddRange(new Control[] { btnEnable, btnDisable, btnDelete, btnSaveToTextFile });
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Height = 36;

            dlgSaveToFile.Filter = "Text Files (*.txt)|*.txt";

            Controls.Add(gcItems);
            Controls.Add(pnlButtons);
            Name = "CCStartupViewControl";
            Size = new System.Drawing.Size(568, 332);

            ((System.ComponentModel.ISupportInitialize)gvItems).EndInit();
            ((System.ComponentModel.ISupportInitialize)gcItems).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnlButtons).EndInit();
            pnlButtons.ResumeLayout(false);
            ResumeLayout(false);

            SetButtonsMode();
        }

        private static void SetColumn(GridColumn column, string caption, string fieldName, int index, int width)
        {
            column.Caption = caption;
            column.FieldName = fieldName;
            // For example, the field name "Count" gives the name "colCount".
            column.Name = "col" + fieldName;
            column.Visible = true;
            column.VisibleIndex = index;
            column.Width = width;
        }

        private static void SetButton(PFSimpleButton button, string name, string text, int index, EventHandler click)
        {
            button.Name = name;
            button.Text = text;
            // Buttons sit left to right, 110 pixels apart: index 3 starts at x = 330.
            button.Location = new System.Drawing.Point(index * 110, 6);
            button.Size = new System.Drawing.Size(100, 25);
            button.TabIndex = index;
            button.Click += click;
        }

        private void SetStrings()
        {
            colEnabled.Caption = CultureManager.Strings[TRS.CCSTARTUPCTRL_GridCol_Enabled];
            colProgram.Caption = CultureManager.Strings[TRS.CCSTARTUPCTRL_GridCol_Program];
            colFile.Caption = CultureManager.Strings[TRS.CCSTARTUPCTRL_GridCol_File];
            colKey.Caption = CultureManager.Strings[TRS.CCSTARTUPCTRL_GridCol_Key];
            colUser.Caption = CultureManager.Strings[TRS.CCSTARTUPCTRL_GridCol_User];
            colCount.Caption = CultureManager.Strings[TRS.CCSTARTUPCTRL_GridCol_Count];
            btnEnable.Text = CultureManager.Strings[TRS.CCSTARTUPCTRL_BTN_Enable];
            btnDisable.Text = CultureManager.Strings[TRS.CCSTARTUPCTRL_BTN_Disable];
            btnDelete.Text = CultureManager.Strings[TRS.CCSTARTUPCTRL_BTN_Delete];
            btnSaveToTextFile.Text = CultureManager.Strings[TRS.CCSTARTUPCTRL_BTN_SaveToTextFile];
        }

        private void CultureManager_CultureChanged(object sender, EventArgs e)
        {
            SetStrings();
            // Rows are rebuilt too, because their Yes/No and various-paths texts come from the
            // culture's strings.
            LoadRows();
        }

        /// <summary>
        /// Host events come from worker threads; the rows are rebuilt on the UI thread.
        /// </summary>
        private void host_CCDataChanged(object sender, EventArgs e)
        {
            ControlsHelper.InvokeIfRequired(this, LoadRows);
        }

        /// <summary>
        /// Builds the rows from the hosts' items. In group mode items are merged by program, key
        /// and user (ignoring case); a row whose items have different files shows "various paths",
        /// and one enabled on some of its hosts only shows how many.
        /// </summary>
        private void LoadRows()
        {
            rows.Clear();
            // Case is ignored, so "App" and "app" with the same key and user merge into one row.
            Dictionary<string, StartupRow> rowsByKey = new Dictionary<string, StartupRow>(StringComparer.OrdinalIgnoreCase);
            foreach (ICCHost host in hosts)
            {
                if (host.CCSettings == null || host.CCSettings.StartupItems == null)
                {
                    continue;
                }
                foreach (CCStartupItem item in host.CCSettings.StartupItems)
                {
                    // The newline separator keeps the parts apart, so "ab" + "c" and "a" + "bc"
                    // give different keys. Outside group mode, host guid plus item guid gives each
                    // host's item its own row.
                    string key = groupMode
                        ? string.Join("\n", item.Program, item.Key, item.User)
                        : string.Join("\n", host.Settings.Guid, item.Guid);
                    StartupRow row;
                    if (!rowsByKey.TryGetValue(key, out row))
                    {
                        // The first item's file is shown; once a later item's file differs,
                        // ignoring case, the row shows the various-paths text instead.
                        row = new StartupRow { Program = item.Program, File = item.File, Key = item.Key, User = item.User };
                        rowsByKey[key] = row;
                        rows.Add(row);
                    }
                    else if (!string.Equals(row.File, item.File, StringComparison.OrdinalIgnoreCase))
                    {
                        row.File = CultureManager.Strings[TRS.CCSTARTUPCTRL_VariousPaths];
                    }
                    // Added whether the row is new or merged, so Count includes the first item
                    // too.
                    row.Entries.Add(new KeyValuePair<ICCHost, CCStartupItem>(host, item));
                }
            }

            foreach (StartupRow row in rows)
            {
                // Example: 3 entries, 2 enabled, gives the partial text formatted with 2 and 3; 0
                // gives No and 3 gives Yes.
                int enabled = row.Entries.Count(e => e.Value.Enabled);
                if (enabled == 0)
                {
                    row.Enabled = CultureManager.Strings[TRS.CCSTARTUPCTRL_No];
                }
                else if (enabled == row.Count)
                {
                    row.Enabled = CultureManager.Strings[TRS.CCSTARTUPCTRL_Yes];
                }
                else
                {
                    row.Enabled = string.Format(CultureManager.Strings[TRS.CCSTARTUPCTRL_YesCount], enabled, row.Count);
                }
            }

            // The list instance is the same one as before, so the source is cleared first to make
            // the grid bind to it again.
            gcItems.DataSource = null;
            gcItems.DataSource = rows;
            // Refreshes the save button, which depends on the row count.
            SetButtonsMode();
        }

        private List<StartupRow> GetSelectedRows()
        {
            List<StartupRow> selected = new List<StartupRow>();
            foreach (int handle in gvItems.GetSelectedRows())
            {
                // Handles that do not map to a StartupRow are skipped.
                StartupRow row = gvItems.GetRow(handle) as StartupRow;
                if (row != null)
                {
                    selected.Add(row);
                }
            }
            return selected;
        }

        private void SetButtonsMode()
        {
            // The change buttons need both the plugin and at least one selected row.
            bool any = ccPlugin != null && GetSelectedRows().Count > 0;
            btnEnable.Enabled = any;
            btnDisable.Enabled = any;
            btnDelete.Enabled = any;
            btnSaveToTextFile.Enabled = rows.Count > 0;
        }

        private void gvItems_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            SetButtonsMode();
        }

        private void btnEnable_Click(object sender, EventArgs e)
        {
            // Enable and Disable share a prompt and a request action and differ only in the flag
            // passed to EditStartupItems.
            RunOnHosts(CultureManager.Strings[TRS.CCSTARTUPCTRL_ChangingItemsText], RequestAction.CCEditHostStartupItems,
                       (host, items) => ccPlugin.EditStartupItems(host, items, true));
        }

        private void btnDisable_Click(object sender, EventArgs e)
        {
            RunOnHosts(CultureManager.Strings[TRS.CCSTARTUPCTRL_ChangingItemsText], RequestAction.CCEditHostStartupItems,
                       (host, items) => ccPlugin.EditStartupItems(host, items, false));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            RunOnHosts(CultureManager.Strings[TRS.CCSTARTUPCTRL_DeletingItemsText], RequestAction.CCDeleteHostStartupItems,
                       (host, items) => ccPlugin.DeleteStartupItems(host, items));
        }

        /// <summary>
        /// Sends one request per host for the selected rows' items of that host, behind a modal
        /// progress window; then shows the rows anew and the first error, if any.
        /// </summary>
        private void RunOnHosts(string prompt, RequestAction action, Func<ICCHost, List<CCStartupItem>, ErrorCode> request)
        {
            // Grouping by host means several selected rows on one host still give that host a
            // single request with all its items.
            Dictionary<ICCHost, List<CCStartupItem>> itemsByHost = new Dictionary<ICCHost, List<CCStartupItem>>();
            foreach (StartupRow row in GetSelectedRows())
            {
                foreach (KeyValuePair<ICCHost, CCStartupItem> entry in row.Entries)
                {
                    List<CCStartupItem> hostItems;
                    if (!itemsByHost.TryGetValue(entry.Key, out hostItems))
                    {
                        hostItems = new List<CCStartupItem>();
                        itemsByHost[entry.Key] = hostItems;
                    }
                    hostItems.Add(entry.Value);
                }
            }
            // No dialog opens when the selected rows hold no items.
            if (itemsByHost.Count == 0)
            {
                return;
            }

            List<ICCHost> requestHosts = new List<ICCHost>();
            List<RequestAction> actions = new List<RequestAction>();
            List<ACServiceTask.SimpleACRequestInvoker> invokers = new List<ACServiceTask.SimpleACRequestInvoker>();
            foreach (KeyValuePair<ICCHost, List<CCStartupItem>> pair in itemsByHost)
            {
                ICCHost host = pair.Key;
                List<CCStartupItem> hostItems = pair.Value;
                requestHosts.Add(host);
                actions.Add(action);
                // host and hostItems are declared inside the loop, so each delegate captures its
                // own host and item list.
                invokers.Add(() => request(host, hostItems));
            }

            ErrorCode error;
            using (ModalActionForm form = new ModalActionForm())
            {
                form.Prompt = prompt;
                // The three arrays are parallel, one index per host; the service connection is
                // taken from the first host.
                form.Initialize(requestHosts[0].AcService, requestHosts.ToArray(), actions.ToArray(), invokers.ToArray());
                form.ShowDialog(this);
                form.Cleanup();
                // Read after Cleanup, before the form is disposed.
                error = form.ErrorCode;
            }
            // Rows are rebuilt before the error is shown, so the grid reflects whatever the hosts
            // applied.
            LoadRows();
            ACHelper.ProcessFinalError(error, null, this);
        }

        /// <summary>
        /// Writes the rows as the grid shows them, one per line with tab-separated columns.
        /// </summary>
        private void btnSaveToTextFile_Click(object sender, EventArgs e)
        {
            dlgSaveToFile.FileName = CultureManager.Strings[TRS.CCSTARTUPCTRL_FileName];
            if (dlgSaveToFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                using (StreamWriter writer = new StreamWriter(dlgSaveToFile.FileName))
                {
                    // VisibleColumns leaves out hidden columns, so the Hosts column is written
                    // only in group mode.
                    List<GridColumn> columns = gvItems.VisibleColumns.OrderBy(c => c.VisibleIndex).ToList();
                    writer.WriteLine(string.Join("\t", columns.Select(c => c.Caption)));
                    writer.WriteLine(new string('-', 90));
                    // Visible row handles follow the grid's current sort order, so the file
                    // matches what is on screen.
                    for (int i = 0; i < gvItems.RowCount; i++)
                    {
                        int handle = gvItems.GetVisibleRowHandle(i);
                        // Display text is used, so cells read as shown, for example the partial
                        // enabled count.
                        writer.WriteLine(string.Join("\t", columns.Select(c => gvItems.GetRowCellDisplayText(handle, c))));
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // Only I/O and access errors are reported here; any other exception propagates.
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.GENERAL_CannotSaveFile], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
