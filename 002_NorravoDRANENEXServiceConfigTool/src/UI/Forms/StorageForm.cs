/*
 * Edits the connection settings for the service's data storage and applies them. The constructor
 * fills the controls from the given properties, and UpdateControls enables only the fields that
 * the chosen mode and authentication use. Test and Save first pass CheckParams, build a new
 * ConnectionProperties with GetProperties, and run the slow work in RunTask's modal
 * BackgroundForm; ShowMessage reports each outcome. Save creates or updates the config file, then
 * switches the current storage, and only after both sets IsSuccess and closes. Initialize
 * subscribes to the static culture event and Cleanup must remove it, or that event keeps a
 * reference to the form.
 */
using Norravo.DRANENEX.ServiceConfigTool.Helpers;
using Norravo.DRANENEX.ServiceConfigTool.Utils;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using Norravo.DRANENEX.ServiceConfigTool.Utils.DataAccess;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norravo.DRANENEX.ServiceConfigTool.UI.Forms
{
	/// <summary>
	/// Dialog that chooses the data storage (SQLite file ACModel in the service folder or SQL
	/// Server), creates or updates config.xml and switches the current storage. IsSuccess tells
	/// the caller whether the new storage was saved and is usable.
	/// </summary>
	public class StorageForm : Form
	{
		/// <summary>
		/// Chooses between creating and updating the config file in btnSave_Click and picks the
		/// save button's caption; it turns true once creation succeeds.
		/// </summary>
		private bool configExists;

		public bool IsSuccess { get; set; }

		/// <summary>
		/// properties may be null when no config file exists; the defaults are kept then.
		/// </summary>
		public StorageForm(bool configExists, ConnectionProperties properties)
		{
			InitializeComponent();

			this.Icon = Program.MainIcon;

			this.configExists = configExists;

			// Index 0 is SQLite, Windows authentication and TcpIp, by the item order in
			// InitializeComponent; set first so that absent properties leave these defaults.
			this.cbMode.SelectedIndex = 0;
			this.cbAuthentication.SelectedIndex = 0;
			this.cbProtocol.SelectedIndex = 0;

			if (properties != null)
			{
				// Any mode other than SQLServer maps to index 0, so it shows as SQLite.
				this.cbMode.SelectedIndex = properties.DatabaseMode == DatabaseMode.SQLServer ? 1 : 0;
				this.txtHost.Text = properties.Host;
				this.txtPort.Text = properties.Port;
				this.txtDatabase.Text = properties.DatabaseName;
				this.txtUser.Text = properties.User;
				this.txtPassword.Text = properties.Password;

				// Values missing from the lists (None) leave the default selection unchanged.
				this.cbAuthentication.SelectedItem = properties.Authentication;
				this.cbProtocol.SelectedItem = properties.NetworkProtocol;
			}

			// SetStrings reads configExists for the save button caption, so it runs after that
			// field is set.
			this.SetStrings();
			this.UpdateControls();

			this.IsSuccess = false;
		}

		public void Initialize()
		{
			// The event is static, so each Initialize must be paired with a Cleanup before the
			// form is dropped.
			CultureManager.CultureChanged += this.CultureChanged;
		}

		public void Cleanup()
		{
			CultureManager.CultureChanged -= this.CultureChanged;
		}

		private void CultureChanged(object sender, EventArgs e)
		{
			this.SetStrings();
		}

		private bool IsSQLServer
		{
			// Index 1 is the SQL Server item, the second one added to cbMode.
			get { return this.cbMode.SelectedIndex == 1; }
		}

		private bool IsSQLServerAuthentication
		{
			// Compares against the selected item; with nothing selected, Equals(null) gives false.
			get { return AuthenticationMode.SQLServerAuthentication.Equals(this.cbAuthentication.SelectedItem); }
		}

		/// <summary>
		/// Handles both cbMode and cbAuthentication, so the enabled fields follow either change.
		/// </summary>
		private void cbSelection_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateControls();
		}

		private void btnTest_Click(object sender, EventArgs e)
		{
			if (!this.CheckParams())
			{
				return;
			}

			ConnectionProperties props = this.GetProperties();

			// The SQLite test uses only the service path; props matters only for SQL Server.
			ConfigToolError error = this.RunTask(TRS.CFGT_TestingConnectionLabel, TaskType.TestingConnection,
				() => props.DatabaseMode == DatabaseMode.SQLite
					? DataStorageManager.TestSQLiteConnection(ServiceManager.GetServicePath())
					: DataStorageManager.TestSQLServerConnection(props));

			// A canceled task shows no message.
			if (error == ConfigToolError.Canceled)
			{
				return;
			}

			if (error == ConfigToolError.NoError)
			{
				this.ShowMessage(TRS.CFGT_ConnectionOk, MessageBoxIcon.Information);
			}
			else
			{
				this.ShowMessage(TRS.CFGT_CouldNotConnectToDB, MessageBoxIcon.Error);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (!this.CheckParams())
			{
				return;
			}

			ConfigToolError error;

			// Saving SQLite blanks the fields of the object it gets, so every call gets its own
			// fresh copy.
			if (!this.configExists)
			{
				ConnectionProperties createProps = this.GetProperties();

				error = this.RunTask(TRS.CFGT_SavingLabel, TaskType.CheckingConfigFile, () => ConfigManager.CreateConfigFile(createProps));

				if (error == ConfigToolError.Canceled)
				{
					return;
				}

				if (error != ConfigToolError.NoError)
				{
					this.ShowMessage(TRS.CFGT_CouldNotCreateConfigFile, MessageBoxIcon.Error);
					return;
				}

				this.ShowMessage(TRS.CFGT_ConfigFileCreated, MessageBoxIcon.Information);

				// A later retry in this dialog only updates the file that now exists.
				this.configExists = true;
				this.SetStrings();
			}
			else if (ConfigManager.SaveConnectionProperties(this.GetProperties()) != ConfigToolError.NoError)
			{
				this.ShowMessage(TRS.CFGT_CouldNotSaveConnectionProperties, MessageBoxIcon.Error);
				return;
			}

			ConnectionProperties props = this.GetProperties();

			// props is captured by the lambda, which runs while RunTask's dialog is shown.
			error = this.RunTask(TRS.CFGT_UpdatingCurrentConnection, TaskType.UpdatingConnection,
				() => DataStorageManager.UpdateCurrentStorage(props, ServiceManager.GetServicePath()));

			// Example: TablesNotExist falls through like NoError to the success message;
			// CouldNotCreateDatabase gets its own message; any other error is reported as a failed
			// connection.
			switch (error)
			{
				case ConfigToolError.NoError:
				case ConfigToolError.TablesNotExist:
					// Missing tables are created by the service when it is restarted, which the
					// caller offers after a success.
					break;

				case ConfigToolError.Canceled:
					return;

				case ConfigToolError.CouldNotCreateDatabase:
					this.ShowMessage(TRS.CFGT_CouldNotCreateDatabase, MessageBoxIcon.Error);
					return;

				default:
					this.ShowMessage(TRS.CFGT_CouldNotConnectToDB, MessageBoxIcon.Error);
					return;
			}

			this.ShowMessage(TRS.CFGT_DataSavedMsg, MessageBoxIcon.Information);

			// Reached only after NoError or TablesNotExist from the storage update.
			this.IsSuccess = true;

			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// SQL Server needs a host and a database name, and a user with SQL Server authentication.
		/// </summary>
		private bool CheckParams()
		{
			// Example: SQL Server, Windows authentication, host "srv", database "db" and an empty
			// user passes; the same with SQL Server authentication fails. SQLite always passes.
			if (this.IsSQLServer && (string.IsNullOrWhiteSpace(this.txtHost.Text) || string.IsNullOrWhiteSpace(this.txtDatabase.Text)
				|| (this.IsSQLServerAuthentication && string.IsNullOrWhiteSpace(this.txtUser.Text))))
			{
				this.ShowMessage(TRS.CFGT_MissingParams, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Builds a new object from the controls. Windows authentication keeps the user empty,
		/// because that is how GetConnectionProperties recognises it.
		/// </summary>
		private ConnectionProperties GetProperties()
		{
			if (!this.IsSQLServer)
			{
				// SQLite carries no connection values: every string is empty and both modes are
				// None.
				return new ConnectionProperties(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
					DatabaseMode.SQLite, AuthenticationMode.None, NetworkProtocolMode.None);
			}

			bool sqlAuthentication = this.IsSQLServerAuthentication;

			// Host, port, database and user are trimmed, the password is kept as typed. The casts
			// rely on both combos holding a selection, which the constructor's index 0 sets.
			return new ConnectionProperties(this.txtHost.Text.Trim(), this.txtPort.Text.Trim(), this.txtDatabase.Text.Trim(),
				sqlAuthentication ? this.txtUser.Text.Trim() : string.Empty,
				sqlAuthentication ? this.txtPassword.Text : string.Empty,
				DatabaseMode.SQLServer, (AuthenticationMode)this.cbAuthentication.SelectedItem, (NetworkProtocolMode)this.cbProtocol.SelectedItem);
		}

		private ConfigToolError RunTask(TRS label, TaskType taskType, GeneralTask.GeneralTaskInvoker method)
		{
			// A new BackgroundForm for each call; ShowDialog blocks until the task ends, and
			// Result is read before Cleanup and Dispose.
			BackgroundForm bf = new BackgroundForm(CultureManager.Strings[label]);
			bf.Initialize(new GeneralTask(taskType, method));
			bf.ShowDialog();

			ConfigToolError error = bf.Result;

			bf.Cleanup();
			bf.Dispose();

			return error;
		}

		private void ShowMessage(TRS text, MessageBoxIcon icon)
		{
			// Runs the box on the form's thread, with the form as owner so the box stays in front
			// of it.
			ControlsHelper.InvokeIfRequired(this, () =>
			{
				ControlsHelper.MessageBox(CultureManager.Strings[text],
					CultureManager.Strings[TRS.CFGT_StorageFormTitle],
					MessageBoxButtons.OK,
					icon,
					this);
			});
		}

		private void UpdateControls()
		{
			bool sqlServer = this.IsSQLServer;

			this.txtHost.Enabled = sqlServer;
			this.txtPort.Enabled = sqlServer;
			this.txtDatabase.Enabled = sqlServer;
			this.cbAuthentication.Enabled = sqlServer;
			this.cbProtocol.Enabled = sqlServer;
			// User and password are enabled only for SQL Server with SQL Server authentication;
			// disabled boxes keep their text, but GetProperties ignores it.
			this.txtUser.Enabled = sqlServer && this.IsSQLServerAuthentication;
			this.txtPassword.Enabled = sqlServer && this.IsSQLServerAuthentication;
		}

		private void SetStrings()
		{
			this.Text = CultureManager.Strings[TRS.CFGT_StorageFormTitle];
			this.lblMode.Text = CultureManager.Strings[TRS.CFGT_DataStorageLabel];
			this.lblHost.Text = CultureManager.Strings[TRS.CFGT_HostLabel];
			this.lblPort.Text = CultureManager.Strings[TRS.CFGT_DatabasePortLabel];
			this.lblDatabase.Text = CultureManager.Strings[TRS.CFGT_DatabaseLabel];
			this.lblAuthentication.Text = CultureManager.Strings[TRS.CFGT_AuthenticationLabel];
			this.lblUser.Text = CultureManager.Strings[TRS.CFGT_UserLabel];
			this.lblPassword.Text = CultureManager.Strings[TRS.CFGT_PasswordLabel];
			this.lblProtocol.Text = CultureManager.Strings[TRS.CFGT_NetworkProtocolLabel];
			this.btnTest.Text = CultureManager.Strings[TRS.CFGT_TestConnection];
			// Shows "create" until a config file exists and "save" after; the call after creation
			// in btnSave_Click refreshes it.
			this.btnSave.Text = CultureManager.Strings[this.configExists ? TRS.CFGT_SaveButton : TRS.CFGT_CreateStorageButton];
			this.btnCancel.Text = CultureManager.Strings[TRS.CFGT_CancelButton];
			// The tooltips repeat the button texts, so they change language with them.
			this.toolTip.SetToolTip(this.btnTest, this.btnTest.Text);
			this.toolTip.SetToolTip(this.btnSave, this.btnSave.Text);
			this.toolTip.SetToolTip(this.btnCancel, this.btnCancel.Text);
		}

		#region Windows Compose generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private Label AddLabel(string name, string text, int top)
		{
			Label label = new Label();
			label.AutoSize = true;
			// Labels sit 3 pixels lower than the field at the same top, so the text lines up with
			// the box.
			label.Location = new Point(12, top + 3);
			label.Name = name;
			label.Text = text;
			this.Controls.Add(label);
			return label;
		}

		private T AddField<T>(T control, string name, int top, int tabIndex) where T : Control
		{
			control.Location = new Point(132, top);
			control.Name = name;
			control.Size = new Size(220, 20);
			control.TabIndex = tabIndex;
			this.Controls.Add(control);
			return control;
		}

		private Button AddButton(string name, string text, int left, int width, int tabIndex, EventHandler click)
		{
			Button button = new Button();
			// All buttons share one row at y 224, inside the 259 pixel high client area.
			button.Location = new Point(left, 224);
			button.Name = name;
			button.Size = new Size(width, 23);
			button.TabIndex = tabIndex;
			button.Text = text;
			button.UseVisualStyleBackColor = true;
			button.Click += click;
			this.Controls.Add(button);
			return button;
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.toolTip = new ToolTip(this.components);
			this.SuspendLayout();

			this.lblMode = this.AddLabel("lblMode", "Data storage:", 12);
			this.lblHost = this.AddLabel("lblHost", "Host:", 39);
			this.lblPort = this.AddLabel("lblPort", "Port:", 65);
			this.lblDatabase = this.AddLabel("lblDatabase", "Database:", 91);
			this.lblAuthentication = this.AddLabel("lblAuthentication", "Authentication:", 117);
			this.lblUser = this.AddLabel("lblUser", "User:", 144);
			this.lblPassword = this.AddLabel("lblPassword", "Password:", 170);
			this.lblProtocol = this.AddLabel("lblProtocol", "Network protocol:", 196);

			this.cbMode = this.AddField(new ComboBox(), "cbMode", 12, 1);
			this.cbMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbMode.Items.AddRange(new object[] { Helper.ConvertFromDatabaseMode(DatabaseMode.SQLite), Helper.ConvertFromDatabaseMode(DatabaseMode.SQLServer) });
			this.cbMode.SelectedIndexChanged += new EventHandler(this.cbSelection_SelectedIndexChanged);

			this.txtHost = this.AddField(new TextBox(), "txtHost", 39, 2);
			this.txtPort = this.AddField(new TextBox(), "txtPort", 65, 3);
			this.txtDatabase = this.AddField(new TextBox(), "txtDatabase", 91, 4);

			this.cbAuthentication = this.AddField(new ComboBox(), "cbAuthentication", 117, 5);
			this.cbAuthentication.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbAuthentication.Items.AddRange(new object[] { AuthenticationMode.WindowsAuthentication, AuthenticationMode.SQLServerAuthentication });
			this.cbAuthentication.SelectedIndexChanged += new EventHandler(this.cbSelection_SelectedIndexChanged);

			this.txtUser = this.AddField(new TextBox(), "txtUser", 144, 6);
			this.txtPassword = this.AddField(new TextBox(), "txtPassword", 170, 7);
			this.txtPassword.UseSystemPasswordChar = true;

			this.cbProtocol = this.AddField(new ComboBox(), "cbProtocol", 196, 8);
			this.cbProtocol.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbProtocol.Items.AddRange(new object[] { NetworkProtocolMode.TcpIp, NetworkProtocolMode.SharedMemory });

			this.btnTest = this.AddButton("btnTest", "Test connection", 12, 114, 9, new EventHandler(this.btnTest_Click));
			this.btnSave = this.AddButton("btnSave", "Save", 196, 75, 10, new EventHandler(this.btnSave_Click));
			this.btnCancel = this.AddButton("btnCancel", "Cancel", 277, 75, 11, new EventHandler(this.btnCancel_Click));

			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(364, 259);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StorageForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "StorageForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Label lblMode;
		private Label lblHost;
		private Label lblPort;
		private Label lblDatabase;
		private Label lblAuthentication;
		private Label lblUser;
		private Label lblPassword;
		private Label lblProtocol;
		private ComboBox cbMode;
		private TextBox txtHost;
		private TextBox txtPort;
		private TextBox txtDatabase;
		private ComboBox cbAuthentication;
		private TextBox txtUser;
		private TextBox txtPassword;
		private ComboBox cbProtocol;
		private ToolTip toolTip;
		private IContainer components;
		private Button btnTest;
		private Button btnSave;
		private Button btnCancel;

		#endregion
	}
}
