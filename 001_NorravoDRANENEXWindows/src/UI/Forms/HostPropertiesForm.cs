/*
 * Builds a HostSettings from the dialog's controls and hands it to the general plugin, either to
 * add a new host to a group or to change an existing host. Initialize fills the controls from the
 * host's settings, or leaves a new host at its defaults. The change handlers keep enablement in
 * step through UpdateControls, and the endpoint list holds Endpoint items that BuildSettings
 * splits into IP addresses and host names. btnOk_Click checks the name and that at least one
 * endpoint exists, then runs AddHost or EditSettings inside a ModalActionForm. It sets
 * DialogResult to OK only when that action ended without error and was not cancelled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Plugins;
using Norravo.DRANENEX.Windows.Helpers;
using Norravo.DRANENEX.Windows.UI.Controls;

namespace Norravo.DRANENEX.Windows.UI.Forms
{
    /// <summary>
    /// Adds a host to a group (Initialize(null, group)) or shows and edits an existing host
    /// (Initialize(host, host.Group)): its name, its endpoints (IP addresses and host names, at
    /// least one), its port (default or given), its credentials (inherited from the group or its
    /// own user name and password) and whether it is a non-Windows host. OK sends the settings to
    /// the service (AddHost or EditSettings) behind a ModalActionForm and closes only when the
    /// service accepted them.
    /// </summary>
    public class HostPropertiesForm : XtraForm
    {
        /// <summary>
        /// One line of the endpoint list: an IP address or a host name, with its default flag.
        /// </summary>
        private class Endpoint
        {
            /// <summary>
            /// Shown in the list through ToString. An IP added with the Add IP button is stored in
            /// its normalized form, while entries loaded by Initialize keep the text the settings
            /// had.
            /// </summary>
            public string Text;
            public bool IsIP;
            /// <summary>
            /// Entries added by hand start false, so only loaded entries can carry true;
            /// BuildSettings promotes the first entry of each kind when none is set.
            /// </summary>
            public bool IsDefault;

            public override string ToString()
            {
                return Text;
            }
        }

        private PFXtraTabControl tabMain;
        private PFXtraTabPage tpGeneral;
        private PFXtraTabPage tpCredentials;
        private PFXtraTabPage tpAdvanced;

        private GroupControl gbHostDetails;
        private LabelControl lblHostName;
        private PFTextBoxControl txtHostName;
        private LabelControl lblNameDescription;
        private LabelControl lblIPAddresses;
        private ListBoxControl lbEndpoints;
        private LabelControl lblEndpointPrompt;
        private PFTextBoxControl txtEndpoint;
        private PFSimpleButton btnAddIP;
        private PFSimpleButton btnAddHostName;
        private PFSimpleButton btnDelete;
        private CheckEdit cbDefaultPort;
        private LabelControl lblPort;
        private PFUpDownControl spPort;

        private GroupControl gbCredentials;
        private CheckEdit rbInherit;
        private CheckEdit rbCustom;
        private LabelControl lblUserName;
        private PFTextBoxControl txtUserName;
        private LabelControl lblPassword;
        private PFTextBoxControl txtPassword;

        private CheckEdit cbNonWindowsHost;

        private PFSimpleButton btnOk;
        private PFSimpleButton btnCancel;

        /// <summary>
        /// Null when adding a new host. When editing, its Settings.Guid is copied into the new
        /// settings so they refer to the same host.
        /// </summary>
        private IGeneralHost host;
        /// <summary>
        /// The target of AddHost; it is only used when host is null.
        /// </summary>
        private IGeneralGroup group;
        /// <summary>
        /// Looked up once in the constructor. When it is null, OK passes validation and then
        /// returns without doing anything.
        /// </summary>
        private IGeneralPlugin generalPlugin;

        public HostPropertiesForm()
        {
            InitializeComponent();
            SetStrings();

            generalPlugin = PluginManager.Instance.GetPlugin<IGeneralPlugin>();
            // Defaults for a new host are the default port and inherited credentials; Initialize
            // overrides them from existing settings.
            cbDefaultPort.Checked = true;
            rbInherit.Checked = true;
            // With the entry box empty, both Add buttons start disabled, and so do the port and
            // credential fields.
            UpdateControls();
        }

        #region Public API

        /// <summary>
        /// host null: a new host for group. Otherwise the form shows host's settings and OK saves
        /// them for host.
        /// </summary>
        public void Initialize(IGeneralHost host, IGeneralGroup group)
        {
            this.host = host;
            this.group = group;

            Text = CultureManager.Strings[host == null ? TRS.HOSTPROPERTIESFRM_AddNewHost : TRS.HOSTPROPERTIESFRM_FormTitle];

            // The list is cleared first so that a second call does not stack entries. The other
            // controls are not reset, so on a new host they keep the constructor defaults or
            // whatever they held before.
            lbEndpoints.Items.Clear();
            HostSettings settings = host != null ? host.Settings : null;
            if (settings == null)
            {
                UpdateControls();
                return;
            }

            txtHostName.Text = settings.Name ?? string.Empty;
            if (settings.IPAddresses != null)
            {
                // IPs are listed before host names and entries with empty text are skipped. Loaded
                // IPs are neither checked by IsValidIP nor normalized.
                foreach (IPAddressEx ip in settings.IPAddresses)
                {
                    if (ip != null && !string.IsNullOrEmpty(ip.IP))
                        lbEndpoints.Items.Add(new Endpoint { Text = ip.IP, IsIP = true, IsDefault = ip.IsDefault });
                }
            }
            if (settings.NSNames != null)
            {
                foreach (NSName name in settings.NSNames)
                {
                    if (name != null && !string.IsNullOrEmpty(name.Name))
                        lbEndpoints.Items.Add(new Endpoint { Text = name.Name, IsIP = false, IsDefault = name.IsDefault });
                }
            }

            // A port of zero or below means the default, so the box is ticked and spPort keeps its
            // current value. For example, Port 0 leaves the box checked, while Port 8080 unticks
            // it and shows 8080.
            cbDefaultPort.Checked = settings.Port <= 0;
            if (settings.Port > 0)
                spPort.Value = settings.Port;

            // Any mode other than Custom is shown as Inherit; the two radios share a group, so
            // ticking one unticks the other.
            if (settings.CredentialsMode == CredentialsMode.Custom)
                rbCustom.Checked = true;
            else
                rbInherit.Checked = true;
            // Stored credentials are filled in even in Inherit mode, but the fields stay disabled
            // and BuildSettings drops them unless Custom is chosen.
            if (settings.Credentials != null)
            {
                txtUserName.Text = settings.Credentials.Username ?? string.Empty;
                txtPassword.Text = settings.Credentials.Password ?? string.Empty;
            }

            cbNonWindowsHost.Checked = settings.IsNonWindowsHost;
            UpdateControls();
        }

        public void Cleanup()
        {
            // Only the references are dropped; the form is not disposed here.
            host = null;
            group = null;
        }

        #endregion

        private void SetStrings()
        {
            // Initialize later replaces this title with the add or edit title.
            Text = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_FormTitle];
            tpGeneral.Text = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_Tab_General];
            tpCredentials.Text = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_Tab_Credentials];
            tpAdvanced.Text = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_Tab_Advanced];

            gbHostDetails.Text = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_General_HostDetails];
            lblHostName.Text = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_General_HostName];
            lblNameDescription.Text = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_General_NameDisplayedDescription];
            lblIPAddresses.Text = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_General_IPAddresses];
            lblEndpointPrompt.Text = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_General_IPAddressesPrompt];
            btnAddIP.Text = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_Popup_AddIP];
            btnAddHostName.Text = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_Popup_AddHostName];
            btnDelete.Text = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_Popup_Delete];
            cbDefaultPort.Properties.Caption = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_General_DefaultPort];
            lblPort.Text = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_General_Port];

            gbCredentials.Text = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_Credentials_Credentials];
            rbInherit.Properties.Caption = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_Credentials_Inherit];
            rbCustom.Properties.Caption = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_Credentials_Custom];
            lblUserName.Text = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_Credentials_UserName];
            lblPassword.Text = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_Credentials_Password];

            cbNonWindowsHost.Properties.Caption = CultureManager.Strings[TRS.HOSTPROPERTIESFRM_Advanced_NonWindowsHost];

            btnOk.Text = CultureManager.Strings[TRS.BTN_OK];
            btnCancel.Text = CultureManager.Strings[TRS.BTN_Cancel];
        }

        private void UpdateControls()
        {
            // Every enablement is recomputed from the current control state, so the call order of
            // the handlers does not matter.
            string entry = txtEndpoint.Text.Trim();
            btnAddIP.Enabled = IsValidIP(entry);
            btnAddHostName.Enabled = entry.Length > 0;
            btnDelete.Enabled = lbEndpoints.SelectedItem != null;
            // The port is editable only when the default-port box is unticked, and the user name
            // and password only in Custom mode.
            spPort.Enabled = !cbDefaultPort.Checked;
            txtUserName.Enabled = rbCustom.Checked;
            txtPassword.Enabled = rbCustom.Checked;
        }

        /// <summary>
        /// One handler is shared by the entry text, the list selection, the port checkbox and both
        /// radios, as wired in InitializeComponent.
        /// </summary>
        private void Controls_Changed(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// A dotted IPv4 address: four numbers from 0 to 255.
        /// </summary>
        private static bool IsValidIP(string text)
        {
            // Null becomes empty, which splits into one part and fails the count check; "1.2.3"
            // also fails with three parts.
            string[] parts = (text ?? string.Empty).Split('.');
            if (parts.Length != 4)
                return false;
            foreach (string part in parts)
            {
                int value;
                if (part.Length == 0 || part.Length > 3 || !int.TryParse(part, out value) || value < 0 || value > 255)
                    return false;
                foreach (char c in part)
                {
                    if (c < '0' || c > '9')
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The address with its numbers written plainly, so "010.0.0.1" and "10.0.0.1" are one.
        /// </summary>
        private static string NormalizeIP(string text)
        {
            string[] parts = text.Split('.');
            for (int i = 0; i < parts.Length; i++)
                parts[i] = int.Parse(parts[i]).ToString();
            return string.Join(".", parts);
        }

        private Endpoint FindEndpoint(string text, bool isIP)
        {
            foreach (Endpoint endpoint in lbEndpoints.Items)
            {
                // Only entries of the same kind are compared, ignoring case, so an IP and a host
                // name with identical text can both be listed.
                if (endpoint.IsIP == isIP && string.Equals(endpoint.Text, text, StringComparison.OrdinalIgnoreCase))
                    return endpoint;
            }
            return null;
        }

        private void AddEndpoint(string text, bool isIP)
        {
            if (FindEndpoint(text, isIP) != null)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[isIP ? TRS.HOSTPROPERTIESFRM_IPExistsOnList : TRS.HOSTPROPERTIESFRM_HostNameExistsOnList],
                                          Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning, this);
                // The typed text is left in place after the warning so the user can correct it.
                txtEndpoint.Focus();
                return;
            }

            Endpoint endpoint = new Endpoint { Text = text, IsIP = isIP };
            lbEndpoints.Items.Add(endpoint);
            // Selecting the new entry raises SelectedIndexChanged, which enables Delete. Clearing
            // the box then disables both Add buttons through UpdateControls.
            lbEndpoints.SelectedItem = endpoint;
            txtEndpoint.Text = string.Empty;
            UpdateControls();
        }

        private void btnAddIP_Click(object sender, EventArgs e)
        {
            string text = txtEndpoint.Text.Trim();
            if (IsValidIP(text))
                AddEndpoint(NormalizeIP(text), true);
        }

        private void btnAddHostName_Click(object sender, EventArgs e)
        {
            string text = txtEndpoint.Text.Trim();
            if (text.Length > 0)
                AddEndpoint(text, false);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Endpoint endpoint = lbEndpoints.SelectedItem as Endpoint;
            if (endpoint == null)
                return;

            string prompt = CultureManager.Strings[endpoint.IsIP ? TRS.HOSTPROPERTIESFRM_SureDeleteIPAddress : TRS.HOSTPROPERTIESFRM_SureDeleteNSName];
            // The question text depends on the entry kind, and any answer other than Yes keeps the
            // entry.
            if (ControlsHelper.MessageBox(prompt, Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, this) != DialogResult.Yes)
                return;

            lbEndpoints.Items.Remove(endpoint);
            UpdateControls();
        }

        /// <summary>
        /// The settings as the form shows them. The first IP address (and the first host name) is
        /// the default one when none of them is.
        /// </summary>
        private HostSettings BuildSettings()
        {
            List<IPAddressEx> ips = new List<IPAddressEx>();
            List<NSName> names = new List<NSName>();
            foreach (Endpoint endpoint in lbEndpoints.Items)
            {
                if (endpoint.IsIP)
                    ips.Add(new IPAddressEx { IP = endpoint.Text, IsDefault = endpoint.IsDefault });
                else
                    names.Add(new NSName { Name = endpoint.Text, IsDefault = endpoint.IsDefault });
            }
            if (ips.Count > 0 && !ips.Exists(ip => ip.IsDefault))
                ips[0].IsDefault = true;
            if (names.Count > 0 && !names.Exists(name => name.IsDefault))
                names[0].IsDefault = true;

            CredentialsMode mode = rbCustom.Checked ? CredentialsMode.Custom : CredentialsMode.Inherit;
            // The user name is trimmed and the password is taken exactly as typed. Inherit mode
            // passes null credentials.
            Credentials credentials = mode == CredentialsMode.Custom ? new Credentials(txtUserName.Text.Trim(), txtPassword.Text) : null;
            // Zero stands for the default port, matching the <= 0 test in Initialize; otherwise
            // the value comes from spPort, limited to 1 through 65535.
            int port = cbDefaultPort.Checked ? 0 : (int)spPort.Value;
            // Null for a new host.
            string guid = host != null && host.Settings != null ? host.Settings.Guid : null;

            // The IP list is passed even when empty, while host names are passed as null when
            // there are none.
            HostSettings settings = new HostSettings(guid, txtHostName.Text.Trim(), port, mode, ips, names.Count > 0 ? names : null, credentials);
            settings.IsNonWindowsHost = cbNonWindowsHost.Checked;
            return settings;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The name is checked first, then the endpoints; each failure switches to the General
            // tab and focuses the field at fault.
            if (txtHostName.Text.Trim().Length == 0)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.HOSTPROPERTIESFRM_HostnameCannotBeEmpty], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
                tabMain.SelectedTabPage = tpGeneral;
                txtHostName.Focus();
                return;
            }
            if (lbEndpoints.Items.Count == 0)
            {
                ControlsHelper.MessageBox(CultureManager.Strings[TRS.HOSTPROPERTIESFRM_HostMustHaveAtLeastOneEndpoint], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error, this);
                tabMain.SelectedTabPage = tpGeneral;
                txtEndpoint.Focus();
                return;
            }
            // Returns quietly, with no message, when the plugin is missing or Initialize never set
            // a host or group.
            if (generalPlugin == null || (host == null && group == null))
                return;

            HostSettings settings = BuildSettings();
            // These are copied to locals so the lambdas capture these values rather than the
            // fields, which Cleanup can set to null.
            IGeneralHost editedHost = host;
            IGeneralGroup targetGroup = group;
            // A non-Windows host starts in that state; otherwise the service decides.
            HostState initialState = settings.IsNonWindowsHost ? HostState.NonWindows : HostState.Unknown;

            // The add or edit call runs through the ModalActionForm. Its ErrorCode and
            // WasCancelled are read before that form's Cleanup and Dispose.
            ModalActionForm form = new ModalActionForm();
            if (editedHost == null)
                form.Initialize(targetGroup, RequestAction.AddHost, () => generalPlugin.AddHost(targetGroup, settings, initialState));
            else
                form.Initialize(editedHost, RequestAction.EditHost, () => generalPlugin.EditSettings(editedHost, settings));
            form.ShowDialog(this);
            ErrorCode error = form.ErrorCode;
            bool cancelled = form.WasCancelled;
            form.Cleanup();
            form.Dispose();

            // On cancel the dialog stays open and no message is shown.
            if (cancelled)
                return;
            if (error != ErrorCode.NoError)
            {
                // The error is shown and the dialog stays open so the settings can be changed and
                // sent again.
                ACHelper.ProcessFinalError(error, null, this);
                return;
            }

            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        private static CheckEdit CreateCheck(int left, int top, int width, bool radio)
        {
            // The height is fixed at 19. Radio checks share RadioGroupIndex 0, so only rbInherit
            // and rbCustom exclude each other.
            CheckEdit check = new CheckEdit();
            check.Location = new Point(left, top);
            check.Size = new Size(width, 19);
            if (radio)
            {
                check.Properties.CheckStyle = CheckStyles.Radio;
                check.Properties.RadioGroupIndex = 0;
            }
            return check;
        }

        private static LabelControl CreateLabel(int left, int top)
        {
            LabelControl label = new LabelControl();
            label.Location = new Point(left, top);
            label.AutoSize = true;
            return label;
        }

        /// <summary>
        /// The controls and layout are built in code. btnOk has no DialogResult, so it closes the
        /// dialog only through btnOk_Click, while Cancel closes it directly with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            tabMain = new PFXtraTabControl();
            tpGeneral = new PFXtraTabPage();
            tpCredentials = new PFXtraTabPage();
            tpAdvanced = new PFXtraTabPage();
            gbHostDetails = new GroupControl();
            lblHostName = CreateLabel(10, 28);
            txtHostName = new PFTextBoxControl();
            lblNameDescription = CreateLabel(110, 50);
            lblIPAddresses = CreateLabel(10, 76);
            lbEndpoints = new ListBoxControl();
            lblEndpointPrompt = CreateLabel(10, 212);
            txtEndpoint = new PFTextBoxControl();
            btnAddIP = new PFSimpleButton();
            btnAddHostName = new PFSimpleButton();
            btnDelete = new PFSimpleButton();
            cbDefaultPort = CreateCheck(10, 262, 200, false);
            lblPort = CreateLabel(220, 264);
            spPort = new PFUpDownControl();
            gbCredentials = new GroupControl();
            rbInherit = CreateCheck(10, 26, 340, true);
            rbCustom = CreateCheck(10, 50, 340, true);
            lblUserName = CreateLabel(28, 80);
            txtUserName = new PFTextBoxControl();
            lblPassword = CreateLabel(28, 108);
            txtPassword = new PFTextBoxControl();
            cbNonWindowsHost = CreateCheck(12, 16, 360, false);
            btnOk = new PFSimpleButton();
            btnCancel = new PFSimpleButton();
            SuspendLayout();

            // General
            txtHostName.Location = new Point(110, 25);
            txtHostName.Size = new Size(246, 20);
            txtHostName.Properties.MaxLength = 255;
            txtHostName.TabIndex = 0;

            lbEndpoints.Location = new Point(10, 94);
            lbEndpoints.Size = new Size(250, 110);
            lbEndpoints.TabIndex = 1;
            lbEndpoints.SelectedIndexChanged += new EventHandler(Controls_Changed);

            btnDelete.Location = new Point(268, 94);
            btnDelete.Size = new Size(88, 23);
            btnDelete.TabIndex = 2;
            btnDelete.Click += new EventHandler(btnDelete_Click);

            txtEndpoint.Location = new Point(10, 230);
            txtEndpoint.Size = new Size(160, 20);
            txtEndpoint.Properties.MaxLength = 255;
            txtEndpoint.TabIndex = 3;
            txtEndpoint.TextChanged += new EventHandler(Controls_Changed);

            btnAddIP.Location = new Point(176, 229);
            btnAddIP.Size = new Size(84, 23);
            btnAddIP.TabIndex = 4;
            btnAddIP.Click += new EventHandler(btnAddIP_Click);

            btnAddHostName.Location = new Point(266, 229);
            btnAddHostName.Size = new Size(90, 23);
            btnAddHostName.TabIndex = 5;
            btnAddHostName.Click += new EventHandler(btnAddHostName_Click);

            cbDefaultPort.TabIndex = 6;
            cbDefaultPort.CheckedChanged += new EventHandler(Controls_Changed);
            spPort.Location = new Point(276, 261);
            spPort.Size = new Size(80, 20);
            spPort.Properties.MinValue = 1;
            spPort.Properties.MaxValue = 65535;
            spPort.TabIndex = 7;

            gbHostDetails.Location = new Point(8, 8);
            gbHostDetails.Size = new Size(368, 294);
            gbHostDetails.Controls.Add(lblHostName);
            gbHostDetails.Controls.Add(txtHostName);
            gbHostDetails.Controls.Add(lblNameDescription);
            gbHostDetails.Controls.Add(lblIPAddresses);
            gbHostDetails.Controls.Add(lbEndpoints);
            gbHostDetails.Controls.Add(btnDelete);
            gbHostDetails.Controls.Add(lblEndpointPrompt);
            gbHostDetails.Controls.Add(txtEndpoint);
            gbHostDetails.Controls.Add(btnAddIP);
            gbHostDetails.Controls.Add(btnAddHostName);
            gbHostDetails.Controls.Add(cbDefaultPort);
            gbHostDetails.Controls.Add(lblPort);
            gbHostDetails.Controls.Add(spPort);
            tpGeneral.Controls.Add(gbHostDetails);

            // Credentials
            rbInherit.TabIndex = 0;
            rbInherit.CheckedChanged += new EventHandler(Controls_Changed);
            rbCustom.TabIndex = 1;
            rbCustom.CheckedChanged += new EventHandler(Controls_Changed);
            txtUserName.Location = new Point(130, 77);
            txtUserName.Size = new Size(226, 20);
            txtUserName.TabIndex = 2;
            txtPassword.Location = new Point(130, 105);
            txtPassword.Size = new Size(226, 20);
            txtPassword.Properties.PasswordChar = '*';
            txtPassword.TabIndex = 3;

            gbCredentials.Location = new Point(8, 8);
            gbCredentials.Size = new Size(368, 140);
            gbCredentials.Controls.Add(rbInherit);
            gbCredentials.Controls.Add(rbCustom);
            gbCredentials.Controls.Add(lblUserName);
            gbCredentials.Controls.Add(txtUserName);
            gbCredentials.Controls.Add(lblPassword);
            gbCredentials.Controls.Add(txtPassword);
            tpCredentials.Controls.Add(gbCredentials);

            // Advanced
            tpAdvanced.Controls.Add(cbNonWindowsHost);

            tabMain.Location = new Point(12, 12);
            tabMain.Size = new Size(392, 340);
            tabMain.TabIndex = 0;
            tabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tpGeneral, tpCredentials, tpAdvanced });
            tabMain.SelectedTabPage = tpGeneral;

            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new Point(248, 362);
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(329, 362);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(416, 397);
            Controls.Add(tabMain);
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
