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
    /// Creates an active measure of a service's reporting, or edits one: its name, measure, start
    /// date, end date when it expires, sampling interval, whether it is active, and the devices it
    /// measures out of the service's device tree. OK saves through the reports plugin and closes
    /// with DialogResult.OK once the service has accepted the measure. Use: Initialize, in Edit mode
    /// set ActiveMeasure, ShowDialog, then Cleanup.
    /// </summary>
    public class ActiveMeasureForm : XtraForm
    {
        public enum ActiveMeasureFormMode
        {
            Add,
            Edit
        }

        /// <summary>
        /// A measure of the list with the text shown for it; the first entry has none.
        /// </summary>
        private class Entry
        {
            public RPMeasure Measure;
            public string Text;

            public override string ToString()
            {
                return Text;
            }
        }

        private Reporting reporting;
        private ActiveMeasureFormMode mode;
        private RPActiveMeasure activeMeasure;
        private IRPPlugin rpPlugin;

        private PFXtraTabControl tcMeasure;
        private PFTextBoxControl txtName;
        private ComboBox cbMeasure;
        private DateTimePicker dtStartDate;
        private CheckBox chkExpires;
        private DateTimePicker dtEndDate;
        private NumericUpDown numSampling;
        private CheckBox chkIsActive;
        private TreeView tvDevices;
        private PFSimpleButton btnOk;
        private PFSimpleButton btnCancel;

        public ActiveMeasureForm()
        {
            InitializeComponent();
            rpPlugin = PluginManager.Instance.GetPlugin<IRPPlugin>();
        }

        /// <summary>
        /// Fills the measures from the reporting, first asking the service for them when it has not
        /// sent them yet. A new measure starts now, active, without an end date.
        /// </summary>
        public void Initialize(Reporting reporting, ActiveMeasureFormMode mode)
        {
            this.reporting = reporting;
            this.mode = mode;
            if (!reporting.MeasuresInitialized)
            {
                RunRequest(RequestAction.RPGetMeasures, () => rpPlugin.RefreshMeasures(reporting));
            }

            cbMeasure.Items.Add(new Entry() { Text = CultureManager.Strings[TRS.RP_ACTMEASFRM_ddMeasurementNullText] });
            foreach (RPMeasure measure in reporting.Measures)
            {
                cbMeasure.Items.Add(new Entry() { Measure = measure, Text = ChartHelper.GetMeasureName(measure) });
            }
            cbMeasure.SelectedIndex = 0;
            dtStartDate.Value = DateTime.Now;
            dtEndDate.Value = DateTime.Now;
            chkIsActive.Checked = true;
        }

        /// <summary>
        /// Setting shows the measure with its devices, which are first asked of the service when it
        /// has not sent them yet. Once saved, it is the measure the service holds: in Add mode the
        /// new one; an edit changes the measure itself.
        /// </summary>
        public RPActiveMeasure ActiveMeasure
        {
            get { return activeMeasure; }
            set
            {
                activeMeasure = value;
                if (value == null)
                    return;

                if (!value.DevicesSet)
                {
                    RunRequest(RequestAction.RPGetActiveMeasureEntities, () => rpPlugin.RefreshActiveMeasureEntities(reporting, value));
                }
                txtName.Text = value.Name ?? string.Empty;
                // Selecting the measure shows its devices.
                cbMeasure.SelectedItem = cbMeasure.Items.Cast<Entry>().FirstOrDefault(e => e.Measure != null && value.Measure != null && e.Measure.Id == value.Measure.Id);
                dtStartDate.Value = value.StartDate;
                chkExpires.Checked = value.EndDate.HasValue;
                if (value.EndDate.HasValue)
                    dtEndDate.Value = value.EndDate.Value;
                numSampling.Value = Math.Max(numSampling.Minimum, value.Interval);
                chkIsActive.Checked = value.IsActive;
            }
        }

        public void Cleanup()
        {
            Dispose();
        }

        /// <summary>
        /// Runs the request under a wait window, as the report form runs its own.
        /// </summary>
        private bool RunRequest(RequestAction action, ACRequestTask.SimpleACRequestInvoker invoker)
        {
            return PredefinedReportForm.RunRequests(this, reporting, new[] { action }, new[] { invoker });
        }

        private RPMeasure SelectedMeasure
        {
            get
            {
                Entry entry = cbMeasure.SelectedItem as Entry;
                return entry != null ? entry.Measure : null;
            }
        }

        /// <summary>
        /// The devices of a measure are the entities its values belong to: a host's value belongs
        /// to the host, a drive's to the drive.
        /// </summary>
        private static RPEntityType DeviceType(RPMeasure measure)
        {
            return measure.EntityType.Parent ?? measure.EntityType;
        }

        /// <summary>
        /// Shows the service's device tree, from the network down to the devices of the selected
        /// measure, asking the service for it the first time; the measure's devices are checked.
        /// </summary>
        private void ShowDevices()
        {
            tvDevices.Nodes.Clear();
            RPMeasure measure = SelectedMeasure;
            if (measure == null)
                return;

            RPEntityType deviceType = DeviceType(measure);
            int rootId = reporting.RootEntityType.Id;
            if (reporting.GetDeviceTree(rootId, deviceType.Id) == null)
            {
                RunRequest(RequestAction.RPGetEntitiesTopology, () => rpPlugin.GetDeviceTree(reporting, reporting.RootEntityType, deviceType));
            }

            HashSet<long> devices = new HashSet<long>(activeMeasure != null && activeMeasure.DevicesSet ? activeMeasure.Devices : new List<long>());
            foreach (RPEntity entity in reporting.GetDeviceTree(rootId, deviceType.Id) ?? new List<RPEntity>())
            {
                tvDevices.Nodes.Add(CreateDeviceNode(entity, deviceType.Id, devices));
            }
            tvDevices.ExpandAll();
        }

        /// <summary>
        /// A node of the entity and its children; a device's node holds the entity.
        /// </summary>
        private static TreeNode CreateDeviceNode(RPEntity entity, int deviceTypeId, HashSet<long> devices)
        {
            TreeNode node = new TreeNode(Convert.ToString(entity.Value, CultureManager.Culture));
            if (entity.EntityType != null && entity.EntityType.Id == deviceTypeId)
            {
                node.Tag = entity;
                node.Checked = devices.Contains(entity.Id);
            }
            foreach (RPEntity child in entity.Entities)
            {
                node.Nodes.Add(CreateDeviceNode(child, deviceTypeId, devices));
            }
            return node;
        }

        private static void CollectCheckedDevices(TreeNodeCollection nodes, List<long> devices)
        {
            foreach (TreeNode node in nodes)
            {
                RPEntity entity = node.Tag as RPEntity;
                if (entity != null && node.Checked)
                    devices.Add(entity.Id);
                CollectCheckedDevices(node.Nodes, devices);
            }
        }

        /// <summary>
        /// A node checked or unchecked by the user takes the nodes below it along.
        /// </summary>
        private void tvDevices_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
                CheckChildren(e.Node);
        }

        private static void CheckChildren(TreeNode node)
        {
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = node.Checked;
                CheckChildren(child);
            }
        }

        /// <summary>
        /// A measure chosen shows its devices; a new active measure takes its default interval.
        /// </summary>
        private void cbMeasure_SelectedIndexChanged(object sender, EventArgs e)
        {
            RPMeasure measure = SelectedMeasure;
            btnOk.Enabled = measure != null;
            if (measure != null && mode == ActiveMeasureFormMode.Add)
                numSampling.Value = Math.Max(numSampling.Minimum, measure.DefaultInterval);
            ShowDevices();
        }

        /// <summary>
        /// Refuses a measure without a name; otherwise sends it with its devices to the service and
        /// closes once the service has taken it.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.CONNECTIONPROPERTIESFRM_NameCannotBeEmptyOrOnlyWhiteSpace], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
                tcMeasure.SelectedTabPage = (PFXtraTabPage)txtName.Parent;
                txtName.Focus();
                return;
            }

            RPActiveMeasure measure = mode == ActiveMeasureFormMode.Edit ? activeMeasure : new RPActiveMeasure();
            measure.Name = name;
            measure.Measure = SelectedMeasure;
            measure.StartDate = dtStartDate.Value;
            measure.EndDate = chkExpires.Checked ? dtEndDate.Value : (DateTime?)null;
            measure.Interval = (int)numSampling.Value;
            measure.IsActive = chkIsActive.Checked;
            List<long> devices = new List<long>();
            CollectCheckedDevices(tvDevices.Nodes, devices);
            measure.Devices = devices;

            bool saved = mode == ActiveMeasureFormMode.Edit
                ? RunRequest(RequestAction.RPEditActiveMeasure, () => rpPlugin.EditActiveMeasure(reporting, measure))
                : RunRequest(RequestAction.RPAddActiveMeasure, () => rpPlugin.AddNewMeasure(reporting, measure));
            if (saved)
            {
                activeMeasure = measure;
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            tcMeasure = new PFXtraTabControl();
            PFXtraTabPage tpGeneral = new PFXtraTabPage();
            PFXtraTabPage tpDevices = new PFXtraTabPage();
            txtName = new PFTextBoxControl();
            cbMeasure = new ComboBox();
            dtStartDate = new DateTimePicker();
            chkExpires = new CheckBox();
            dtEndDate = new DateTimePicker();
            numSampling = new NumericUpDown();
            chkIsActive = new CheckBox();
            tvDevices = new TreeView();
            btnOk = new PFSimpleButton();
            btnCancel = new PFSimpleButton();
            SuspendLayout();

            tcMeasure.Location = new Point(12, 12);
            tcMeasure.Size = new Size(656, 330);
            tcMeasure.TabPages.AddRange(new PFXtraTabPage[] { tpGeneral, tpDevices });

            // General: name, measure, start, end under its Expires check, sampling, active.
            tpGeneral.Text = CultureManager.Strings[TRS.RP_ACTMEASFRM_Tab_General];
            PredefinedReportForm.AddLabeled(tpGeneral, TRS.RP_ACTMEASFRM_Name, txtName, 10, 20);
            PredefinedReportForm.AddLabeled(tpGeneral, TRS.RP_ACTMEASFRM_Measurement, cbMeasure, 55, 21);
            PredefinedReportForm.AddLabeled(tpGeneral, TRS.RP_ACTMEASFRM_StartDate, dtStartDate, 100, 20);
            chkExpires.SetBounds(10, 145, 626, 20);
            chkExpires.Text = CultureManager.Strings[TRS.RP_ACTMEASFRM_Chk_Expires];
            chkExpires.CheckedChanged += (sender, e) => dtEndDate.Enabled = chkExpires.Checked;
            tpGeneral.Controls.Add(chkExpires);
            PredefinedReportForm.AddLabeled(tpGeneral, TRS.RP_ACTMEASFRM_EndDate, dtEndDate, 170, 20);
            dtEndDate.Enabled = false;
            PredefinedReportForm.AddLabeled(tpGeneral, TRS.RP_ACTMEASFRM_Sampling, numSampling, 215, 20);
            numSampling.Minimum = 1;
            numSampling.Maximum = int.MaxValue;
            numSampling.Width = 100;
            chkIsActive.SetBounds(10, 260, 626, 20);
            chkIsActive.Text = CultureManager.Strings[TRS.RP_ACTMEASFRM_IsActive];
            tpGeneral.Controls.Add(chkIsActive);
            string dateFormat = CultureManager.Culture.DateTimeFormat.ShortDatePattern + " " + CultureManager.Culture.DateTimeFormat.ShortTimePattern;
            foreach (DateTimePicker picker in new[] { dtStartDate, dtEndDate })
            {
                picker.Width = 200;
                picker.Format = DateTimePickerFormat.Custom;
                picker.CustomFormat = dateFormat;
            }
            cbMeasure.SelectedIndexChanged += new EventHandler(cbMeasure_SelectedIndexChanged);

            // Devices: the device tree, a check on each device the measure measures.
            tpDevices.Text = CultureManager.Strings[TRS.RP_ACTMEASFRM_Tab_Devices];
            tvDevices.SetBounds(10, 10, 626, 280);
            tvDevices.CheckBoxes = true;
            tvDevices.AfterCheck += new TreeViewEventHandler(tvDevices_AfterCheck);
            tpDevices.Controls.Add(tvDevices);

            btnOk.Location = new Point(512, 350);
            btnOk.Size = new Size(75, 23);
            btnOk.Text = CultureManager.Strings[TRS.BTN_OK];
            btnOk.Enabled = false;
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(593, 350);
            btnCancel.Size = new Size(75, 23);
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(680, 385);
            Controls.Add(tcMeasure);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = CultureManager.Strings[TRS.RP_ACTMEASFRM_FormTitle];
            ResumeLayout(false);
        }
    }
}
