using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities.ZalreTra;

namespace Norravo.DRANENEX.Shared.Entities.Protocol
{
	/// <summary>
	/// Cleaning options: the deletion mode, free-space wiping, and the files, folders, registry
	/// keys and cookie domains to include or exclude.
	/// </summary>
	public class ProtoCCOptions
	{
		public CCDeletionMode DeletionMode { get; set; }

		/// <summary>
		/// Drives whose free space is going to be overwritten.
		/// </summary>
		public List<CCDrive> WipeFreeSpaceDrives { get; set; }

		/// <summary>
		/// Wipes the master file table
		/// </summary>
		public bool WipeMFTFreeSpace { get; set; }

		/// <summary>
		/// Delete temporary files older than 24 hours only.
		/// </summary>
		public bool DeleteWinTempFiles24Only { get; set; }

		/// <summary>
		/// List of domains to use when chcecking whether a cookie is has to be deleted.
		/// </summary>
		public List<string> CookieDomains { get; set; }

		/// <summary>
		/// List of files which are going to be included in the analysis.
		/// </summary>
		public List<CCFile> IncludeFiles { get; set; }

		/// <summary>
		/// List of folders which are going to be included in the analysis.
		/// </summary>
		public List<CCDirectory> IncludeDirectories { get; set; }

		/// <summary>
		/// List of files which are going to be excluded from the analysis.
		/// </summary>
		public List<CCFile> ExcludeFiles { get; set; }

		/// <summary>
		/// List of folders which are going to be excluded from the analysis.
		/// </summary>
		public List<CCDirectory> ExcludeDirectories { get; set; }

		/// <summary>
		/// List of registry keys which are going to be excluded from the analysis.
		/// </summary>
		public List<CCRegistryKey> ExcludeRegistryKeys { get; set; }

        /// <summary>
        /// The configured schedulded
        /// </summary>
        public CCSchedule Schedule { get; set; }
	}
}
