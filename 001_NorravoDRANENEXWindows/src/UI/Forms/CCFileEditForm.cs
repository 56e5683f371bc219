using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.UI.Controls;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    /// <summary>
    /// Adds or edits a file of the cleaner's include or exclude list: its full path on the host.
    /// OK closes with DialogResult.OK only when the path is a valid file path.
    /// </summary>
    public class CCFileEditForm : XtraForm
    {
        private PFTextBoxControl txtPath;
        private PFSimpleButton btnOk;
        private PFSimpleButton btnCancel;

        private bool doEdit;

        public CCFileEditForm()
        {
            InitializeComponent();

            DoEdit = false;
        }

        #region Public API

        /// <summary>
        /// True when an existing file is edited, false when a new one is added; it picks the
        /// window title.
        /// </summary>
        public bool DoEdit
        {
            get { return doEdit; }
            set
            {
                doEdit = value;
                Text = CultureManager.Strings[value ? TRS.CC_Settings_EditFile_FormName : TRS.CC_Settings_AddFile];
            }
        }

        /// <summary>
        /// The file's full path, without surrounding blanks.
        /// </summary>
        public string Path
        {
            get { return txtPath.Text.Trim(); }
            set { txtPath.Text = value ?? string.Empty; }
        }

        #endregion

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!CCFolderEditForm.IsValidPath(Path, true))
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.CC_Settings_FilenameInvalid_DialogText], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
                txtPath.Focus();
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            txtPath = new PFTextBoxControl();
            btnOk = new PFSimpleButton();
            btnCancel = new PFSimpleButton();
            SuspendLayout();

            txtPath.Location = new Point(12, 12);
            txtPath.Size = new Size(376, 20);
            txtPath.TabIndex = 0;

            btnOk.Location = new Point(232, 44);
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = CultureManager.Strings[TRS.BTN_OK];
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 44);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 79);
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
