/*
 * Describes a host for the DF feature. It holds a list of IDFLogicalDrive entries, capability
 * flags, settings and a last defrag time. Update methods take proto messages or a drive plus
 * result data. Five events cover the drive list, a single drive, a drive's status, its map and its
 * file list.
 */
using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Entities.Defraggler;

namespace Norravo.DRANENEX.Shared.Interfaces
{
    public interface IDFHost : IGeneralHost
    {
        #region Events

        event System.EventHandler DFDrivesChanged;

        event System.EventHandler<DFDriveChangedEventArgs> DFDriveChanged;

        event System.EventHandler<DFDriveStatusChangedEventArgs> DFDriveStatusChanged;

        event System.EventHandler<DFDriveChangedEventArgs> DFDriveMapChanged;

        event System.EventHandler<DFDriveFileListItemsChangedEventArgs> DFDriveFileListItemsChanged;

        #endregion
        #region Properties

        bool DFCanAnalyze { get; }

        bool DFCanDefrag { get; }

        bool DFDefragExpired { get; }

        DFSettings DFSettings { get; }

        /// <summary>
        /// Nullable, so a host can report no defrag time at all.
        /// </summary>
        System.DateTime? LastDefragTime { get; }

        List<IDFLogicalDrive> DFDrives { get; }

        #endregion
        #region Operations

        /// <summary>
        /// Looks up a drive by a string guid, which has the same type as the Guid property on
        /// IDFLogicalDrive.
        /// </summary>
        IDFLogicalDrive FindDrive(string guid);

        void DFUpdateDrives(ProtoDFDriveType[] drives);

        void DFUpdateDrive(ProtoNotificationType notification);

        void UpdateDFSettings(ProtoDFSettingsType settings);

        void UpdateDFSettings(DFSettings settings);

        void DFUpdateDriveFileList(IDFLogicalDrive dfDrive, ProtoDFDataTypeResults results);

        void DFUpdateDriveMap(IDFLogicalDrive dfDrive, ProtoDFDriveType protoDrive);

        /// <summary>
        /// Start and finish are separate calls, and only the finish call carries an ErrorCode, the
        /// same type as OperationErrorCode on IDFLogicalDrive.
        /// </summary>
        void DFUpdateDriveOperationStarted(IDFLogicalDrive dfDrive, DFDriveOperation operation);

        void DFUpdateDriveOperationFinished(IDFLogicalDrive dfDrive, DFDriveOperation operation, ErrorCode error);

        #endregion
    }
}
