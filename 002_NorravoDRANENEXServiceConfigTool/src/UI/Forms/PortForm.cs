/*
 * Dialog that edits the service port and saves it through DataStorageManager.SavePort inside a
 * modal BackgroundForm. The text box is seeded from the string constructor, and Save checks that
 * it holds an integer from 0 to 65535. On success CurrentPort and IsSuccess are updated and the
 * form closes. On a parse, range or save failure an error box is shown and the form stays open
 * with its earlier values. Initialize and Cleanup attach and detach the handler that relabels the
 * controls when the culture changes.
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
	public class PortForm : Form
	{
		/// <summary>
		/// Holds the constructor argument and is replaced only after a successful save, so after
		/// Cancel or a failed save it keeps the starting value.
		/// </summary>
		public string CurrentPort { get; set; }

		public bool IsSuccess { get; set; }

		public PortForm()
		{
			InitializeComponent();

			this.Icon = Program.MainIcon;

			SetStrings();

			IsSuccess = false;
		}

		public PortForm(string port)
			: this()
		{
			this.txtPort.Text = port;
			this.CurrentPort = port;
		}

		public void Initialize()
		{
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
			string port = this.txtPort.Text;

			int portNumber;

			// Check if the port is valid
			if (!int.TryParse(port, out portNumber) || portNumber < 0 || portNumber > 65535)
			{
				ControlsHelper.InvokeIfRequired(this, () =>
				{
					ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_WrongPortFormatMsg],
						CultureManager.Strings[TRS.CFGT_PortFormTitle],
						
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
					
						this);
				});

				return;
			}

			BackgroundForm bf = new BackgroundForm(CultureManager.Strings[TRS.CFGT_SavingLabel]);
			// The raw text is passed to SavePort rather than portNumber, so input such as " 80" is
			// stored with its spaces.
			bf.Initialize(new GeneralTask(TaskType.SavingPort, () => DataStorageManager.SavePort(port)));
			bf.ShowDialog();

			ConfigToolError error = bf.Result;

			bf.Cleanup();

			// Only this error value counts as failure; any other Result goes on to the success
			// path.
			if (error == ConfigToolError.CouldNotSavePort)
			{
				ControlsHelper.InvokeIfRequired(this, () =>
				{
					ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_CouldNotSavePortMsg],
						CultureManager.Strings[TRS.CFGT_PortFormTitle],
						
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
						
						this);
				});

				return;
			}

			// The new port has been saved
			this.CurrentPort = port;

			ControlsHelper.InvokeIfRequired(this, () =>
			{
				ControlsHelper.MessageBox(CultureManager.Strings[TRS.CFGT_DataSavedMsg],
					CultureManager.Strings[TRS.CFGT_PortFormTitle],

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
			this.Text = CultureManager.Strings[TRS.CFGT_PortFormTitle];
			this.lblPort.Text = CultureManager.Strings[TRS.CFGT_PortLabel];
			this.btnSave.Text = CultureManager.Strings[TRS.CFGT_SaveButton];
			this.btnCancel.Text = CultureManager.Strings[TRS.CFGT_CancelButton];
			this.toolTip.SetToolTip(this.btnSave, CultureManager.Strings[TRS.CFGT_SaveButton]);
			this.toolTip.SetToolTip(this.btnCancel, CultureManager.Strings[TRS.CFGT_CancelButton]);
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
			this.lblPort = new Label();
			this.btnSave = new Button();
			this.txtPort = new TextBox();
			this.toolTip = new ToolTip(this.components);
			this.btnCancel = new Button();
			this.SuspendLayout();

			this.lblPort.AutoSize = true;
			this.lblPort.Location = new Point(12, 15);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new Size(29, 13);
			this.lblPort.TabIndex = 6;
			this.lblPort.Text = "Port:";

			this.btnSave.Location = new Point(111, 38);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(75, 23);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);

			this.txtPort.Location = new Point(47, 12);
			this.txtPort.Name = "txtPort";
			this.txtPort.Size = new Size(220, 20);
			this.txtPort.TabIndex = 1;

			this.btnCancel.Location = new Point(192, 38);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(279, 73);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblPort);
			this.Controls.Add(this.txtPort);
			this.Controls.Add(this.btnSave);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PortForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "PortForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Label lblPort;
		private Button btnSave;
		private TextBox txtPort;
		private ToolTip toolTip;
		private IContainer components;
		private Button btnCancel;

		#endregion
	}
}
