/*
 * Shows a spinning 16x16 busy indicator by cycling the frames of a resource image strip as the
 * control's background image, driven by a timer that runs only while the control is visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Norravo.DRANENEX.Shared.Properties;

namespace Norravo.DRANENEX.Shared.UI.Controls {
  public class SwirlControl : UserControl {
    int lastIndex = 0;

    ImageList ilMain;

    public SwirlControl() {
      InitializeComponent();
      this.ilMain = new ImageList();
      this.ilMain.ImageSize = new System.Drawing.Size(16, 16);
      // AddStrip cuts the strip into frames of ImageSize width, giving one frame per 16 pixels.
      this.ilMain.Images.AddStrip(global::Norravo.DRANENEX.Shared.Properties.Resources.swirl);
      BackgroundImage = ilMain.Images[0];
    }

    public void Animate(bool value) {
      tMain.Enabled = value;
    }

    private void tMain_Tick(object sender, EventArgs e) {
      // The index advances and wraps by modulo; at the 50 ms interval that is 20 frames per
      // second.
      lastIndex = ++lastIndex % this.ilMain.Images.Count;
      BackgroundImage = this.ilMain.Images[lastIndex];
    }

    private void SwirlControl_VisibleChanged(object sender, EventArgs e) {
      // Stops the timer when the control is hidden, since InitializeComponent starts it enabled.
      Animate(Visible);
    }

    private void SwirlControl_Load(object sender, EventArgs e) {
      Animate(Visible);
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.tMain = new System.Windows.Forms.Timer();
      this.SuspendLayout();
      // 
      // tMain
      // 
      this.tMain.Enabled = true;
      this.tMain.Interval = 50;
      this.tMain.Tick += new System.EventHandler(this.tMain_Tick);
      // 
      // SwirlControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.DoubleBuffered = true;
      this.Name = "SwirlControl";
      this.Size = new System.Drawing.Size(16, 16);
      this.Load += new System.EventHandler(this.SwirlControl_Load);
      this.VisibleChanged += new System.EventHandler(this.SwirlControl_VisibleChanged);
      this.ResumeLayout(false);

    }

    #endregion

    private Timer tMain;
    private System.ComponentModel.IContainer components;
  }
}
