using System;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Connection;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Entities;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.UI.Controls;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    /// <summary>
    /// Adds a connection to a management service to the model, or edits the name and connection
    /// properties of one in place: name, host, port, password and whether to connect
    /// automatically. OK closes with DialogResult.OK only when the name is not blank and unique
    /// among the model's services, the host is not blank and the port is a number from 1 to 65535;
    /// it then writes the console's settings, which keep the model's connections.
    /// </summary>
    public class ConnectionPropertiesForm : XtraForm
    {
        public enum ActionMode { AddConnection, EditConnection }

        private LabelControl lblName;
        private PFTextBoxControl txtName;
        private LabelControl lblHost;
        private PFTextBoxControl txtHost;
        private LabelControl lblPort;
        private PFTextBoxControl txtPort;
        private LabelControl lblPassword;
        private PFTextBoxControl txtPassword;
        private PFSimpleButton btnShowPassword;
        private CheckEdit chkAutoConnect;
        private PFSimpleButton btnOk;
        private PFSimpleButton btnCancel;

        private Model model;
        private IGeneralACService acService;
        private ActionMode mode;
        private ConnectionProperties savedProperties;

        public ConnectionPropertiesForm()
        {
            InitializeComponent();
            SetStrings();
        }

        #region Public API

        /// <summary>
        /// In AddConnection mode acService is not used: OK creates the service and adds it to the
        /// model. In EditConnection mode the form shows acService's values and OK writes them back
        /// to it.
        /// </summary>
        public void Initialize(Model model, IGeneralACService acService, ActionMode mode)
        {
            if (mode == ActionMode.EditConnection && acService == null)
                throw new ArgumentNullException("acService");

            this.model = model;
            this.mode = mode;
            this.acService = mode == ActionMode.EditConnection ? acService : null;

            if (this.acService != null)
            {
                ConnectionProperties properties = this.acService.ConnectionProperties;
                txtName.Text = this.acService.Name ?? string.Empty;
                txtHost.Text = properties.Host ?? string.Empty;
                txtPort.Text = properties.Port.ToString();
                txtPassword.Text = Helper.SecureStringToString(properties.Password) ?? string.Empty;
                chkAutoConnect.Checked = properties.AutomaticallyConnect;
            }
            else
            {
                chkAutoConnect.Checked = true;
            }
            SetStrings();
        }

        /// <summary>
        /// The properties saved by OK. Before OK (or after Cancel) the edited service's current
        /// properties, or null in AddConnection mode.
        /// </summary>
        public ConnectionProperties ConnectionProperties
        {
            get
            {
                if (savedProperties != null)
                    return new ConnectionProperties(savedProperties);
                return acService != null ? acService.ConnectionProperties : null;
            }
        }

        /// <summary>
        /// The edited service; in AddConnection mode the service OK created and added to the model
        /// (null until then). Still readable after Cleanup.
        /// </summary>
        public IGeneralACService AcService
        {
            get { return acService; }
        }

        public void Cleanup()
        {
            txtPassword.Text = string.Empty;
            Dispose();
        }

        #endregion

        private bool PasswordHidden
        {
            get { return txtPassword.Properties.PasswordChar != '\0'; }
        }

        private void SetStrings()
        {
            Text = CultureManager.Strings[mode == ActionMode.EditConnection ? TRS.CONNECTIONPROPERTIESFRM_FormTitleEditNetwork : TRS.CONNECTIONPROPERTIESFRM_FormTitle_AddNetwork];
            lblName.Text = CultureManager.Strings[TRS.CONNECTIONPROPERTIESFRM_ConnectionName];
            lblHost.Text = CultureManager.Strings[TRS.CONNECTIONPROPERTIESFRM_HostName];
            lblPort.Text = CultureManager.Strings[TRS.CONNECTIONPROPERTIESFRM_Port];
            lblPassword.Text = CultureManager.Strings[TRS.CONNECTIONPROPERTIESFRM_Password];
            btnShowPassword.Text = CultureManager.Strings[PasswordHidden ? TRS.CONNECTIONPROPERTIESFRM_ShowPassword : TRS.CONNECTIONPROPERTIESFRM_HidePassword];
            chkAutoConnect.Properties.Caption = CultureManager.Strings[TRS.CONNECTIONPROPERTIESFRM_AutoConnect];
            btnOk.Text = CultureManager.Strings[TRS.BTN_OK];
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];
        }

        /// <summary>
        /// Another service of the model has this name; names compare as Model.Exists compares
        /// them (current culture, ignoring case). The edited service itself does not count.
        /// </summary>
        private bool IsNameTaken(string name)
        {
            if (model == null)
                return false;
            foreach (IGeneralACService service in model.ACServices)
            {
                if (service != null && service != acService &&
                    string.Compare(service.Name, name, StringComparison.CurrentCultureIgnoreCase) == 0)
                    return true;
            }
            return false;
        }

        private bool Refuse(TRS message, Control control)
        {
            ControlsHelper.MessageBox(CultureManager.Strings[message], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
            control.Focus();
            return false;
        }

        private bool ValidateInput(out int port)
        {
            port = 0;
            string name = txtName.Text.Trim();
            if (name.Length == 0)
                return Refuse(TRS.CONNECTIONPROPERTIESFRM_NameCannotBeEmptyOrOnlyWhiteSpace, txtName);
            if (IsNameTaken(name))
                return Refuse(TRS.CONNECTIONPROPERTIESFRM_NameMustBeUnique, txtName);
            if (txtHost.Text.Trim().Length == 0)
                return Refuse(TRS.CONNECTIONPROPERTIESFRM_HostnameCannotBeEmptyOrOnlyWhiteSpace, txtHost);
            if (!int.TryParse(txtPort.Text.Trim(), out port) || port < 1 || port > 65535)
                return Refuse(TRS.CONNECTIONPROPERTIESFRM_PortMustBeInteger, txtPort);
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int port;
            if (!ValidateInput(out port))
                return;

            string name = txtName.Text.Trim();
            // A new SecureString each time: copies of the old properties (the caller keeps one to
            // compare) share the old password object.
            ConnectionProperties properties = new ConnectionProperties(txtHost.Text.Trim(), port)
            {
                Password = Helper.CreateSecureString(txtPassword.Text),
                AutomaticallyConnect = chkAutoConnect.Checked
            };

            if (mode == ActionMode.AddConnection)
            {
                AdministratorModel service = new AdministratorModel();
                service.Name = name;
                service.Initialize(properties);
                acService = service;
                // The tag is the service's extra info, as for the services loaded from the settings.
                if (model != null)
                    model.AddACService(service, false, 0, false, new AcServiceExtraInfo());
            }
            else
            {
                // Name fires NameChanged on every assignment, so it is set only when it changed.
                if (acService.Name != name)
                    acService.Name = name;
                acService.Initialize(properties);
            }

            savedProperties = properties;
            // The saved connections changed, so the settings are written right away (as a delete does).
            SettingsHelper.SaveSettings(false);
            DialogResult = DialogResult.OK;
        }

        private void btnShowPassword_Click(object sender, EventArgs e)
        {
            txtPassword.Properties.PasswordChar = PasswordHidden ? '\0' : '*';
            SetStrings();
        }

        private static LabelControl CreateLabel(int top)
        {
            LabelControl label = new LabelControl();
            label.Location = new Point(12, top + 3);
            label.AutoSizeMode = LabelAutoSizeMode.None;
            label.Size = new Size(110, 16);
            return label;
        }

        private static PFTextBoxControl CreateTextBox(int top, int width, int tabIndex)
        {
            PFTextBoxControl box = new PFTextBoxControl();
            box.Location = new Point(128, top);
            box.Size = new Size(width, 20);
            box.TabIndex = tabIndex;
            return box;
        }

        private void InitializeComponent()
        {
            lblName = CreateLabel(12);
            txtName = CreateTextBox(12, 252, 0);
            lblHost = CreateLabel(40);
            txtHost = CreateTextBox(40, 252, 1);
            lblPort = CreateLabel(68);
            txtPort = CreateTextBox(68, 80, 2);
            lblPassword = CreateLabel(96);
            txtPassword = CreateTextBox(96, 166, 3);
            btnShowPassword = new PFSimpleButton();
            chkAutoConnect = new CheckEdit();
            btnOk = new PFSimpleButton();
            btnCancel = new PFSimpleButton();
            SuspendLayout();

            txtName.Properties.MaxLength = 255;
            txtHost.Properties.MaxLength = 255;
            txtPort.Properties.MaxLength = 5;
            txtPassword.Properties.PasswordChar = '*';

            btnShowPassword.Location = new Point(300, 95);
            btnShowPassword.Size = new Size(80, 23);
            btnShowPassword.TabIndex = 4;
            btnShowPassword.Click += new EventHandler(btnShowPassword_Click);

            chkAutoConnect.Location = new Point(128, 126);
            chkAutoConnect.Size = new Size(252, 19);
            chkAutoConnect.TabIndex = 5;

            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new Point(224, 160);
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 6;
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(305, 160);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 7;

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(392, 195);
            Controls.Add(lblName);
            Controls.Add(txtName);
            Controls.Add(lblHost);
            Controls.Add(txtHost);
            Controls.Add(lblPort);
            Controls.Add(txtPort);
            Controls.Add(lblPassword);
            Controls.Add(txtPassword);
            Controls.Add(btnShowPassword);
            Controls.Add(chkAutoConnect);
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
