using System.IO;
using log4net.Util;

namespace Norravo.DRANENEX.ServiceConfigTool.Helpers {
	/// <summary>
	///     Converter for special environment directory patterns for Log4Net patter layout
	/// </summary>
	public class SpecialFolderPatternConverter : PatternConverter {
		/// <summary>
		///     Convert given pattern to environment directory
		/// </summary>
		/// <param name="writer">StreamWriter to write directory to</param>
		/// <param name="state">Special folder</param>
		protected override void Convert(TextWriter writer, object state) {
			// Stays empty only if the path lookup throws; a failure in directory creation still
			// leaves the path set.
			string logsFolder = string.Empty;
			try {
				logsFolder = SettingsHelper.GetLogsLocationPath();
				if (!Directory.Exists(logsFolder)) {
					Directory.CreateDirectory(logsFolder);
				}
			} catch (System.Exception) {
			}

			// The path is written even when the directory could not be created.
			writer.Write(logsFolder);
		}
	}
}
