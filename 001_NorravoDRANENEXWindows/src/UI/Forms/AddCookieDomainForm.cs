/*
 * Asks for one domain in a modal dialog. The caller shows the dialog and, after DialogResult.OK,
 * reads CookieDomain, which trims the text on every read. The OK handler refuses an empty entry
 * with an error and keeps the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.UI.Controls;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    /// <summary>
    /// Asks for a cookie domain to keep, such as "example.com". OK closes with DialogResult.OK
    /// only when a domain was typed.
    /// </summary>
    public class AddCookieDomainForm : XtraForm
    {
        private PFTextBoxControl txtDomain;
        private PFSimpleButton btnOk;
        private PFSimpleButton btnCancel;

        public AddCookieDomainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The domain as typed, without surrounding blanks.
        /// </summary>
        public string CookieDomain
        {
            get { return txtDomain.Text.Trim(); }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Input of only blanks trims to empty, so it is refused too.
            if (CookieDomain.Length == 0)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.CC_Settings_CantAddEmptyDomain], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
                txtDomain.Focus();
                return;
            }

            // Only a non-empty domain closes the dialog with OK; Cancel closes through its own
            // DialogResult.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            txtDomain = new PFTextBoxControl();
            btnOk = new PFSimpleButton();
            btnCancel = new PFSimpleButton();
            SuspendLayout();

            txtDomain.Location = new Point(12, 12);
            txtDomain.Size = new Size(296, 20);
            txtDomain.TabIndex = 0;

            btnOk.Location = new Point(152, 44);
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = CultureManager.Strings[TRS.BTN_OK];
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(233, 44);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(320, 79);
            Controls.Add(txtDomain);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = CultureManager.Strings[TRS.CC_Settings_AddDomain];
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
