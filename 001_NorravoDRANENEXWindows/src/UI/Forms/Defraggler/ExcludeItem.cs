using System;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.Defraggler;

namespace Norravo.DRANENEX.Windows.UI.Forms.Defraggler
{
    /// <summary>
    /// One entry of the defrag settings' excluded list: the exclude entry it stands for and the
    /// text the list box shows. The leading tag tells the kind, as in the cleaner's list:
    /// "FILE|" a single file, "PATH|" a drive or folder, "ALL|" file types on all drives.
    /// </summary>
    public class ExcludeItem
    {
        #region Properties

        public string Caption { get; private set; }
        public DFExcludeItem Item { get; private set; }

        #endregion
        #region Constructor

        public ExcludeItem(DFExcludeItem item)
        {
            if (item == null)
                throw new ArgumentNullException("item");

            Item = item;

            // A folder or all drives with the all-files mode shows *.*; otherwise the listed types.
            string files = item.ExtensionMode == ExtensionMode.Custom ? item.Extensions : "*.*";
            switch (item.ExclusionMode)
            {
                case DFExclusionMode.File:
                    Caption = string.Format("FILE|{0}", item.FilePath);
                    break;
                case DFExclusionMode.FromFolder:
                    Caption = string.Format("PATH|{0}\\{1}", (item.DirectoryPath ?? string.Empty).TrimEnd('\\'), files);
                    break;
                default:
                    Caption = string.Format("ALL|{0}", files);
                    break;
            }
        }

        #endregion
        #region Override Methods

        public override string ToString()
        {
            return Caption;
        }

        #endregion
    }
}
