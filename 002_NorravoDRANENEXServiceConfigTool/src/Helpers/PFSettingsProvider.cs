using System;
using System.IO;

namespace Norravo.DRANENEX.ServiceConfigTool
{
    /// <summary>
    /// The tool's settings through the shared provider: ConfigTool.settings in the tool's folder of
    /// the common application data.
    /// </summary>
    public class PFSettingsProvider : Norravo.DRANENEX.Shared.Common.PFSettingsProvider
    {
        protected override string GetSettingsFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norravo", "ZalreTra Network", "Management Service Configuration");
        }

        public override string GetAppSettingsFilename()
        {
            return "ConfigTool.settings";
        }
    }
}
