using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows
{
	/// <summary>
	/// The console's settings through the shared provider: Console.settings in the console's
	/// settings folder.
	/// </summary>
	public class PFSettingsProvider : Norravo.DRANENEX.Shared.Common.PFSettingsProvider
	{
		/// <summary>
		/// The folder comes from SettingsHelper, so the console's settings location is decided
		/// there.
		/// </summary>
		protected override string GetSettingsFolder()
		{
			return SettingsHelper.GetSettingsLocationPath();
		}

		public override string GetAppSettingsFilename()
		{
			return "Console.settings";
		}
	}
}
