/*
 * Dialog that takes a new service password twice, validates it and saves it through
 * DataStorageManager.SavePassword inside a modal BackgroundForm. The Save handler checks in a
 * fixed order: mismatch, then empty, then length. Each failure shows a localized error box and
 * returns with the form left open. Callers pair Initialize with Cleanup around use, then read
 * IsSuccess once the form has closed.
 */
using Norravo.DRANENEX.ServiceConfigTool.Helpers;
using Norravo.DRANENEX.ServiceConfigTool.Utils;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norravo.DRANENEX.ServiceConfigTool.UI.Forms
{
	public class PasswordForm : Form
	{
		/// <summary>
		/// Starts false and turns true only after a save that does not report CouldNotSavePassword,
		/// so Cancel or the close box leave it false.
		/// </summary>
		public bool IsSuccess { get; set; }

		public PasswordForm()
		{
			InitializeComponent();

			this.Icon = Program.MainIcon;

			this.SetStrings();

			this.IsSuccess = false;
		}

		public void Initialize()
		{
			// The static event keeps a reference to this form until Cleanup removes the handler.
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

		private void btnSave_Click(object sender, EventArgs e)
		{
			string newPassword = this.txtNewPassword.Text;
			string newPasswordRepeat = this.txtNewPasswordRepeat.Text;

			// An empty first box skips this test and falls through to the emptiness message
			// whatever the repeat box holds; "abc" against "abd" fails here.
			if (!string.IsNullOrEmpty(newPassword) && !newPassword.Equals(newPasswordRepeat))
			{
				// Passwords don't match
				ControlsHelper.InvokeIfRequired(this, () =>
				{
					ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_PasswordsMustMatchMsg],
						CultureManager.Strings[TRS.CFGT_PasswordFormTitle],
						
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
					
						this);
				});

				return;
			}

			if (string.IsNullOrEmpty(newPassword))
			{
				// No password
				ControlsHelper.InvokeIfRequired(this, () =>
				{
					ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_PasswordsCanNotBeEmptyMsg],
						CultureManager.Strings[TRS.CFGT_PasswordFormTitle],
						
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
						
						this);
				});

				return;
			}

			// Reached only with two equal non-empty entries, so "abc" gets this far and then fails
			// on its length of 3.
			if (!this.CheckPasswordPolicy(newPassword))
			{
				// Password isn't strong enough
				ControlsHelper.InvokeIfRequired(this, () =>
				{
					ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_PasswordsPolicyMustBeMetMsg],
						CultureManager.Strings[TRS.CFGT_PasswordFormTitle],
						
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
						
						this);
				});

				return;
			}

			string password = newPassword;

			BackgroundForm bf = new BackgroundForm(CultureManager.Strings[TRS.CFGT_SavingLabel]);
			bf.Initialize(new GeneralTask(TaskType.SavingPassword, () => DataStorageManager.SavePassword(password)));
			// ShowDialog blocks until the background form closes, so Result is read after the save
			// task has finished and before Cleanup is called.
			bf.ShowDialog();

			ConfigToolError error = bf.Result;

			bf.Cleanup();

			// Only this error value counts as failure; any other Result goes on to the success
			// message.
			if (error == ConfigToolError.CouldNotSavePassword)
			{
				// Couldn't save password
				ControlsHelper.InvokeIfRequired(this, () =>
				{
					ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_CouldNotSavePasswordMsg],
						CultureManager.Strings[TRS.CFGT_PasswordFormTitle],
						
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
						
						this);
				});

				return;
			}

			// The new password has been saved
			ControlsHelper.InvokeIfRequired(this, () =>
			{
				ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_DataSavedMsg],
					CultureManager.Strings[TRS.CFGT_PasswordFormTitle],
					
					MessageBoxButtons.OK,
					MessageBoxIcon.Information,
					
					this);
			});

			this.IsSuccess = true;

			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void SetStrings()
		{
			this.Text = CultureManager.Strings[TRS.CFGT_PasswordFormTitle];
			this.btnSave.Text = CultureManager.Strings[TRS.CFGT_SaveButton];
			this.btnCancel.Text = CultureManager.Strings[TRS.CFGT_CancelButton];
			this.lblServicePassword.Text = CultureManager.Strings[TRS.CFGT_ServicePasswordLabel];
			this.lblRepeatPassword.Text = CultureManager.Strings[TRS.CFGT_RepeatServicePasswordLabel];
			this.toolTip.SetToolTip(this.btnSave, CultureManager.Strings[TRS.CFGT_SaveButton]);
			this.toolTip.SetToolTip(this.btnCancel, CultureManager.Strings[TRS.CFGT_CancelButton]);
		}

		/// <summary>
		/// Length is the only rule, so "abcdef" passes and "abcde" is rejected.
		/// </summary>
		private bool CheckPasswordPolicy(string password)
		{
			if (password.Length >= 6)
			{
				return true;
			}
			
			return false;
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

		private void InitializeComponent()
		{
			this.components = new Container();
			this.lblRepeatPassword = new Label();
			this.lblServicePassword = new Label();
			this.btnSave = new Button();
			this.txtNewPassword = new TextBox();
			this.txtNewPasswordRepeat = new TextBox();
			this.toolTip = new ToolTip(this.components);
			this.btnCancel = new Button();
			this.SuspendLayout();

			this.lblRepeatPassword.AutoSize = true;
			this.lblRepeatPassword.Location = new Point(12, 41);
			this.lblRepeatPassword.Name = "lblRepeatPassword";
			this.lblRepeatPassword.Size = new Size(45, 13);
			this.lblRepeatPassword.TabIndex = 5;
			this.lblRepeatPassword.Text = "Repeat:";

			this.lblServicePassword.AutoSize = true;
			this.lblServicePassword.Location = new Point(12, 15);
			this.lblServicePassword.Name = "lblServicePassword";
			this.lblServicePassword.Size = new Size(94, 13);
			this.lblServicePassword.TabIndex = 4;
			this.lblServicePassword.Text = "Service password:";

			this.btnSave.Location = new Point(171, 64);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(75, 23);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);

			this.txtNewPassword.Location = new Point(112, 12);
			this.txtNewPassword.Name = "txtNewPassword";
			this.txtNewPassword.Size = new Size(215, 20);
			this.txtNewPassword.TabIndex = 1;
			this.txtNewPassword.UseSystemPasswordChar = true;
			
			this.txtNewPasswordRepeat.Location = new Point(112, 38);
			this.txtNewPasswordRepeat.Name = "txtNewPasswordRepeat";
			this.txtNewPasswordRepeat.Size = new Size(215, 20);
			this.txtNewPasswordRepeat.TabIndex = 2;
			this.txtNewPasswordRepeat.UseSystemPasswordChar = true;
			
			this.btnCancel.Location = new Point(252, 64);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(339, 99);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblRepeatPassword);
			this.Controls.Add(this.lblServicePassword);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtNewPassword);
			this.Controls.Add(this.txtNewPasswordRepeat);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PasswordForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "PasswordForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Label lblRepeatPassword;
		private Label lblServicePassword;
		private Button btnSave;
		private TextBox txtNewPassword;
		private TextBox txtNewPasswordRepeat;
		private ToolTip toolTip;
		private IContainer components;
		private Button btnCancel;

		#endregion
	}
}
