/*
 * Holds the advanced application flags of the defragmentation settings as plain properties. They
 * are either set directly or copied once from the protocol options object given to the second
 * constructor, and nothing links the two afterwards.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
	public class DFAdvancedOptions
	{
		public bool SaveSettingsToIni { get; set; }

		public bool ShowFolderEntriesInFileList { get; set; }

		public bool CacheAnalysisDataOfMultipleDrives { get; set; }

		public bool UseCustomFragmentationOptions { get; set; }

		public bool ExcludeRestorePointFiles { get; set; }

		public bool ExcludeHibernationFile { get; set; }

		public DFAdvancedOptions()
		{
		}

		/// <summary>
		/// Throws ArgumentNullException on null input and maps five protocol fields to the matching
		/// flags; SaveSettingsToIni keeps its default of false.
		/// </summary>
		public DFAdvancedOptions(ProtoDFSettingsTypeApplicationOptionsAdvanced options)
		{
			if (options == null)
				throw new ArgumentNullException("options");
			ShowFolderEntriesInFileList = options.showFolderEntriesInFileList;
			CacheAnalysisDataOfMultipleDrives = options.cacheAnalysisDataOfMultipleDrives;
			UseCustomFragmentationOptions = options.useCustomFragmentationOptions;
			ExcludeRestorePointFiles = options.excludeRestorePoints;
			ExcludeHibernationFile = options.excludeHibernationFile;
		}
	}
}
