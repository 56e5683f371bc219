/*
 * Dialog for one folder entry of the cleaner's include or exclude list. Its public properties read
 * and write the controls directly, so the only state kept apart is doEdit and showRecurseOption.
 * Changing the file-type radio or the extensions text runs UpdateControls, which enables the
 * extensions box and OK. Clicking OK then checks the path with IsValidPath, which CCFileEditForm
 * also calls for file paths. ShowRecurseOption resizes the window from the layout set in
 * InitializeComponent, so the group positions and heights there must stay in step with it.
 */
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
    /// Adds or edits a folder of the cleaner's include or exclude list: its full path on the host,
    /// which files in it count (all, or the listed file types) and, for include folders, how deep
    /// the cleaning goes. OK closes with DialogResult.OK only when the path is a valid folder path.
    /// </summary>
    public class CCFolderEditForm : XtraForm
    {
        private PFTextBoxControl txtPath;
        private GroupControl gbFileTypes;
        private CheckEdit rbAllFiles;
        private CheckEdit rbFileTypes;
        private PFTextBoxControl txtExtensions;
        private LabelControl lblExtensionExample;
        private GroupControl gbOptions;
        private CheckEdit rbFilesOnly;
        private CheckEdit rbFilesSubfolders;
        private CheckEdit rbFilesSubfoldersItself;
        private PFSimpleButton btnOk;
        private PFSimpleButton btnCancel;

        private bool doEdit;
        /// <summary>
        /// Starts true to match the designer layout, where gbOptions is visible and counted in the
        /// 317-pixel client height. The setter compares against it so the window is resized only on
        /// a real change.
        /// </summary>
        private bool showRecurseOption = true;

        public CCFolderEditForm()
        {
            InitializeComponent();

            // Only rbFileTypes raises FileTypes_Changed, and it stays unchecked here.
            // UpdateControls is therefore called by hand so the extensions box starts disabled.
            rbAllFiles.Checked = true;
            rbFilesSubfolders.Checked = true;
            DoEdit = false;
            UpdateControls();
        }

        #region Public API

        /// <summary>
        /// True when an existing folder is edited, false when a new one is added; it picks the
        /// window title.
        /// </summary>
        public bool DoEdit
        {
            get { return doEdit; }
            set
            {
                doEdit = value;
                Text = CultureManager.Strings[value ? TRS.CC_Settings_EditFolder_FormName : TRS.CC_Settings_AddFolder];
            }
        }

        /// <summary>
        /// Shows the recurse options (include folders) or hides them (exclude folders). The window
        /// grows or shrinks by their height, and the buttons, anchored to its bottom, follow.
        /// </summary>
        public bool ShowRecurseOption
        {
            get { return showRecurseOption; }
            set
            {
                // Resizing only when the value changes keeps repeated sets from shrinking the
                // window twice. With the designer layout the delta is (176+100) - (44+120) = 112,
                // so hiding takes the client height from 317 to 205 and moves the bottom-anchored
                // buttons from 282 to 170. gbOptions keeps its place, so the delta is the same in
                // both directions.
                if (value != showRecurseOption)
                {
                    int height = gbOptions.Bottom - gbFileTypes.Bottom;
                    ClientSize = new Size(ClientSize.Width, ClientSize.Height + (value ? height : -height));
                }
                showRecurseOption = value;
                gbOptions.Visible = value;
            }
        }

        /// <summary>
        /// The folder's full path, without surrounding blanks.
        /// </summary>
        public string Path
        {
            get { return txtPath.Text.Trim(); }
            set { txtPath.Text = value ?? string.Empty; }
        }

        /// <summary>
        /// All files or only the file types listed in Extensions (Custom).
        /// </summary>
        public ExtensionMode ExtensionsMode
        {
            get { return rbFileTypes.Checked ? ExtensionMode.Custom : ExtensionMode.All; }
            set
            {
                if (value == ExtensionMode.Custom)
                    rbFileTypes.Checked = true;
                else
                    rbAllFiles.Checked = true;
            }
        }

        /// <summary>
        /// The file types as typed, for example "*.tmp;*.log".
        /// </summary>
        public string Extensions
        {
            get { return txtExtensions.Text.Trim(); }
            set { txtExtensions.Text = value ?? string.Empty; }
        }

        /// <summary>
        /// Any value other than FilesOnly or FilesSubfoldersItself maps to FilesSubfolders, both on
        /// read and on write.
        /// </summary>
        public RecurseMode Recurse
        {
            get
            {
                if (rbFilesOnly.Checked)
                    return RecurseMode.FilesOnly;
                if (rbFilesSubfoldersItself.Checked)
                    return RecurseMode.FilesSubfoldersItself;
                return RecurseMode.FilesSubfolders;
            }
            set
            {
                if (value == RecurseMode.FilesOnly)
                    rbFilesOnly.Checked = true;
                else if (value == RecurseMode.FilesSubfoldersItself)
                    rbFilesSubfoldersItself.Checked = true;
                else
                    rbFilesSubfolders.Checked = true;
            }
        }

        #endregion

        /// <summary>
        /// True for a full Windows folder path on a drive, such as "C:\" or "C:\Temp\Logs\"; with
        /// isFile the path must name a file, such as "C:\Temp\a.log". Names may not be empty or
        /// hold the characters Windows refuses in names, wildcards included.
        /// </summary>
        internal static bool IsValidPath(string path, bool isFile)
        {
            // Anything shorter than three characters cannot hold a drive prefix such as C:\.
            if (string.IsNullOrEmpty(path) || path.Length < 3)
                return false;

            char drive = char.ToUpperInvariant(path[0]);
            if (drive < 'A' || drive > 'Z' || path[1] != ':' || path[2] != '\\')
                return false;

            // Some examples. C:\Temp\Logs\ as a folder leaves Temp\Logs once its single trailing
            // backslash is cut. C:\ leaves nothing, which is valid as a folder but not as a file.
            // C:\Temp\ as a file keeps its backslash and splits into Temp and an empty name, so it
            // fails.
            string rest = path.Substring(3);
            if (!isFile && rest.EndsWith("\\"))
                rest = rest.Substring(0, rest.Length - 1);
            if (rest.Length == 0)
                return !isFile;

            foreach (string name in rest.Split('\\'))
            {
                // The empty-name test catches doubled backslashes, such as C:\Temp\\ given as a
                // folder. The colon in the list refuses a second drive prefix inside the path.
                if (name.Length == 0 || name.IndexOfAny("<>:\"/|?*".ToCharArray()) >= 0)
                    return false;
                foreach (char c in name)
                {
                    // Characters below space are the control characters, which are refused in
                    // names as well.
                    if (c < ' ')
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Keeps OK and the extensions box in step with the file-type choice. Extensions trims its
        /// text, so text of blanks alone counts as empty and still disables OK.
        /// </summary>
        private void UpdateControls()
        {
            txtExtensions.Enabled = rbFileTypes.Checked;
            // Listed file types need at least one entry.
            btnOk.Enabled = !rbFileTypes.Checked || Extensions.Length > 0;
        }

        /// <summary>
        /// Wired to both rbFileTypes.CheckedChanged and txtExtensions.TextChanged, so OK's state
        /// follows each keystroke as well as each radio change.
        /// </summary>
        private void FileTypes_Changed(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Passing false lets a folder path end in one backslash. On failure the dialog stays
            // open, with focus back on the path box.
            if (!IsValidPath(Path, false))
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.CC_Settings_FolderPathNotValid], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
                txtPath.Focus();
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private static CheckEdit CreateRadio(string caption, int top)
        {
            CheckEdit radio = new CheckEdit();
            radio.Location = new Point(10, top);
            radio.Size = new Size(350, 19);
            radio.Properties.Caption = caption;
            radio.Properties.CheckStyle = CheckStyles.Radio;
            radio.Properties.RadioGroupIndex = 0;
            return radio;
        }

        /// <summary>
        /// The positions here feed ShowRecurseOption: gbFileTypes ends at 164 and gbOptions at 276.
        /// The buttons at 282 are anchored to the bottom, so they move when the client height
        /// changes.
        /// </summary>
        private void InitializeComponent()
        {
            txtPath = new PFTextBoxControl();
            gbFileTypes = new GroupControl();
            rbAllFiles = CreateRadio(CultureManager.Strings[TRS.CC_Settings_AllFiles], 24);
            rbFileTypes = CreateRadio(CultureManager.Strings[TRS.CC_Settings_rdbtnFileTypes], 48);
            txtExtensions = new PFTextBoxControl();
            lblExtensionExample = new LabelControl();
            gbOptions = new GroupControl();
            rbFilesOnly = CreateRadio(CultureManager.Strings[TRS.CC_Settings_IncludeFilesOnly], 24);
            rbFilesSubfolders = CreateRadio(CultureManager.Strings[TRS.CC_Settings_IncludeFilesSubfolder], 48);
            rbFilesSubfoldersItself = CreateRadio(CultureManager.Strings[TRS.CC_Settings_IncludeFilesSubfolderFolder], 72);
            btnOk = new PFSimpleButton();
            btnCancel = new PFSimpleButton();
            SuspendLayout();

            txtPath.Location = new Point(12, 12);
            txtPath.Size = new Size(376, 20);
            txtPath.TabIndex = 0;

            txtExtensions.Location = new Point(30, 72);
            txtExtensions.Size = new Size(334, 20);
            txtExtensions.TextChanged += new EventHandler(FileTypes_Changed);
            lblExtensionExample.Location = new Point(30, 96);
            lblExtensionExample.AutoSize = true;
            lblExtensionExample.Text = CultureManager.Strings[TRS.CC_Settings_ExtentionExample];
            rbFileTypes.CheckedChanged += new EventHandler(FileTypes_Changed);

            gbFileTypes.Text = CultureManager.Strings[TRS.FileTypes];
            gbFileTypes.Location = new Point(12, 44);
            gbFileTypes.Size = new Size(376, 120);
            gbFileTypes.TabIndex = 1;
            gbFileTypes.Controls.Add(rbAllFiles);
            gbFileTypes.Controls.Add(rbFileTypes);
            gbFileTypes.Controls.Add(txtExtensions);
            gbFileTypes.Controls.Add(lblExtensionExample);

            gbOptions.Text = CultureManager.Strings[TRS.Options];
            gbOptions.Location = new Point(12, 176);
            gbOptions.Size = new Size(376, 100);
            gbOptions.TabIndex = 2;
            gbOptions.Controls.Add(rbFilesOnly);
            gbOptions.Controls.Add(rbFilesSubfolders);
            gbOptions.Controls.Add(rbFilesSubfoldersItself);

            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new Point(232, 282);
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 3;
            btnOk.Text = CultureManager.Strings[TRS.BTN_OK];
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 282);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 4;
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 317);
            Controls.Add(txtPath);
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
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
