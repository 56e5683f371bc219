using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.UI.Controls;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    /// <summary>
    /// Properties of a regular (FW) group: its name and the credentials its hosts use by default,
    /// "Default" (the network's default credentials) or one of the network's credentials. OK
    /// sends a change to the service (EditSettings), which renames the group in the tree too; the
    /// dialog closes once the service has taken it and stays open on an error.
    /// </summary>
    public class GroupPropertiesForm : XtraForm
    {
        private LabelControl lblName;
        private PFTextBoxControl txtName;
        private LabelControl lblCredentials;
        private PFImageDropDownControl cbCredentials;
        private PFSimpleButton btnOk;
        private PFSimpleButton btnCancel;

        private IGeneralGroup group;
        private int initialCredentialsIndex;

        public GroupPropertiesForm()
        {
            InitializeComponent();
            SetStrings();
        }

        public void Initialize(IGeneralGroup group, List<CredentialsEx> credentials)
        {
            this.group = group;
            txtName.Text = group != null && group.Settings != null ? group.Settings.Name ?? string.Empty : string.Empty;
            FillCredentials(cbCredentials, credentials, CultureManager.Strings[TRS.GROUPPROPERTIESFRM_Default],
                            group != null && group.Settings != null ? group.Settings.DefaultCredentialsGuid : null);
            initialCredentialsIndex = cbCredentials.SelectedIndex;
        }

        public void Cleanup()
        {
            group = null;
            Dispose();
        }

        /// <summary>
        /// Lists "Default" (value CredentialsEx.Default.Guid) and then each credential by user
        /// name (value its Guid), and selects the one with selectedGuid, or "Default" when none
        /// has it.
        /// </summary>
        internal static void FillCredentials(ImageComboBoxEdit combo, List<CredentialsEx> credentials, string defaultText, string selectedGuid)
        {
            combo.Properties.Items.Clear();
            combo.Properties.Items.Add(new ImageComboBoxItem(defaultText, CredentialsEx.Default.Guid));
            if (credentials != null)
            {
                foreach (CredentialsEx credential in credentials)
                {
                    if (credential != null && !string.IsNullOrEmpty(credential.Guid) && credential.Guid != CredentialsEx.Default.Guid)
                        combo.Properties.Items.Add(new ImageComboBoxItem(credential.Username ?? string.Empty, credential.Guid));
                }
            }

            combo.SelectedIndex = 0;
            for (int i = 1; i < combo.Properties.Items.Count; i++)
            {
                if (string.Equals((string)combo.Properties.Items[i].Value, selectedGuid, StringComparison.OrdinalIgnoreCase))
                    combo.SelectedIndex = i;
            }
        }

        /// <summary>
        /// The Guid of the credentials chosen in the combo; the group's own value while the choice
        /// is still the one shown at first (so a group without credentials keeps none).
        /// </summary>
        internal static string ChosenCredentials(ImageComboBoxEdit combo, int initialIndex, IGeneralGroup group)
        {
            if (combo.SelectedIndex == initialIndex)
                return group.Settings.DefaultCredentialsGuid;
            return combo.EditValue as string ?? CredentialsEx.Default.Guid;
        }

        /// <summary>
        /// Sends the group's settings with the given name and credentials to the service under a
        /// wait window; nothing is sent when both are unchanged. Shows the service's error and
        /// returns false when there is one.
        /// </summary>
        internal static bool SaveGroup(IWin32Window owner, IGeneralGroup group, string name, string credentialsGuid)
        {
            GroupSettings current = group.Settings;
            if (current.Name == name && current.DefaultCredentialsGuid == credentialsGuid)
                return true;

            // The service keeps the settings it is sent as they are, so the type and the directory
            // path go along unchanged.
            GroupSettings settings = new GroupSettings(current.Guid, name, credentialsGuid)
            {
                Type = current.Type,
                LdapPath = current.LdapPath
            };

            IGeneralPlugin plugin = PluginManager.Instance.GetPlugin<IGeneralPlugin>();
            ModalActionForm form = new ModalActionForm();
            form.Initialize(group, RequestAction.EditGroup, () => plugin.EditSettings(group, settings));
            form.ShowDialog(owner);
            ErrorCode error = form.ErrorCode;
            form.Cleanup();
            form.Dispose();

            ACHelper.ProcessFinalError(error, null, owner);
            return error == ErrorCode.NoError;
        }

        private void SetStrings()
        {
            Text = CultureManager.Strings[TRS.GROUPPROPERTIESFRM_FormTitle];
            lblName.Text = CultureManager.Strings[TRS.GROUPPROPERTIESFRM_GroupName];
            lblCredentials.Text = CultureManager.Strings[TRS.GROUPPROPERTIESFRM_DefaultCredentials];
            btnOk.Text = CultureManager.Strings[TRS.BTN_OK];
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (group == null || group.Settings == null)
                return;

            string name = txtName.Text.Trim();
            TRS? error = NewGroupForm.CheckName(name, TRS.GROUPPROPERTIESFRM_GroupNameCannotBeEmptyOrWhiteSpace,
                                                TRS.GROUPPROPERTIESFRM_CannotContainsCharacters);
            if (error != null)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[error.Value], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
                txtName.Focus();
                return;
            }

            if (SaveGroup(this, group, name, ChosenCredentials(cbCredentials, initialCredentialsIndex, group)))
                DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            lblName = new LabelControl();
            txtName = new PFTextBoxControl();
            lblCredentials = new LabelControl();
            cbCredentials = new PFImageDropDownControl();
            btnOk = new PFSimpleButton();
            btnCancel = new PFSimpleButton();
            SuspendLayout();

            lblName.AutoSize = true;
            lblName.Location = new Point(12, 12);

            txtName.Location = new Point(12, 32);
            txtName.Size = new Size(336, 20);
            txtName.TabIndex = 0;

            lblCredentials.AutoSize = true;
            lblCredentials.Location = new Point(12, 64);

            cbCredentials.Location = new Point(12, 84);
            cbCredentials.Size = new Size(336, 20);
            cbCredentials.TabIndex = 1;

            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new Point(192, 120);
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 2;
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(273, 120);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 3;

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(360, 155);
            Controls.Add(lblName);
            Controls.Add(txtName);
            Controls.Add(lblCredentials);
            Controls.Add(cbCredentials);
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
