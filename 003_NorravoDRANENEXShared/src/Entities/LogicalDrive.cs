/*
 * Represents one drive of a host, filled from a wire drive record, and tracks the current
 * operation, its status and error code. IsAnalyzed derives from the operation and its status
 * whether the drive counts as analyzed. Equality and hashing use only the Guid, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Norravo.DRANENEX.Shared.Entities.Defraggler;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class LogicalDrive : IDFLogicalDrive
	{
		public Host Host { get; private set; }
		public IDFHost DFHost
		{
			get { return Host; }
		}

		public string Guid { get; set; }

		public bool IsSystemDrive { get; set; }

		public bool IsSsd { get; set; }

		public Image SmallIcon { get; set; }
		public Image LargeIcon { get; set; }
		public string Label { get; set; }
		public string DrivePath { get; set; }
		public ProtoDriveFileSystemType FileSystem { get; set; }
		public long Capacity { get; set; }
		public long FreeCapacity { get; set; }
		public int Fragmentation { get; set; }
		public DateTime? LastDefragTime { get; set; }

		public DFDriveOperation Operation { get; set; }
		public DFDriveOpearationStats OperationStatus { get; set; }
		public ErrorCode OperationErrorCode { get; set; }

		/// <summary>
		/// True when an analysis or file-list build has finished, and always while a file list is
		/// retrieved or files are defragmented. For full, free-space or quick defrag it is true
		/// once the status is anything but Started; every other operation gives false.
		/// </summary>
		public bool IsAnalyzed
		{
			get
			{
				switch (Operation)
				{
					case DFDriveOperation.Analysis:
					case DFDriveOperation.BuildingFileList:
						{
							if (OperationStatus != null && OperationStatus.Status == DFDriveOperationStatus.Finished)
								return true;

							break;
						}

					case DFDriveOperation.RetrievingFileList:
					case DFDriveOperation.DefragFiles:
						{
							return true;
						}

					case DFDriveOperation.Defrag:
					case DFDriveOperation.FreespaceDefrag:
					case DFDriveOperation.QuickDefrag:
						{
							if (OperationStatus != null && OperationStatus.Status != DFDriveOperationStatus.Started)
								return true;

							break;
						}
				}

				return false;
			}
		}

		public DFDriveMap DriveMap { get; set; }
		public List<DFFile> FileList { get; set; }

		public LogicalDrive(Host host)
		{
			Host = host;
			// OperationStatus starts non-null so its Status can be read before any record arrives;
			// the wire constructor replaces it only when the record carries stats.
			OperationStatus = new DFDriveOpearationStats();
		}

		public LogicalDrive(Host host, ProtoDFDriveType drive)
			: this(host)
		{
			Capacity = drive.capacity;
			FileSystem = drive.fileSystem;
			Fragmentation = drive.fragmentation;
			FreeCapacity = drive.freeCapacity;
			Guid = drive.guid;
			IsSystemDrive = drive.isSystemDrive;
			IsSsd = drive.isSsd;
			SmallIcon = drive.SmallIconImage;
			LargeIcon = drive.LargeIconImage;
			// Label and DrivePath arrive wrapped, and a missing wrapper leaves the property null.
			Label = drive.label == null ? null : drive.label.Value;
			DrivePath = drive.drivePath == null ? null : drive.drivePath.Value;
			Operation = drive.operation.ToDFDriveOperation();

			if (drive.operationStats != null)
				OperationStatus = new DFDriveOpearationStats(drive.operationStats);

			// LastDefragTime stays null unless the record flags the time as present.
			if (drive.lastDefragTimeSpecified)
				LastDefragTime = drive.lastDefragTime;
		}

		/// <summary>
		/// Used when creating FileList in Recuva operation.
		/// </summary>
		public LogicalDrive(Host host, string guid)
			: this(host)
		{
			Guid = guid;
		}

		public override int GetHashCode()
		{
			// Falls back to the base hash when Guid is null, which is consistent with Equals never
			// matching such drives.
			return Guid != null ? StringComparer.CurrentCultureIgnoreCase.GetHashCode(Guid) : base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			var drive = obj as LogicalDrive;
			// Drives without a Guid never compare equal, even to themselves; otherwise the Guids
			// are compared ignoring case.
			if (drive == null || drive.Guid == null || Guid == null)
				return false;

			return String.Compare(Guid, drive.Guid, true) == 0;
		}
	}
}
