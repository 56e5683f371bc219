using System;
using System.IO;
using Norravo.DRANENEX.ServiceConfigTool.Properties;

namespace Norravo.DRANENEX.ServiceConfigTool.Helpers {
  /// <summary>
  /// Loads and saves the tool's settings through PFSettingsProvider, and names the log folder
  /// beside its settings file.
  /// </summary>
  internal static class SettingsHelper {
    public static void LoadSettings() {
      Settings.Default.Reload();
    }

    /// <summary>
    /// Stores the current language, so the next start comes up in it.
    /// </summary>
    public static void SaveSettings() {
      Settings.Default.Language = CultureManager.Culture.Name;
      Settings.Default.Save();
    }

    public static string GetLogsLocationPath() {
      return Path.Combine(new PFSettingsProvider().GetAppSettingsPath(), "Logs");
    }
  }
}
