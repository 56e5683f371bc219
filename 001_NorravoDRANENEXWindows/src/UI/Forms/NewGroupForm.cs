using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.Helpers.BackgroundTasks;
using Norravo.DRANENEX.Windows.UI.Controls;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    /// <summary>
    /// Asks for the name of a new group and adds it on the service, at the top of a network or
    /// inside a parent group. The new group uses the default credentials (CredentialsEx.Default).
    /// The dialog closes once the service has added the group; on an error it stays open.
    /// </summary>
    public class NewGroupForm : XtraForm
    {
        /// <summary>
        /// The characters a group name may not hold, as the name checks' message lists them; "\"
        /// also separates the names in the tree's group paths.
        /// </summary>
        internal static readonly char[] InvalidNameChars = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        private LabelControl lblName;
        private PFTextBoxControl txtName;
        private PFSimpleButton btnOk;
        private PFSimpleButton btnCancel;

        private IGeneralNetwork network;
        private IGeneralGroup parentGroup;

        public NewGroupForm()
        {
            InitializeComponent();
            SetStrings();
        }

        /// <summary>
        /// The new group goes at the top of the network. The credentials list is not used: the
        /// group gets the default credentials, which can be changed in its properties.
        /// </summary>
        public void Initialize(IGeneralNetwork network, List<CredentialsEx> credentials)
        {
            this.network = network;
            this.parentGroup = null;
        }

        /// <summary>
        /// The new group goes inside parentGroup; as the network overload otherwise.
        /// </summary>
        public void Initialize(IGeneralGroup parentGroup, List<CredentialsEx> credentials)
        {
            this.network = null;
            this.parentGroup = parentGroup;
        }

        public void Cleanup()
        {
            network = null;
            parentGroup = null;
            Dispose();
        }

        /// <summary>
        /// Null when the name is valid, otherwise the key of the message that says what is wrong:
        /// the name may not be empty or blank, nor hold any of InvalidNameChars.
        /// </summary>
        internal static TRS? CheckName(string name, TRS emptyMessage, TRS charactersMessage)
        {
            if (string.IsNullOrWhiteSpace(name))
                return emptyMessage;
            if (name.IndexOfAny(InvalidNameChars) >= 0)
                return charactersMessage;
            return null;
        }

        private void SetStrings()
        {
            Text = CultureManager.Strings[TRS.ADDNEWGROUPFRM_FormTitle];
            lblName.Text = CultureManager.Strings[TRS.ADDNEWGROUPFRM_NewGroupName];
            btnOk.Text = CultureManager.Strings[TRS.BTN_OK];
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            TRS? error = CheckName(name, TRS.ADDNEWGROUPFRM_GroupNameCannotBeEmptyOrWhiteSpace, TRS.ADDNEWGROUPFRM_CannotContainCharacters);
            if (error != null)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[error.Value], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
                txtName.Focus();
                return;
            }

            if (network == null && parentGroup == null)
                return;

            IGeneralPlugin plugin = PluginManager.Instance.GetPlugin<IGeneralPlugin>();
            ModalActionForm form = new ModalActionForm();
            if (parentGroup != null)
            {
                IGeneralGroup parent = parentGroup;
                form.Initialize(parent, RequestAction.AddGroupToGroup,
                                () => plugin.AddGroup(parent, name, CredentialsEx.Default));
            }
            else
            {
                IGeneralNetwork target = network;
                form.Initialize(target.AdministratorModel, new IGeneralHost[0],
                                new[] { RequestAction.AddGroupToNetwork },
                                new ACRequestTask.SimpleACRequestInvoker[] { () => plugin.AddGroup(target, name, CredentialsEx.Default) });
            }
            form.ShowDialog(this);
            ErrorCode result = form.ErrorCode;
            form.Cleanup();
            form.Dispose();

            if (result != ErrorCode.NoError)
            {
                ACHelper.ProcessFinalError(result, null, this);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            lblName = new LabelControl();
            txtName = new PFTextBoxControl();
            btnOk = new PFSimpleButton();
            btnCancel = new PFSimpleButton();
            SuspendLayout();

            lblName.AutoSize = true;
            lblName.Location = new Point(12, 12);

            txtName.Location = new Point(12, 32);
            txtName.Size = new Size(336, 20);
            txtName.TabIndex = 0;

            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new Point(192, 68);
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(273, 68);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(360, 103);
            Controls.Add(lblName);
            Controls.Add(txtName);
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
