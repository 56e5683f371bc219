/*
 * Event data naming the logical drive that changed; the drive is set once at construction.
 */
using System;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    public class DFDriveChangedEventArgs : EventArgs
    {
        public IDFLogicalDrive Drive { get; private set; }

        public DFDriveChangedEventArgs(IDFLogicalDrive drive)
        {
            this.Drive = drive;
        }
    }
}
