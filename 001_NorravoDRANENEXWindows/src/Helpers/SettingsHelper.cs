using System;
using System.IO;

namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// Names the folder of the console's settings file (Console.settings, see PFSettingsProvider).
    /// </summary>
    internal static class SettingsHelper
    {
        /// <summary>
        /// A folder shared by all users of the machine (the provider lets everyone modify the file).
        /// </summary>
        public static string GetSettingsLocationPath()
        {
            return Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norravo"), "ZalreTra Network"), "Console");
        }
    }
}
