/*
 * Edits one move-file-types category. The caller sets DoEdit, Category and FileExtensions, shows
 * the dialog, and reads Category and FileExtensions back after OK. FileExtensions joins the list
 * with ';' on the way in and splits the box's text on the way out, so a list the user does not
 * touch comes back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.UI.Controls;

namespace Norravo.DRANENEX.Windows.UI.Forms.Defraggler
{
    /// <summary>
    /// Adds or edits one category of the defrag move-file-types list: its name and its file
    /// extensions, typed in one line separated by ';'. OK closes with DialogResult.OK only when
    /// both the name and at least one extension are given.
    /// </summary>
    public class DFMoveFileTypeEditForm : XtraForm
    {
        /// <summary>
        /// Example: "exe, dll;;txt" splits into "exe", "dll" and "txt"; the blank and the empty
        /// entry between ";;" are dropped.
        /// </summary>
        private static readonly char[] ExtensionSeparators = new char[] { ';', ',', '|', ' ' };

        private LabelControl lblCategory;
        private PFTextBoxControl txtCategory;
        private LabelControl lblExtensions;
        private PFTextBoxControl txtExtensions;
        private PFSimpleButton btnOk;
        private PFSimpleButton btnCancel;

        private bool doEdit;

        public DFMoveFileTypeEditForm()
        {
            InitializeComponent();

            // Sets the add title by default; a caller editing a category sets DoEdit to true
            // afterwards.
            DoEdit = false;
        }

        #region Public API

        /// <summary>
        /// True when an existing category is edited, false when a new one is added; it picks the
        /// window title.
        /// </summary>
        public bool DoEdit
        {
            get { return doEdit; }
            set
            {
                doEdit = value;
                Text = CultureManager.Strings[value ? TRS.DF_MOVEFILETYPEFRM_EditCategory : TRS.DF_MOVEFILETYPEFRM_AddCategory];
            }
        }

        /// <summary>
        /// The category's name, without surrounding blanks.
        /// </summary>
        public string Category
        {
            get { return txtCategory.Text.Trim(); }
            set { txtCategory.Text = value ?? string.Empty; }
        }

        /// <summary>
        /// The extensions as typed, split at ';' (',', '|' and blanks count as separators too,
        /// since '|' separates them on the wire); empty entries are dropped.
        /// </summary>
        public List<string> FileExtensions
        {
            get { return new List<string>(txtExtensions.Text.Split(ExtensionSeparators, StringSplitOptions.RemoveEmptyEntries)); }
            set { txtExtensions.Text = value == null ? string.Empty : string.Join(";", value); }
        }

        #endregion

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Both checks use the trimmed and split values. A name made only of blanks, or an
            // extensions box holding only separators such as " ; , ", counts as empty.
            if (Category.Length == 0 || FileExtensions.Count == 0)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.DF_CategoryNameOrFileExtensionsCanNotBeEmpty], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
                (Category.Length == 0 ? txtCategory : txtExtensions).Focus();
                return;
            }

            // Closes the modal dialog; the caller reads Category and FileExtensions then.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// btnOk has no DialogResult, so Enter runs btnOk_Click's checks through AcceptButton,
        /// while btnCancel and Escape close with Cancel directly.
        /// </summary>
        private void InitializeComponent()
        {
            lblCategory = new LabelControl();
            txtCategory = new PFTextBoxControl();
            lblExtensions = new LabelControl();
            txtExtensions = new PFTextBoxControl();
            btnOk = new PFSimpleButton();
            btnCancel = new PFSimpleButton();
            SuspendLayout();

            lblCategory.Location = new Point(12, 12);
            lblCategory.AutoSize = true;
            lblCategory.Text = CultureManager.Strings[TRS.DF_MOVEFILETYPEFRM_CategoryName];
            txtCategory.Location = new Point(12, 30);
            txtCategory.Size = new Size(376, 20);
            txtCategory.TabIndex = 0;

            lblExtensions.Location = new Point(12, 62);
            lblExtensions.AutoSize = true;
            lblExtensions.Text = CultureManager.Strings[TRS.DF_MOVEFILETYPEFRM_FileExtentions];
            txtExtensions.Location = new Point(12, 80);
            txtExtensions.Size = new Size(376, 20);
            txtExtensions.TabIndex = 1;

            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new Point(232, 114);
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 2;
            btnOk.Text = CultureManager.Strings[TRS.BTN_OK];
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 114);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 149);
            Controls.Add(lblCategory);
            Controls.Add(txtCategory);
            Controls.Add(lblExtensions);
            Controls.Add(txtExtensions);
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
