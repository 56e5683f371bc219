/*
 * Shows an Active Directory group's name and path read-only and lets the user change only its
 * default credentials. Initialize must run before the dialog is shown: it stores the group, fills
 * the combo through GroupPropertiesForm.FillCredentials and remembers the selected index. OK
 * passes the group's stored name and the chosen Guid to GroupPropertiesForm.SaveGroup, and Cleanup
 * drops the group and disposes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.UI.Controls;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    /// <summary>
    /// Properties of an Active Directory group: its name and directory path, shown only (both come
    /// from the directory), and the credentials its hosts use by default, "Default" (the network's
    /// default credentials) or one of the network's credentials. OK sends a changed choice to the
    /// service the way GroupPropertiesForm does.
    /// </summary>
    public class GroupADPropertiesForm : XtraForm
    {
        private LabelControl lblName;
        private PFTextBoxControl txtName;
        private LabelControl lblPath;
        private PFTextBoxControl txtPath;
        private LabelControl lblCredentials;
        private PFImageDropDownControl cbCredentials;
        private PFSimpleButton btnOk;
        private PFSimpleButton btnCancel;

        private IGeneralGroup group;
        /// <summary>
        /// The index selected after Initialize. ChosenCredentials compares against it, so an
        /// untouched combo hands back the group's stored Guid, which may be null.
        /// </summary>
        private int initialCredentialsIndex;

        public GroupADPropertiesForm()
        {
            InitializeComponent();
            SetStrings();
        }

        public void Initialize(IGeneralGroup group, List<CredentialsEx> credentials)
        {
            this.group = group;
            // A null group or null settings leaves both boxes empty, and with no Guid to match,
            // the combo stays on "Default" at index 0.
            GroupSettings settings = group != null ? group.Settings : null;
            txtName.Text = settings != null ? settings.Name ?? string.Empty : string.Empty;
            txtPath.Text = settings != null ? settings.LdapPath ?? string.Empty : string.Empty;
            GroupPropertiesForm.FillCredentials(cbCredentials, credentials, CultureManager.Strings[TRS.AD_GROUPPROPERTIESFRM_Default],
                                                settings != null ? settings.DefaultCredentialsGuid : null);
            initialCredentialsIndex = cbCredentials.SelectedIndex;
        }

        public void Cleanup()
        {
            group = null;
            Dispose();
        }

        private void SetStrings()
        {
            Text = CultureManager.Strings[TRS.AD_GROUPPROPERTIESFRM_FormTitle];
            lblName.Text = CultureManager.Strings[TRS.AD_GROUPPROPERTIESFRM_GroupName];
            lblPath.Text = CultureManager.Strings[TRS.AD_GROUPPROPERTIESFRM_ActiveDirectoryPath];
            lblCredentials.Text = CultureManager.Strings[TRS.AD_GROUPPROPERTIESFRM_DefaultCredentials];
            btnOk.Text = CultureManager.Strings[TRS.BTN_OK];
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Without a group, OK does nothing and the dialog stays open.
            if (group == null || group.Settings == null)
                return;

            string credentials = GroupPropertiesForm.ChosenCredentials(cbCredentials, initialCredentialsIndex, group);
            // The name is passed as stored, so only a credentials change reaches the service. With
            // the combo untouched, SaveGroup returns true at once and the dialog closes without a
            // request.
            if (GroupPropertiesForm.SaveGroup(this, group, group.Settings.Name, credentials))
                DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            lblName = new LabelControl();
            txtName = new PFTextBoxControl();
            lblPath = new LabelControl();
            txtPath = new PFTextBoxControl();
            lblCredentials = new LabelControl();
            cbCredentials = new PFImageDropDownControl();
            btnOk = new PFSimpleButton();
            btnCancel = new PFSimpleButton();
            SuspendLayout();

            lblName.AutoSize = true;
            lblName.Location = new Point(12, 12);

            txtName.Location = new Point(12, 32);
            txtName.Size = new Size(416, 20);
            txtName.ReadOnly = true;
            txtName.TabStop = false;

            lblPath.AutoSize = true;
            lblPath.Location = new Point(12, 64);

            txtPath.Location = new Point(12, 84);
            txtPath.Size = new Size(416, 20);
            txtPath.ReadOnly = true;
            txtPath.TabStop = false;

            lblCredentials.AutoSize = true;
            lblCredentials.Location = new Point(12, 116);

            cbCredentials.Location = new Point(12, 136);
            cbCredentials.Size = new Size(416, 20);
            cbCredentials.TabIndex = 0;

            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new Point(272, 172);
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(353, 172);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(440, 207);
            Controls.Add(lblName);
            Controls.Add(txtName);
            Controls.Add(lblPath);
            Controls.Add(txtPath);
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
