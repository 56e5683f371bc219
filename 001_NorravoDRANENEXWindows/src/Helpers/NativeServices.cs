using System;
using System.Runtime.InteropServices;

namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// The Win32 calls the console makes to start the remote desktop program. Where kernel32 or
    /// shell32 is not there (Mono on Linux), each call fails as Windows reports a failed call.
    /// </summary>
    internal static class NativeServices
    {
        /// <summary>
        /// Turns off the file system redirection of a 32-bit process on 64-bit Windows for this
        /// thread; oldValue is what Wow64RevertWow64FsRedirection needs to turn it back on.
        /// </summary>
        public static bool Wow64DisableWow64FsRedirection(out IntPtr oldValue)
        {
            oldValue = IntPtr.Zero;
            try
            {
                return Wow64DisableWow64FsRedirectionNative(out oldValue);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        public static bool Wow64RevertWow64FsRedirection(IntPtr oldValue)
        {
            try
            {
                return Wow64RevertWow64FsRedirectionNative(oldValue);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Opens a file or starts a program through the shell. A result of 32 or less is a failure;
        /// without shell32 the result is 0.
        /// </summary>
        public static IntPtr ShellExecute(IntPtr hwnd, string operation, string file, string parameters, string directory, int showCommand)
        {
            try
            {
                return ShellExecuteNative(hwnd, operation, file, parameters, directory, showCommand);
            }
            catch (DllNotFoundException)
            {
                return IntPtr.Zero;
            }
            catch (EntryPointNotFoundException)
            {
                return IntPtr.Zero;
            }
        }

        [DllImport("kernel32.dll", EntryPoint = "Wow64DisableWow64FsRedirection", SetLastError = true)]
        private static extern bool Wow64DisableWow64FsRedirectionNative(out IntPtr oldValue);

        [DllImport("kernel32.dll", EntryPoint = "Wow64RevertWow64FsRedirection", SetLastError = true)]
        private static extern bool Wow64RevertWow64FsRedirectionNative(IntPtr oldValue);

        [DllImport("shell32.dll", EntryPoint = "ShellExecuteW", CharSet = CharSet.Unicode)]
        private static extern IntPtr ShellExecuteNative(IntPtr hwnd, string operation, string file, string parameters, string directory, int showCommand);
    }
}
