/*
 * Gathers a registration key and has the licence service activate it. The constructor builds the
 * controls and their localized texts. Initialize must run before the form is shown: it stores the
 * service and the general plugin that OK relies on, and drops the machine id row when there is
 * none. OK trims the key, runs the plugin's Activate through a modal wait window and maps the
 * error code to a message; only success sets DialogResult. Cleanup disposes the form after use.
 */
using System;
using System.Drawing;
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
    /// Activates a service's licence with a registration key: OK sends the key to the service
    /// under a wait window. When the service accepts it the form says so and closes with
    /// DialogResult.OK; when it refuses, the form shows why and stays open. The licence's machine
    /// id is shown when the service's licence holds one.
    /// </summary>
    public class ActivateForm : XtraForm
    {
        private LabelControl lblPrompt;
        private PFTextBoxControl txtKey;
        private LabelControl lblMachineId;
        private LabelControl lblMachineIdValue;
        private PFSimpleButton btnOk;
        private PFSimpleButton btnCancel;

        private IGeneralACService acService;
        private IGeneralPlugin generalPlugin;

        public ActivateForm()
        {
            InitializeComponent();
            SetStrings();
        }

        #region Public API

        /// <summary>
        /// A null service throws here at once; otherwise btnOk_Click would fail later on fields
        /// that only this method sets.
        /// </summary>
        public void Initialize(IGeneralACService acService)
        {
            if (acService == null)
                throw new ArgumentNullException("acService");

            this.acService = acService;
            generalPlugin = PluginManager.Instance.GetPlugin<IGeneralPlugin>();

            // A missing License is treated the same as an empty machine id.
            string machineId = acService.License != null ? acService.License.MachineId : null;
            if (string.IsNullOrEmpty(machineId))
            {
                // Without a machine id its row goes; the buttons, anchored to the bottom, follow.
                lblMachineId.Visible = false;
                lblMachineIdValue.Visible = false;
                // At the designed sizes lblMachineIdValue.Bottom is 66 + 16 = 82 and txtKey.Bottom
                // is 32 + 20 = 52, so the height drops by 30, from 131 to 101, and the buttons
                // move from y 96 to 66.
                ClientSize = new Size(ClientSize.Width, ClientSize.Height - (lblMachineIdValue.Bottom - txtKey.Bottom));
            }
            else
            {
                lblMachineIdValue.Text = machineId;
            }
        }

        public void Cleanup()
        {
            Dispose();
        }

        #endregion

        private void SetStrings()
        {
            Text = CultureManager.Strings[TRS.ACTIVATEFRM_FormTitle];
            lblPrompt.Text = CultureManager.Strings[TRS.ACTIVATEFRM_PleaseEnterYourRegistrationKey];
            lblMachineId.Text = CultureManager.Strings[TRS.ACTIVATEFRM_MachineID];
            btnOk.Text = CultureManager.Strings[TRS.BTN_OK];
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];
        }

        /// <summary>
        /// Sends the key under a wait window. NoError: the service took the key. A refusal by the
        /// licence server (LicenseServerSendsMessage) reads as an invalid key, since the plugin's
        /// Activate hands back only the error code; any other error is shown as the service's
        /// error. Closing the wait window early shows nothing.
        /// </summary>
        private bool Activate(string key)
        {
            ModalActionForm form = new ModalActionForm();
            // One action is paired with one invoker at the same index; the lambda captures this
            // key and service.
            form.Initialize(acService, new IGeneralHost[0],
                            new RequestAction[] { RequestAction.Activate },
                            new ACRequestTask.SimpleACRequestInvoker[] { () => generalPlugin.Activate(acService, key) });
            form.ShowDialog(this);
            // The results are read before Cleanup and Dispose, after which the wait form is no
            // longer used.
            ErrorCode error = form.ErrorCode;
            bool cancelled = form.WasCancelled;
            form.Cleanup();
            form.Dispose();

            // This is handled before ProcessFinalError so that this code gets the invalid-key
            // message rather than the generic one.
            if (error == ErrorCode.LicenseServerSendsMessage)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACTIVATEFRM_InvalidRegistrationKey], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
                return false;
            }
            ACHelper.ProcessFinalError(error, null, this);
            // Cancelling the wait window yields false even with NoError, which keeps the dialog
            // open.
            return error == ErrorCode.NoError && !cancelled;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string key = txtKey.Text.Trim();
            // A key of only blanks trims to empty and is refused before any request is made.
            if (key.Length == 0)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACTIVATEFRM_PleaseEnterYourRegistrationKey], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning, this);
                txtKey.Focus();
                return;
            }

            if (!Activate(key))
            {
                txtKey.Focus();
                return;
            }

            ControlsHelper.MessageBox(CultureManager.Strings[TRS.ACTIVATEFRM_ActivationSuccessful], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Information, this);
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            lblPrompt = new LabelControl();
            txtKey = new PFTextBoxControl();
            lblMachineId = new LabelControl();
            lblMachineIdValue = new LabelControl();
            btnOk = new PFSimpleButton();
            btnCancel = new PFSimpleButton();
            SuspendLayout();

            lblPrompt.Location = new Point(12, 12);
            lblPrompt.AutoSizeMode = LabelAutoSizeMode.None;
            lblPrompt.Size = new Size(376, 16);

            txtKey.Location = new Point(12, 32);
            txtKey.Size = new Size(376, 20);
            txtKey.TabIndex = 0;

            lblMachineId.Location = new Point(12, 66);
            lblMachineId.AutoSizeMode = LabelAutoSizeMode.None;
            lblMachineId.Size = new Size(100, 16);

            lblMachineIdValue.Location = new Point(118, 66);
            lblMachineIdValue.AutoSizeMode = LabelAutoSizeMode.None;
            lblMachineIdValue.Size = new Size(270, 16);

            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new Point(232, 96);
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 96);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 131);
            Controls.Add(lblPrompt);
            Controls.Add(txtKey);
            Controls.Add(lblMachineId);
            Controls.Add(lblMachineIdValue);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
