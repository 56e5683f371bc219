/*
 * Runs a two-page import wizard through the general plugin. On the first page, Next calls Import
 * with the typed password. On success the form rearranges itself into the final page, and the
 * imported flag then makes Next finish and makes any close return OK. Initialize must be called
 * before Next, because Import uses acService and generalPlugin.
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
    /// Imports the first version's data into a service: the first page asks the first version's
    /// password, Next runs the import under a wait window, and on success the final page shows
    /// its text; Finish closes with DialogResult.OK. A failed import shows the service's error and
    /// stays on the first page.
    /// </summary>
    public class ImportFromV1WizardForm : XtraForm
    {
        private LabelControl lblHeader;
        private LabelControl lblPrompt;
        private LabelControl lblPassword;
        private PFTextBoxControl txtPassword;
        private PFSimpleButton btnNext;
        private PFSimpleButton btnCancel;

        private IGeneralACService acService;
        private IGeneralPlugin generalPlugin;
        /// <summary>
        /// Chooses the page: SetStrings picks its texts and btnNext_Click its action from this
        /// flag, and OnFormClosing forces OK once it is set.
        /// </summary>
        private bool imported;

        public ImportFromV1WizardForm()
        {
            InitializeComponent();
            SetStrings();
        }

        #region Public API

        public void Initialize(IGeneralACService acService)
        {
            if (acService == null)
                throw new ArgumentNullException("acService");

            this.acService = acService;
            generalPlugin = PluginManager.Instance.GetPlugin<IGeneralPlugin>();
        }

        public void Cleanup()
        {
            // The password text is cleared before the form is disposed; the form must not be used
            // after this.
            txtPassword.Text = string.Empty;
            Dispose();
        }

        #endregion

        private void SetStrings()
        {
            Text = CultureManager.Strings[TRS.IMPORTWIZFRM_Title];
            // Called again after the import, when the flag selects the final header, prompt and
            // the Finish caption.
            lblHeader.Text = CultureManager.Strings[imported ? TRS.IMPORTWIZFRM_StepFinalHeader : TRS.IMPORTWIZFRM_Step1Header];
            lblPrompt.Text = CultureManager.Strings[imported ? TRS.IMPORTWIZFRM_StepFinalPrompt : TRS.IMPORTWIZFRM_Step1Prompt];
            lblPassword.Text = CultureManager.Strings[TRS.IMPPASSFRM_Prompt];
            btnNext.Text = CultureManager.Strings[imported ? TRS.BTN_Finish : TRS.BTN_NextArrow];
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];
        }

        /// <summary>
        /// Runs the import under a wait window; true when it ended without error and the window
        /// was not closed early. An error is shown over this form.
        /// </summary>
        private bool Import(string password)
        {
            ModalActionForm form = new ModalActionForm();
            form.Prompt = CultureManager.Strings[TRS.MAINFRM_ImportingFromDRANENEX1];
            // Passes no hosts and exactly one action with its invoker; the lambda captures the
            // password.
            form.Initialize(acService, new IGeneralHost[0],
                            new RequestAction[] { RequestAction.ImportFromDRANENEX1 },
                            new ACRequestTask.SimpleACRequestInvoker[] { () => generalPlugin.ImportFromDRANENEX1(acService, password) });
            form.ShowDialog(this);
            ErrorCode error = form.ErrorCode;
            bool cancelled = form.WasCancelled;
            form.Cleanup();
            form.Dispose();
            // Called with every error code, NoError included.
            ACHelper.ProcessFinalError(error, null, this);
            // A cancelled run counts as a failure even when no error was reported.
            return error == ErrorCode.NoError && !cancelled;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (imported)
            {
                // On the final page, Next acts as Finish.
                DialogResult = DialogResult.OK;
                return;
            }

            // On failure the first page stays and the password field gets focus again.
            if (!Import(txtPassword.Text))
            {
                txtPassword.Focus();
                return;
            }

            // The final page: the password row and Cancel go, Next becomes Finish in Cancel's place.
            imported = true;
            txtPassword.Text = string.Empty;
            lblPassword.Visible = false;
            txtPassword.Visible = false;
            btnCancel.Visible = false;
            // Next moves into Cancel's place and becomes CancelButton, so Esc also finishes and
            // returns OK.
            btnNext.Location = btnCancel.Location;
            CancelButton = btnNext;
            SetStrings();
        }

        /// <summary>
        /// Once the import is done the window closes with OK however it is closed.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Without this, closing from the title bar after the import would not report OK.
            if (imported)
                DialogResult = DialogResult.OK;
            base.OnFormClosing(e);
        }

        /// <summary>
        /// btnNext has no DialogResult, so a click never closes the form on its own; Cancel closes
        /// it with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            lblHeader = new LabelControl();
            lblPrompt = new LabelControl();
            lblPassword = new LabelControl();
            txtPassword = new PFTextBoxControl();
            btnNext = new PFSimpleButton();
            btnCancel = new PFSimpleButton();
            SuspendLayout();

            lblHeader.Location = new Point(12, 12);
            lblHeader.AutoSizeMode = LabelAutoSizeMode.None;
            lblHeader.Size = new Size(400, 18);
            lblHeader.Font = new Font(Font, FontStyle.Bold);

            lblPrompt.Location = new Point(12, 40);
            lblPrompt.AutoSizeMode = LabelAutoSizeMode.None;
            lblPrompt.Size = new Size(400, 60);
            lblPrompt.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            lblPassword.Location = new Point(12, 112);
            lblPassword.AutoSizeMode = LabelAutoSizeMode.None;
            lblPassword.Size = new Size(400, 16);

            txtPassword.Location = new Point(12, 132);
            txtPassword.Size = new Size(250, 20);
            txtPassword.TabIndex = 0;
            txtPassword.Properties.PasswordChar = '*';

            btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnNext.Location = new Point(256, 172);
            btnNext.Size = new Size(75, 23);
            btnNext.TabIndex = 1;
            btnNext.Click += new EventHandler(btnNext_Click);

            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(337, 172);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;

            AcceptButton = btnNext;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(424, 207);
            Controls.Add(lblHeader);
            Controls.Add(lblPrompt);
            Controls.Add(lblPassword);
            Controls.Add(txtPassword);
            Controls.Add(btnNext);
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
