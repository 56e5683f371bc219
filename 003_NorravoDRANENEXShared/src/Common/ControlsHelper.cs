using System;
using System.Windows.Forms;

namespace Norravo.DRANENEX.Shared.Common {
  /// <summary>
  /// Invoke on a control's thread and message boxes, for both programs. Each program's Helpers
  /// namespace has a ControlsHelper that derives from this one, so its code calls it by that name.
  /// </summary>
  public class ControlsHelper {
    /// <summary>
    /// Runs the method synchronously on the control's thread. If the control is disposed or has no
    /// handle during the call, the call is dropped silently.
    /// </summary>
    public static void InvokeIfRequired(Control control, MethodInvoker method) {
      if (control.InvokeRequired) {
        try {
          control.Invoke(method);
        }
        catch (ObjectDisposedException) { }
        catch (InvalidOperationException) { }
      }
      else {
        method();
      }
    }

    /// <summary>
    /// Queues the method without waiting. Unlike InvokeIfRequired, this method absorbs only
    /// ObjectDisposedException.
    /// </summary>
    public static void BeginInvokeIfRequired(Control control, MethodInvoker method) {
      if (control.InvokeRequired) {
        try {
          control.BeginInvoke(method);
        }
        catch (ObjectDisposedException) { }
      }
      else {
        method();
      }
    }

    /// <summary>
    /// A null parent shows the box without an explicit owner window.
    /// </summary>
    public static DialogResult MessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, IWin32Window parent = null) {
      if (parent == null) {
        return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon);
      } else {
        return System.Windows.Forms.MessageBox.Show(parent, text, caption, buttons, icon);
      }
    }

    public static DialogResult MessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
      return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, defaultButton);
    }

    public static DialogResult MessageBox(string text) {
      return System.Windows.Forms.MessageBox.Show(text);
    }

  }
}
