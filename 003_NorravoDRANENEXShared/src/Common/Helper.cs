using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

namespace Norravo.DRANENEX.Shared.Common {
  /// <summary>
  /// Shell and SecureString helpers for both programs. Each program's Helpers namespace has a
  /// Helper that derives from this one.
  /// </summary>
  public class Helper {
    /// <summary>
    /// Opens the URL through the shell's default handler. Failures are ignored.
    /// </summary>
    public static void GoToUrl(string url) {
      try {
        Process.Start(new ProcessStartInfo { UseShellExecute = true, FileName = url });
      }
      catch (Exception) { }
    }

    /// <summary>
    /// On .NET Framework, UseShellExecute defaults to true, so documents open in their associated
    /// app. Exceptions propagate here, unlike in GoToUrl.
    /// </summary>
    public static void OpenInDefaultApp(string path) {
      Process process = new Process { StartInfo = new ProcessStartInfo(path) };
      process.Start();
    }

    /// <summary>
    /// As OpenInDefaultApp(path), with command line arguments for the program.
    /// </summary>
    public static void OpenInDefaultApp(string path, string arguments) {
      Process process = new Process { StartInfo = new ProcessStartInfo(path, arguments) };
      process.Start();
    }

    public static string SecureStringToString(SecureString secureString) {
      if (secureString == null) {
        return null;
      }
      IntPtr bStr = Marshal.SecureStringToBSTR(secureString);
      string tmp = Marshal.PtrToStringBSTR(bStr);
      // Zeroes and frees the unmanaged copy. The returned string is an ordinary managed string.
      Marshal.ZeroFreeBSTR(bStr);
      return tmp;
    }

    public static SecureString CreateSecureString(string secret) {
      // Null gives an empty, still writable SecureString. Every other result is read-only.
      if (secret == null) return new SecureString();

      SecureString str = new SecureString();
      foreach (char ch in secret) {
        str.AppendChar(ch);
      }
      str.MakeReadOnly();
      return str;
    }
  }
}
