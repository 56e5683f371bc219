namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
	/// <summary>
	/// Operation that runs on a drive.
	/// </summary>
	public enum DFDriveOperation
	{
		Unknown,
		Analysis,
		Defrag,
		QuickDefrag,
		FreespaceDefrag,
		BuildingFileList,
		RetrievingFileList,
		DefragFiles,
		Idle
	}

	/// <summary>
	/// Status of a drive operation.
	/// </summary>
	public enum DFDriveOperationStatus
	{
		Unknown,
		Started,
		Stopped,
		Finished,
		Failed,
		InProgress
	}

	/// <summary>
	/// Process priority of the defragmenter.
	/// </summary>
	public enum DFProcessPriority
	{
		Unknown,
		Normal,
		Background
	}

}
