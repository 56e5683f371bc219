/*
 * Lets the user build or change one defrag exclude entry and hands it back as a new DFExcludeItem.
 * The ExcludeItem setter pushes an entry into the controls. The mode radios, rbFileTypes and the
 * extensions box send their change events to UpdateControls, which enables only what the current
 * mode uses and forces listed types for all drives. OK checks the active mode's path with
 * CCFolderEditForm.IsValidPath before closing, and the caller then reads ExcludeItem, whose getter
 * rebuilds the entry from the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.Defraggler;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.UI.Controls;

namespace Norravo.DRANENEX.Windows.UI.Forms.Defraggler
{
    /// <summary>
    /// Adds or edits one entry of the defrag exclude list: file types on all drives, a drive or
    /// folder (all files or the listed types, with or without its subfolders), or a single file.
    /// OK closes with DialogResult.OK only when the chosen folder or file has a valid full path
    /// and listed file types are not empty.
    /// </summary>
    public class DFDefragExcludeItemEditForm : XtraForm
    {
        /// <summary>
        /// The three mode radios sit on the form itself; rbAllFiles and rbFileTypes sit inside
        /// gbFileTypes.
        /// </summary>
        private CheckEdit rbAllDrives;
        private CheckEdit rbDriveOrFolder;
        private PFTextBoxControl txtFolder;
        private CheckEdit rbFile;
        private PFTextBoxControl txtFile;
        private GroupControl gbFileTypes;
        private CheckEdit rbAllFiles;
        private CheckEdit rbFileTypes;
        private PFTextBoxControl txtExtensions;
        private LabelControl lblExtensionExample;
        private GroupControl gbOptions;
        private CheckEdit cbRecurseSubfolders;
        private PFSimpleButton btnOk;
        private PFSimpleButton btnCancel;

        public DFDefragExcludeItemEditForm()
        {
            InitializeComponent();

            // The handlers are already wired, so these assignments can run UpdateControls on their
            // own; the call after them settles the final state once every default is in.
            rbDriveOrFolder.Checked = true;
            rbAllFiles.Checked = true;
            cbRecurseSubfolders.Checked = true;
            UpdateControls();
        }

        #region Public API

        /// <summary>
        /// The entry as the form shows it. Setting it fills the form; getting it builds a new entry
        /// that holds only the path of its mode (DirectoryPath or FilePath).
        /// </summary>
        public DFExcludeItem ExcludeItem
        {
            get
            {
                DFExcludeItem item = new DFExcludeItem();
                item.ExclusionMode = Mode;
                if (item.ExclusionMode == DFExclusionMode.File)
                {
                    item.FilePath = txtFile.Text.Trim();
                    item.ExtensionMode = ExtensionMode.All;
                }
                else
                {
                    if (item.ExclusionMode == DFExclusionMode.FromFolder)
                    {
                        // Trimmed, so " C:\Temp " is stored as "C:\Temp"; the other modes leave
                        // DirectoryPath unset.
                        item.DirectoryPath = txtFolder.Text.Trim();
                        item.RecurseSubfolders = cbRecurseSubfolders.Checked;
                    }
                    else
                    {
                        // The options box is disabled for all drives, so its checkbox is ignored
                        // and such entries always include subfolders.
                        item.RecurseSubfolders = true;
                    }
                    item.ExtensionMode = rbFileTypes.Checked ? ExtensionMode.Custom : ExtensionMode.All;
                    if (item.ExtensionMode == ExtensionMode.Custom)
                        item.Extensions = txtExtensions.Text.Trim();
                }
                return item;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                // Each radio change fires UpdateControls while the fields below still hold old
                // values; choosing all drives checks rbFileTypes at once.
                if (value.ExclusionMode == DFExclusionMode.File)
                    rbFile.Checked = true;
                else if (value.ExclusionMode == DFExclusionMode.FromAllDrives)
                    rbAllDrives.Checked = true;
                else
                    rbDriveOrFolder.Checked = true;
                txtFolder.Text = value.DirectoryPath ?? string.Empty;
                txtFile.Text = value.FilePath ?? string.Empty;
                cbRecurseSubfolders.Checked = value.RecurseSubfolders;
                txtExtensions.Text = value.Extensions ?? string.Empty;
                if (value.ExtensionMode == ExtensionMode.Custom)
                    rbFileTypes.Checked = true;
                else
                    rbAllFiles.Checked = true;
                // Runs after every field is filled, so the enabled states and the OK button match
                // the loaded entry. For an all-drives entry, any update checks rbFileTypes again,
                // so it comes back as listed types even if stored with all files.
                UpdateControls();
            }
        }

        #endregion

        private DFExclusionMode Mode
        {
            get
            {
                // FromFolder is the fallback when neither rbFile nor rbAllDrives is checked.
                if (rbFile.Checked)
                    return DFExclusionMode.File;
                if (rbAllDrives.Checked)
                    return DFExclusionMode.FromAllDrives;
                return DFExclusionMode.FromFolder;
            }
        }

        /// <summary>
        /// Each path box and option is enabled only for the mode it belongs to. A single file has
        /// no file types; all drives take only listed file types, since excluding every file of
        /// every drive leaves nothing to defragment.
        /// </summary>
        private void UpdateControls()
        {
            DFExclusionMode mode = Mode;
            // This must come before the enabled states below, which read rbFileTypes.Checked.
            // Checking it raises CheckedChanged and re-enters this method once; that inner pass
            // finds it checked, so it does not loop.
            if (mode == DFExclusionMode.FromAllDrives && !rbFileTypes.Checked)
                rbFileTypes.Checked = true;

            txtFolder.Enabled = mode == DFExclusionMode.FromFolder;
            txtFile.Enabled = mode == DFExclusionMode.File;
            gbFileTypes.Enabled = mode != DFExclusionMode.File;
            // rbAllFiles is enabled only for a folder, so an all-drives entry cannot switch back
            // to all files.
            rbAllFiles.Enabled = mode == DFExclusionMode.FromFolder;
            txtExtensions.Enabled = rbFileTypes.Checked;
            gbOptions.Enabled = mode == DFExclusionMode.FromFolder;
            // Listed file types need at least one entry.
            btnOk.Enabled = mode == DFExclusionMode.File || !rbFileTypes.Checked || txtExtensions.Text.Trim().Length > 0;
        }

        private void Controls_Changed(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DFExclusionMode mode = Mode;
            // Only the active mode's path is checked; all-drives entries have none and close at
            // once. The text is trimmed the same way the ExcludeItem getter stores it.
            if (mode == DFExclusionMode.FromFolder && !CCFolderEditForm.IsValidPath(txtFolder.Text.Trim(), false))
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.CC_Settings_FolderPathNotValid], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
                txtFolder.Focus();
                // Returning without setting DialogResult keeps the dialog open, with focus on the
                // rejected path.
                return;
            }
            if (mode == DFExclusionMode.File && !CCFolderEditForm.IsValidPath(txtFile.Text.Trim(), true))
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.CC_Settings_FilenameInvalid_DialogText], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
                txtFile.Focus();
                return;
            }

            // Setting DialogResult closes the modal dialog; the caller reads ExcludeItem then.
            DialogResult = DialogResult.OK;
        }

        private static CheckEdit CreateRadio(string caption, int left, int top)
        {
            CheckEdit radio = new CheckEdit();
            radio.Location = new Point(left, top);
            radio.Size = new Size(350, 19);
            radio.Properties.Caption = caption;
            radio.Properties.CheckStyle = CheckStyles.Radio;
            // Every radio made here gets group index 0, so checking one unchecks the others of
            // that index in the same container. The mode radios on the form and the two type
            // radios in gbFileTypes therefore act as separate sets.
            radio.Properties.RadioGroupIndex = 0;
            return radio;
        }

        /// <summary>
        /// Of the two type radios, only rbFileTypes has a CheckedChanged handler; it also fires
        /// when rbAllFiles takes the check from it. The path boxes have no change handler, since
        /// OK's enabled state depends only on the extensions box. btnOk has no DialogResult, so
        /// Enter goes through btnOk_Click's checks.
        /// </summary>
        private void InitializeComponent()
        {
            rbAllDrives = CreateRadio(CultureManager.Strings[TRS.DF_EXCLUDEDFRM_AllDrives], 12, 12);
            rbDriveOrFolder = CreateRadio(CultureManager.Strings[TRS.DF_EXCLUDEDFRM_DriveOrFolder], 12, 36);
            txtFolder = new PFTextBoxControl();
            rbFile = CreateRadio(CultureManager.Strings[TRS.DF_EXCLUDEDFRM_File], 12, 86);
            txtFile = new PFTextBoxControl();
            gbFileTypes = new GroupControl();
            rbAllFiles = CreateRadio(CultureManager.Strings[TRS.DF_EXCLUDEDFRM_AllFiles], 10, 24);
            rbFileTypes = CreateRadio(CultureManager.Strings[TRS.DF_EXCLUDEDFRM_rdbtnFileTypes], 10, 48);
            txtExtensions = new PFTextBoxControl();
            lblExtensionExample = new LabelControl();
            gbOptions = new GroupControl();
            cbRecurseSubfolders = new CheckEdit();
            btnOk = new PFSimpleButton();
            btnCancel = new PFSimpleButton();
            SuspendLayout();

            rbAllDrives.TabIndex = 0;
            rbAllDrives.CheckedChanged += new EventHandler(Controls_Changed);
            rbDriveOrFolder.TabIndex = 1;
            rbDriveOrFolder.CheckedChanged += new EventHandler(Controls_Changed);
            txtFolder.Location = new Point(30, 60);
            txtFolder.Size = new Size(358, 20);
            txtFolder.TabIndex = 2;
            rbFile.TabIndex = 3;
            rbFile.CheckedChanged += new EventHandler(Controls_Changed);
            txtFile.Location = new Point(30, 110);
            txtFile.Size = new Size(358, 20);
            txtFile.TabIndex = 4;

            rbFileTypes.CheckedChanged += new EventHandler(Controls_Changed);
            txtExtensions.Location = new Point(30, 72);
            txtExtensions.Size = new Size(334, 20);
            txtExtensions.TextChanged += new EventHandler(Controls_Changed);
            lblExtensionExample.Location = new Point(30, 96);
            lblExtensionExample.AutoSize = true;
            lblExtensionExample.Text = CultureManager.Strings[TRS.DF_EXCLUDEDFRM_Example];

            gbFileTypes.Text = CultureManager.Strings[TRS.DF_EXCLUDEDFRM_FileTypes];
            gbFileTypes.Location = new Point(12, 142);
            gbFileTypes.Size = new Size(376, 120);
            gbFileTypes.TabIndex = 5;
            gbFileTypes.Controls.Add(rbAllFiles);
            gbFileTypes.Controls.Add(rbFileTypes);
            gbFileTypes.Controls.Add(txtExtensions);
            gbFileTypes.Controls.Add(lblExtensionExample);

            cbRecurseSubfolders.Location = new Point(10, 24);
            cbRecurseSubfolders.Size = new Size(350, 19);
            cbRecurseSubfolders.Properties.Caption = CultureManager.Strings[TRS.DF_EXCLUDEDFRM_RecurseSubfolders];

            gbOptions.Text = CultureManager.Strings[TRS.DF_EXCLUDEDFRM_Options];
            gbOptions.Location = new Point(12, 274);
            gbOptions.Size = new Size(376, 52);
            gbOptions.TabIndex = 6;
            gbOptions.Controls.Add(cbRecurseSubfolders);

            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new Point(232, 338);
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 7;
            btnOk.Text = CultureManager.Strings[TRS.BTN_OK];
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 338);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 8;
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 373);
            Controls.Add(rbAllDrives);
            Controls.Add(rbDriveOrFolder);
            Controls.Add(txtFolder);
            Controls.Add(rbFile);
            Controls.Add(txtFile);
            Controls.Add(gbFileTypes);
            Controls.Add(gbOptions);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = CultureManager.Strings[TRS.DF_SETTINGSFRM_Tab_Exclude];
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
