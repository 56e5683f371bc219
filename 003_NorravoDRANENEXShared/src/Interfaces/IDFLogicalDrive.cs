/*
 * Describes one logical drive on a host. It exposes identity, icons, file system, capacity and
 * fragmentation figures, the drive map, the file list and the state of the current operation.
 * Capacity and FreeCapacity are long, so sizes beyond the int range fit.
 */
using System.Collections.Generic;
using System.Drawing;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.Defraggler;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    public interface IDFLogicalDrive
    {
        /// <summary>
        /// Refers back to an IDFHost, which in turn lists IDFLogicalDrive entries in DFDrives.
        /// </summary>
        IDFHost DFHost { get; }

        string Guid { get; }

        bool IsSystemDrive { get; }

        bool IsSsd { get; }

        Image SmallIcon { get; }

        Image LargeIcon { get; }

        string Label { get; }

        string DrivePath { get; }

        ProtoDriveFileSystemType FileSystem { get; }

        long Capacity { get; }

        long FreeCapacity { get; }

        int Fragmentation { get; }

        System.DateTime? LastDefragTime { get; }

        DFDriveMap DriveMap { get; }
        
        List<DFFile> FileList { get; }

        DFDriveOperation Operation { get; }
        
        DFDriveOpearationStats OperationStatus { get; }
        
        ErrorCode OperationErrorCode { get; }
        
        bool IsAnalyzed { get; }
    }
}
