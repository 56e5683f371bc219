namespace Norravo.DRANENEX.Shared.Utils.BackgroundTasks {
	/// <summary>
	/// Values start at 1, so default(TaskType), 0, names no task.
	/// </summary>
	public enum TaskType {
		CheckingConfigFile = 1,
		RestartingService = 2,
		TestingConnection = 3,
		SavingPort = 4,
		SavingPassword = 5,
		UpdatingConnection = 6,
		Export = 7,
		Import = 8
	}
}
