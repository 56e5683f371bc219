using System;
using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities.Defraggler;

namespace Norravo.DRANENEX.Windows.UI.Forms.Defraggler
{
    /// <summary>
    /// One row of the defrag settings' move-file-types grid: the file type it stands for, and the
    /// Category and FileTypes values that the grid's columns of those names show.
    /// </summary>
    public class MoveFileTypeItem
    {
        public MoveFileTypeItem(DFMovementFileType type)
        {
            if (type == null)
                throw new ArgumentNullException("type");

            Type = type;
        }

        public DFMovementFileType Type { get; private set; }

        public string Category
        {
            get { return Type.Category; }
        }

        /// <summary>
        /// The extensions joined by ';', as the edit form takes them.
        /// </summary>
        public string FileTypes
        {
            get { return Type.Extensions == null ? string.Empty : string.Join(";", Type.Extensions); }
        }
    }
}
