/*
 * Event data describing a drive's status transition: the operation and status it had before and
 * the ones it has now. All five values are fixed at construction, so handlers can compare the
 * prior and next state.
 */
using System;

using Norravo.DRANENEX.Shared.Entities.Defraggler;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    public class DFDriveStatusChangedEventArgs : EventArgs
    {
        public IDFLogicalDrive Drive { get; private set; }
        public DFDriveOperation PrevOperation { get; private set; }
        public DFDriveOperationStatus PrevOperationStatus { get; private set; }
        public DFDriveOperation NextOperation { get; private set; }
        public DFDriveOperationStatus NextOperationStatus { get; private set; }


        /// <summary>
        /// Arguments run drive, previous pair, then next pair; swapping the pairs would invert the
        /// reported transition.
        /// </summary>
        public DFDriveStatusChangedEventArgs(IDFLogicalDrive drive, DFDriveOperation prevOperation,
                                             DFDriveOperationStatus prevOperationStatus, DFDriveOperation nextOperation, 
            DFDriveOperationStatus nextOperationStatus)
        {
            this.Drive = drive;
            this.PrevOperation = prevOperation;
            this.PrevOperationStatus = prevOperationStatus;
            this.NextOperation = nextOperation;
            this.NextOperationStatus = nextOperationStatus;
        }
    }
}
