namespace Norravo.DRANENEX.Windows.UI.Forms
{
    partial class ModalActionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblPrompt = new System.Windows.Forms.Label();
            this.swirl = new Norravo.DRANENEX.Shared.UI.Controls.SwirlControl();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new System.Drawing.Point(12, 9);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(260, 32);
            this.lblPrompt.TabIndex = 0;
            this.lblPrompt.Text = "lblPrompt";
            this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // swirl
            // 
            this.swirl.Location = new System.Drawing.Point(134, 46);
            this.swirl.Name = "swirl";
            this.swirl.Size = new System.Drawing.Size(16, 16);
            this.swirl.TabIndex = 1;
            // 
            // ModalActionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 74);
            this.Controls.Add(this.swirl);
            this.Controls.Add(this.lblPrompt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModalActionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ModalActionForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModalActionForm_FormClosing);
            this.Shown += new System.EventHandler(this.ModalActionForm_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblPrompt;
        private Norravo.DRANENEX.Shared.UI.Controls.SwirlControl swirl;
    }
}
