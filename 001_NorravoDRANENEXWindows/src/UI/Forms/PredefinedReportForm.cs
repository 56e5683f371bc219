using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.UI.Controls;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    /// <summary>
    /// Adds a predefined report to a service's reporting, or edits one: its name, description,
    /// group, measure, chart type, the grouper of each axis and its filters. OK saves through the
    /// reports plugin and closes with DialogResult.OK once the service has accepted the report.
    /// Use: Initialize, in Edit mode set PredefinedReport, ShowDialog, then Cleanup.
    /// </summary>
    public class PredefinedReportForm : XtraForm
    {
        public enum PredefinedReportFormMode
        {
            Add,
            Edit
        }

        /// <summary>
        /// A list entry: the value, the text shown for it and, for groupers and filters, the editor
        /// that edits it once it has been made.
        /// </summary>
        private class Entry
        {
            public object Value;
            public string Text;
            public Control Editor;

            public override string ToString()
            {
                return Text;
            }
        }

        private Reporting reporting;
        private PredefinedReportFormMode mode;
        private RPPredefinedReport predefinedReport;
        private IRPPlugin rpPlugin;
        // The report's groupers and filters that no editor here knows: they are saved unchanged.
        private ProtoRPGrouperType keptGrouperX;
        private ProtoRPGrouperType keptGrouperY;
        private List<ProtoRPFilterType> keptFilters = new List<ProtoRPFilterType>();

        private PFXtraTabControl tcReport;
        private PFTextBoxControl txtName;
        private TextBox txtDescription;
        private ComboBox cbGroup;
        private ComboBox cbMeasure;
        private ComboBox cbDefaultView;
        private ComboBox cbGrouperX;
        private Panel pnlGrouperX;
        private ComboBox cbGrouperY;
        private Panel pnlGrouperY;
        private CheckedListBox clbFilters;
        private Panel pnlFilter;
        private PFSimpleButton btnOk;
        private PFSimpleButton btnCancel;

        public PredefinedReportForm()
        {
            InitializeComponent();
            rpPlugin = PluginManager.Instance.GetPlugin<IRPPlugin>();
        }

        /// <summary>
        /// Fills the lists from the reporting: its report groups, measures, and the groupers and
        /// filters both the console and the service know. Measures and the supported groupers and
        /// filters not loaded yet are first asked of the service.
        /// </summary>
        public void Initialize(Reporting reporting, PredefinedReportFormMode mode)
        {
            this.reporting = reporting;
            this.mode = mode;
            LoadFromService();

            foreach (RPReportGroup group in reporting.ReportsTree.Groups)
            {
                AddGroupEntries(group, string.Empty);
            }
            // A report stays in its group: the service's edit request does not move it.
            cbGroup.Enabled = mode == PredefinedReportFormMode.Add;

            foreach (RPMeasure measure in reporting.Measures)
            {
                cbMeasure.Items.Add(new Entry() { Value = measure, Text = ChartHelper.GetMeasureName(measure) });
            }

            cbGrouperY.Items.Add(new Entry() { Text = CultureManager.Strings[TRS.RP_PREDREPFRM_ddGroupersNullText] });
            foreach (PossibleFilterAndGrouperItem item in ChartHelper.ListPossibleFiltersAndGroupers(reporting) ?? new List<PossibleFilterAndGrouperItem>())
            {
                if (item.GrouperType != null)
                {
                    string text = ChartHelper.GetGrouperName(((IChartGrouper)Activator.CreateInstance(item.GrouperType)).ProtoGrouper);
                    cbGrouperX.Items.Add(new Entry() { Value = item, Text = text });
                    cbGrouperY.Items.Add(new Entry() { Value = item, Text = text });
                }
                if (item.FilterType != null)
                {
                    string text = ChartHelper.GetFilterName(((IChartFilter)Activator.CreateInstance(item.FilterType)).ProtoFilter);
                    clbFilters.Items.Add(new Entry() { Value = item, Text = text });
                }
            }

            // A new report starts in the first group, with the first measure, as a bar chart over
            // the first grouper.
            if (cbGroup.Items.Count > 0)
                cbGroup.SelectedIndex = 0;
            if (cbMeasure.Items.Count > 0)
                cbMeasure.SelectedIndex = 0;
            if (cbGrouperX.Items.Count > 0)
                cbGrouperX.SelectedIndex = 0;
            cbGrouperY.SelectedIndex = 0;
            cbDefaultView.SelectedIndex = 0;
        }

        /// <summary>
        /// Setting shows the report; in Add mode it is the report the new one starts from. Once
        /// saved, it is the report the service holds: in Add mode the new report.
        /// </summary>
        public RPPredefinedReport PredefinedReport
        {
            get { return predefinedReport; }
            set
            {
                predefinedReport = value;
                if (value == null)
                    return;

                txtName.Text = value.Name ?? string.Empty;
                txtDescription.Text = value.Description ?? string.Empty;
                SelectEntry(cbGroup, value.Group);
                SelectEntry(cbMeasure, e => value.Measure != null && ((RPMeasure)e.Value).Id == value.Measure.Id);
                SelectEntry(cbDefaultView, value.DefaultView);
                keptGrouperX = ShowGrouper(cbGrouperX, pnlGrouperX, value.GrouperX);
                keptGrouperY = ShowGrouper(cbGrouperY, pnlGrouperY, value.GrouperY);
                ShowFilters(value.Filters);
            }
        }

        public void Cleanup()
        {
            Dispose();
        }

        /// <summary>
        /// Asks the service for the measures and the supported groupers and filters that the
        /// reporting does not hold yet, under a wait window.
        /// </summary>
        private void LoadFromService()
        {
            List<RequestAction> actions = new List<RequestAction>();
            List<ACRequestTask.SimpleACRequestInvoker> invokers = new List<ACRequestTask.SimpleACRequestInvoker>();
            if (!reporting.MeasuresInitialized)
            {
                actions.Add(RequestAction.RPGetMeasures);
                invokers.Add(() => rpPlugin.RefreshMeasures(reporting));
            }
            if (!reporting.GroupersAndFiltersInitialized)
            {
                actions.Add(RequestAction.RPGetFilterVersions);
                invokers.Add(() => rpPlugin.RefreshFilterAndGrouperVersions(reporting));
            }
            if (actions.Count > 0)
            {
                RunRequests(this, reporting, actions.ToArray(), invokers.ToArray());
            }
        }

        /// <summary>
        /// Runs the reporting's requests under a wait window and shows the error they end with;
        /// true when they all ended without one and the window was not closed early. Before the
        /// form is shown the windows have no owner.
        /// </summary>
        internal static bool RunRequests(Form owningForm, Reporting reporting, RequestAction[] actions, ACRequestTask.SimpleACRequestInvoker[] invokers)
        {
            IWin32Window owner = owningForm.Visible ? owningForm : null;
            ModalActionForm form = new ModalActionForm();
            form.Initialize(reporting.AcService, new IGeneralHost[0], actions, invokers);
            form.ShowDialog(owner);
            ErrorCode error = form.ErrorCode;
            bool cancelled = form.WasCancelled;
            form.Cleanup();
            ACHelper.ProcessFinalError(error, null, owner);
            return error == ErrorCode.NoError && !cancelled;
        }

        private void AddGroupEntries(RPReportGroup group, string indent)
        {
            cbGroup.Items.Add(new Entry() { Value = group, Text = indent + RPHelper.FindReportGroupName(group, string.Empty) });
            foreach (RPReportGroup child in group.Groups)
            {
                AddGroupEntries(child, indent + "    ");
            }
        }

        private static void SelectEntry(ComboBox comboBox, object value)
        {
            SelectEntry(comboBox, e => Equals(e.Value, value));
        }

        /// <summary>
        /// Selects the first entry that matches; none leaves the list without a selection.
        /// </summary>
        private static void SelectEntry(ComboBox comboBox, Func<Entry, bool> match)
        {
            comboBox.SelectedItem = comboBox.Items.Cast<Entry>().FirstOrDefault(e => e.Value != null && match(e));
        }

        /// <summary>
        /// Selects the grouper's entry with the grouper's editor, or none. A grouper no editor
        /// here knows is named in the panel in red and returned, to be saved unchanged.
        /// </summary>
        private ProtoRPGrouperType ShowGrouper(ComboBox comboBox, Panel panel, ProtoRPGrouperType protoGrouper)
        {
            IChartGrouperControl editor = ChartHelper.CreateChartGrouperControl(protoGrouper);
            Entry entry = editor == null ? null :
                comboBox.Items.Cast<Entry>().FirstOrDefault(e => e.Value != null && ((PossibleFilterAndGrouperItem)e.Value).GrouperControlType == editor.GetType());
            if (entry == null)
            {
                // No second grouper is the list's first entry.
                comboBox.SelectedIndex = protoGrouper == null && comboBox == cbGrouperY ? 0 : -1;
                ShowEditor(panel, protoGrouper != null ? ChartHelper.CreateGrouperNotSupportedInfoControl(protoGrouper.id) : null);
                return protoGrouper;
            }
            entry.Editor = (Control)editor;
            comboBox.SelectedItem = entry;
            // Shown here too: the entry may have been selected already, with a new grouper.
            ShowEditor(panel, entry.Editor);
            return null;
        }

        private void ShowFilters(List<ProtoRPFilterType> filters)
        {
            keptFilters.Clear();
            for (int i = 0; i < clbFilters.Items.Count; i++)
            {
                clbFilters.SetItemChecked(i, false);
            }
            foreach (ProtoRPFilterType protoFilter in filters ?? new List<ProtoRPFilterType>())
            {
                IChartFilterControl editor = ChartHelper.CreateChartFilterControl(protoFilter);
                int index = editor == null ? -1 :
                    clbFilters.Items.Cast<Entry>().ToList().FindIndex(e => ((PossibleFilterAndGrouperItem)e.Value).FilterControlType == editor.GetType());
                if (index < 0)
                {
                    keptFilters.Add(protoFilter);
                    continue;
                }
                ((Entry)clbFilters.Items[index]).Editor = (Control)editor;
                clbFilters.SetItemChecked(index, true);
            }
        }

        /// <summary>
        /// Shows the editor (or nothing) alone in the panel.
        /// </summary>
        private static void ShowEditor(Panel panel, Control editor)
        {
            panel.Controls.Clear();
            if (editor != null)
            {
                editor.Dock = DockStyle.Fill;
                panel.Controls.Add(editor);
            }
        }

        /// <summary>
        /// The entry's editor, made the first time: it then shows a new grouper or filter.
        /// </summary>
        private static Control EditorOf(Entry entry, bool grouper)
        {
            PossibleFilterAndGrouperItem item = entry.Value as PossibleFilterAndGrouperItem;
            if (entry.Editor == null && item != null)
            {
                entry.Editor = (Control)Activator.CreateInstance(grouper ? item.GrouperControlType : item.FilterControlType);
            }
            return entry.Editor;
        }

        /// <summary>
        /// A grouper chosen in the list shows its editor.
        /// </summary>
        private void cbGrouper_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            Panel panel = comboBox == cbGrouperX ? pnlGrouperX : pnlGrouperY;
            Entry entry = comboBox.SelectedItem as Entry;
            if (entry == null)
                return;
            // Choosing in the list replaces a grouper no editor knows.
            if (comboBox == cbGrouperX)
                keptGrouperX = null;
            else
                keptGrouperY = null;
            ShowEditor(panel, EditorOf(entry, true));
            UpdateOkButton();
        }

        /// <summary>
        /// The filter selected in the list shows its editor.
        /// </summary>
        private void clbFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            Entry entry = clbFilters.SelectedItem as Entry;
            if (entry != null)
                ShowEditor(pnlFilter, EditorOf(entry, false));
        }

        /// <summary>
        /// A report needs a measure and a grouper on its first axis, and a new one a group.
        /// </summary>
        private void UpdateOkButton()
        {
            btnOk.Enabled = cbMeasure.SelectedItem != null && (cbGrouperX.SelectedItem != null || keptGrouperX != null) &&
                            (mode == PredefinedReportFormMode.Edit || cbGroup.SelectedItem != null);
        }

        private ProtoRPGrouperType GetGrouper(ComboBox comboBox, ProtoRPGrouperType kept)
        {
            Entry entry = comboBox.SelectedItem as Entry;
            if (entry == null || entry.Editor == null)
                return kept;
            return ((IChartGrouperControl)entry.Editor).Grouper.ProtoGrouper;
        }

        /// <summary>
        /// The checked filters with those no editor here knows; null when there are none.
        /// </summary>
        private List<ProtoRPFilterType> GetFilters()
        {
            List<ProtoRPFilterType> filters = new List<ProtoRPFilterType>(keptFilters);
            foreach (int index in clbFilters.CheckedIndices)
            {
                // A filter checked but never selected is the new filter its editor shows.
                IChartFilterControl editor = (IChartFilterControl)EditorOf((Entry)clbFilters.Items[index], false);
                filters.Add(editor.Filter.ProtoFilter);
            }
            return filters.Count > 0 ? filters : null;
        }

        /// <summary>
        /// Refuses a report without a name; otherwise sends it to the service and closes once the
        /// service has taken it. An edit saves a copy, which the service's answer copies into the
        /// report in the tree, and drops the report's current results.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.CONNECTIONPROPERTIESFRM_NameCannotBeEmptyOrOnlyWhiteSpace], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
                tcReport.SelectedTabPage = (PFXtraTabPage)txtName.Parent;
                txtName.Focus();
                return;
            }

            RPPredefinedReport report = mode == PredefinedReportFormMode.Edit ? predefinedReport.DeepClone() : new RPPredefinedReport();
            report.Name = name;
            report.Description = txtDescription.Text.Trim();
            report.Measure = (RPMeasure)((Entry)cbMeasure.SelectedItem).Value;
            report.DefaultView = (RPReportChartView)((Entry)cbDefaultView.SelectedItem).Value;
            report.GrouperX = GetGrouper(cbGrouperX, keptGrouperX);
            report.GrouperY = GetGrouper(cbGrouperY, keptGrouperY);
            report.Filters = GetFilters();

            RequestAction action;
            ACRequestTask.SimpleACRequestInvoker invoker;
            if (mode == PredefinedReportFormMode.Edit)
            {
                action = RequestAction.RPEditPredefinedReport;
                invoker = () => rpPlugin.EditPredefinedReport(report, true);
            }
            else
            {
                RPReportGroup group = (RPReportGroup)((Entry)cbGroup.SelectedItem).Value;
                action = RequestAction.RPAddPredefinedReport;
                invoker = () => rpPlugin.AddPredefinedReport(group, report);
            }

            if (RunRequests(this, reporting, new[] { action }, new[] { invoker }))
            {
                if (mode == PredefinedReportFormMode.Add)
                    predefinedReport = report;
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            tcReport = new PFXtraTabControl();
            PFXtraTabPage tpGeneral = new PFXtraTabPage();
            PFXtraTabPage tpGroup = new PFXtraTabPage();
            PFXtraTabPage tpFilters = new PFXtraTabPage();
            txtName = new PFTextBoxControl();
            txtDescription = new TextBox();
            cbGroup = new ComboBox();
            cbMeasure = new ComboBox();
            cbDefaultView = new ComboBox();
            cbGrouperX = new ComboBox();
            pnlGrouperX = new Panel();
            cbGrouperY = new ComboBox();
            pnlGrouperY = new Panel();
            clbFilters = new CheckedListBox();
            pnlFilter = new Panel();
            btnOk = new PFSimpleButton();
            btnCancel = new PFSimpleButton();
            SuspendLayout();

            tcReport.Location = new Point(12, 12);
            tcReport.Size = new Size(656, 400);
            tcReport.TabPages.AddRange(new PFXtraTabPage[] { tpGeneral, tpGroup, tpFilters });

            // General: name, description, group, measure and chart type, a label above each.
            tpGeneral.Text = CultureManager.Strings[TRS.RP_PREDREPFRM_Tab_General];
            AddLabeled(tpGeneral, TRS.RP_PREDREPFRM_Name, txtName, 10, 20);
            AddLabeled(tpGeneral, TRS.RP_REPORTSCTRL_General_Description, txtDescription, 55, 80);
            txtDescription.Multiline = true;
            txtDescription.ScrollBars = ScrollBars.Vertical;
            AddLabeled(tpGeneral, TRS.RP_REPORTSCTRL_Column_Group, cbGroup, 160, 21);
            AddLabeled(tpGeneral, TRS.RP_PREDREPFRM_Measurement, cbMeasure, 205, 21);
            AddLabeled(tpGeneral, TRS.RP_PREDREPFRM_DefaultView, cbDefaultView, 250, 21);
            cbMeasure.SelectedIndexChanged += (sender, e) => UpdateOkButton();
            cbGroup.SelectedIndexChanged += (sender, e) => UpdateOkButton();
            cbDefaultView.Items.AddRange(new object[] {
                new Entry() { Value = RPReportChartView.BarChart, Text = CultureManager.Strings[TRS.RP_CHARTTYPE_Bar] },
                new Entry() { Value = RPReportChartView.Table, Text = CultureManager.Strings[TRS.RP_CHARTTYPE_Table] },
                new Entry() { Value = RPReportChartView.CrossTable, Text = CultureManager.Strings[TRS.RP_CHARTTYPE_CrossTable] },
                new Entry() { Value = RPReportChartView.PieChart, Text = CultureManager.Strings[TRS.RP_CHARTTYPE_Pie] } });

            // Group: the grouper of each axis, its editor below it.
            tpGroup.Text = CultureManager.Strings[TRS.RP_PREDREPFRM_Tab_Group];
            AddLabeled(tpGroup, TRS.RP_PREDREPFRM_GroupBy, cbGrouperX, 10, 21);
            pnlGrouperX.SetBounds(10, 55, 626, 130);
            AddLabeled(tpGroup, TRS.RP_PREDREPFRM_ThenGroupBy, cbGrouperY, 190, 21);
            pnlGrouperY.SetBounds(10, 235, 626, 130);
            tpGroup.Controls.Add(pnlGrouperX);
            tpGroup.Controls.Add(pnlGrouperY);
            cbGrouperX.SelectedIndexChanged += new EventHandler(cbGrouper_SelectedIndexChanged);
            cbGrouperY.SelectedIndexChanged += new EventHandler(cbGrouper_SelectedIndexChanged);

            // Filters: the filters to check on the left, the editor of the selected one beside.
            tpFilters.Text = CultureManager.Strings[TRS.RP_PREDREPFRM_Tab_Filters];
            AddLabeled(tpFilters, TRS.RP_PREDREPFRM_Column_Filter, clbFilters, 10, 330);
            clbFilters.Width = 150;
            clbFilters.CheckOnClick = true;
            clbFilters.SelectedIndexChanged += new EventHandler(clbFilters_SelectedIndexChanged);
            pnlFilter.SetBounds(170, 30, 466, 330);
            tpFilters.Controls.Add(pnlFilter);

            btnOk.Location = new Point(512, 420);
            btnOk.Size = new Size(75, 23);
            btnOk.Text = CultureManager.Strings[TRS.BTN_OK];
            btnOk.Enabled = false;
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(593, 420);
            btnCancel.Size = new Size(75, 23);
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(680, 455);
            Controls.Add(tcReport);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = CultureManager.Strings[TRS.RP_PREDREPFRM_FormTitle];
            ResumeLayout(false);
        }

        /// <summary>
        /// Puts the control at top on the page, full width, with the key's text above it; lists
        /// become drop-down lists.
        /// </summary>
        internal static void AddLabeled(Control page, TRS key, Control control, int top, int height)
        {
            Label label = new Label() { AutoSize = true, Location = new Point(10, top), Text = CultureManager.Strings[key] };
            control.SetBounds(10, top + 16, 626, height);
            ComboBox comboBox = control as ComboBox;
            if (comboBox != null)
                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            page.Controls.Add(label);
            page.Controls.Add(control);
        }
    }
}
