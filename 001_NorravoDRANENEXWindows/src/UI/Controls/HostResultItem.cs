using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// One row of a group's results grid: a host with the texts and figures its row shows. The
    /// registry grid of CCPluginGroupControl fills the Reg* members, GroupCZalreTraResultsViewControl
    /// the cleaner ones. A count of -1 means no figure to show.
    /// </summary>
    public class HostResultItem
    {
        public HostResultItem(ICCHost host)
        {
            Host = host;
            ImageIndex = -1;
            RegItemsToBeFixed = -1;
            RegStatus = string.Empty;
            FilesToBeDeleted = -1;
            FileSize = -1;
            CleanerStatus = string.Empty;
        }

        public ICCHost Host { get; set; }

        /// <summary>
        /// Index of the host state icon in the grid's image collection.
        /// </summary>
        public int ImageIndex { get; set; }

        public int RegItemsToBeFixed { get; set; }

        public string RegStatus { get; set; }

        public int FilesToBeDeleted { get; set; }

        /// <summary>
        /// Size in bytes of the files the last analysis or clean found.
        /// </summary>
        public long FileSize { get; set; }

        public string CleanerStatus { get; set; }
    }
}
