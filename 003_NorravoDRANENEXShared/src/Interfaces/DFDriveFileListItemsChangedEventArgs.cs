/*
 * Event data pairing a logical drive with its changed file list items; both are fixed at
 * construction.
 */
using System;
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    public class DFDriveFileListItemsChangedEventArgs : EventArgs
    {
        public IDFLogicalDrive Drive { get; private set; }
        /// <summary>
        /// The caller's array reference is stored as is, so later edits to that array show here.
        /// </summary>
        public KeyValuePair<String, Int64>[] Items { get; private set; }


        public DFDriveFileListItemsChangedEventArgs(IDFLogicalDrive drive, KeyValuePair<String, Int64>[] items)
        {
            this.Drive = drive;
            this.Items = items;
        }
    }
}
