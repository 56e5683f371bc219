using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.UI.Controls;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    /// <summary>
    /// Adds or edits a registry key of the cleaner's exclude list: its hive and its path under the
    /// hive, such as HKCU and "Software\Vendor". OK closes with DialogResult.OK only when the path
    /// is a valid key path.
    /// </summary>
    public class CCRegEditForm : XtraForm
    {
        private PFImageDropDownControl ddHive;
        private PFTextBoxControl txtPath;
        private PFSimpleButton btnOk;
        private PFSimpleButton btnCancel;

        private bool doEdit;

        public CCRegEditForm()
        {
            InitializeComponent();

            foreach (RegistryHive hive in new RegistryHive[] { RegistryHive.HKCR, RegistryHive.HKCU, RegistryHive.HKLM, RegistryHive.HKU })
            {
                ddHive.Properties.Items.Add(new ImageComboBoxItem(hive.ToString(), hive));
            }
            ddHive.SelectedIndex = 0;
            DoEdit = false;
        }

        #region Public API

        /// <summary>
        /// True when an existing key is edited, false when a new one is added; it picks the window
        /// title.
        /// </summary>
        public bool DoEdit
        {
            get { return doEdit; }
            set
            {
                doEdit = value;
                Text = CultureManager.Strings[value ? TRS.CC_Settings_EditRegistry_FormName : TRS.CC_Settings_AddRegistry];
            }
        }

        /// <summary>
        /// The key's hive; a hive not in the list selects the first one.
        /// </summary>
        public RegistryHive Hive
        {
            get { return (RegistryHive)ddHive.EditValue; }
            set
            {
                ddHive.EditValue = value;
                if (ddHive.SelectedIndex < 0)
                    ddHive.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The key's path under the hive, without surrounding blanks.
        /// </summary>
        public string Path
        {
            get { return txtPath.Text.Trim(); }
            set { txtPath.Text = value ?? string.Empty; }
        }

        #endregion

        /// <summary>
        /// True for key names joined by single backslashes, with no empty name (so no leading or
        /// trailing backslash), no name longer than the 255 characters Windows allows and no
        /// control characters.
        /// </summary>
        private static bool IsValidKeyPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return false;

            foreach (string name in path.Split('\\'))
            {
                if (name.Length == 0 || name.Length > 255)
                    return false;
                foreach (char c in name)
                {
                    if (c < ' ')
                        return false;
                }
            }

            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!IsValidKeyPath(Path))
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.CC_Settings_PathInvalid], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
                txtPath.Focus();
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            ddHive = new PFImageDropDownControl();
            txtPath = new PFTextBoxControl();
            btnOk = new PFSimpleButton();
            btnCancel = new PFSimpleButton();
            SuspendLayout();

            ddHive.Location = new Point(12, 12);
            ddHive.Size = new Size(70, 21);
            ddHive.TabIndex = 0;

            txtPath.Location = new Point(88, 12);
            txtPath.Size = new Size(300, 20);
            txtPath.TabIndex = 1;

            btnOk.Location = new Point(232, 44);
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 2;
            btnOk.Text = CultureManager.Strings[TRS.BTN_OK];
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 44);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 79);
            Controls.Add(ddHive);
            Controls.Add(txtPath);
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
