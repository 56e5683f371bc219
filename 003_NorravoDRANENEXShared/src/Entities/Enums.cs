using System;

namespace Norravo.DRANENEX.Shared.Entities
{
	/// <summary>
	/// Result of a request, sent as the response's errorCode. Several names stand for one value.
	/// </summary>
	public enum ErrorCode
	{
		NoError,
		Unknown,
		InvalidResponse,
		ConnectionTimeout,
		OperationStarted,
		OperationInProgress,
		CrossOperationInProgress,
		OperationNotRunning,
		OperationCanceled,
		LicenseServerSendsMessage,
		EmptyDataSetReturned,
		OK = NoError,
		Timeout = ConnectionTimeout,
		RequestCancelled = OperationCanceled
	}

	/// <summary>
	/// The action of a request, sent as its actionId.
	/// </summary>
	public enum RequestAction
	{
		InstallClientOnHost,
		UninstallClientFromHost,
		UpgradeClientOnHost,
		PerformAuditOnHost,
		ForceRefreshHostState,
		ForceRetrieveHostInfo,
		ScanHosts,
		ScanHostsWithParams,
		BeginNotifyingMe,
		ScanHostsAdvanced,
		ReloadADGroup,
		CreateNetworkProfile,
		CreatePairedInstaller,
		DeleteGroup,
		AddGroupToNetwork,
		AddGroupToGroup,
		AddHost,
		DeleteHost,
		RefreshHostState,
		RetrieveHostInfo,
		GNGetIcons,
		RetrieveGroupSettings,
		EditGroup,
		RetrieveHostSettings,
		EditHost,
		ValidateHostCredentials,
		ViewHostUCLog,
		ConnectAndLogin,
		StartHostStateMonitor,
		CheckRunningOperationOnHost,
		CheckRunningOperationOnNetwork,
		RetrieveLogsAndDumps,
		RetrieveUCLogsAndDumps,
		RetrieveSCTLogs,
		Login,
		RetrieveCurrentLog,
		RestartHostAgentService,
		RetrieveConfigSummary,
		EraseHostMachineID,
		CrashService,
		CrashAgent,
		GetADTree,
		GetADServerPath,
		CancelRequest,
		ChangeApplicationPassword,
		RetrieveNetworkOptions,
		RetrieveRemoteInstallationOptions,
		RetrieveADOptions,
		EditNetworkOptions,
		EditRemoteInstallationOptions,
		EditADOptions,
		RetrieveLicenseInfo,
		RetrieveACInfo,
		Activate,
		CheckDRANENEX1ImportAvailable,
		ImportFromDRANENEX1,
		CheckUpdates,
		Update,
		ListHosts,
		MoveHostToGroup,
		GetServiceHostName,
		CCRegistryAnalyzeHost,
		CCRegistryCleanHost,
		CCForceRetrieveHostRules,
		CCSaveGroupSettings,
		CCSaveNetworkSettings,
		CCSaveHostRules,
		CCSaveGroupRules,
		CCDeleteHostStartupItems,
		CCEditHostStartupItems,
		CCRunUninstallItem,
		CCDeleteUninstallItems,
		CCEditUninstallItem,
		CCStartHostStateMonitor,
		CCRetrieveHostAppGeneralResults,
		CCRetrieveHostAppRuleResults,
		CCRetrieveHostRegistryResults,
		CCRetrieveIconSet,
		CCRetrieveHostSettings,
		CCRetrieveNetworkSettings,
		CCRetrieveGroupSettings,
		CCRetrieveHostRules,
		CCRetrieveGroupRules,
		CCSaveHostSettings,
		CCRegistryCleanHostWithBackup,
		CZalreTraAnalyzeHost,
		CZalreTraCleanHost,
		DFAnalyzeHostDrive,
		DFDefragHostDrive,
		DFForceGetHostDriveList,
		DFDefragFileListFiles,
		DFDefragHostDriveFreespace,
		DFDefragHostDriveFreespaceAllowFragmentation,
		DFQuickDefragHostDrive,
		DFStartHostStateMonitor,
		DFCheckHostDrive,
		DFGetHostDriveList,
		DFGetHostDriveMap,
		DFGetHostOptions,
		DFSetHostOptions,
		DFGetGroupOptions,
		DFSetGroupOptions,
		DFGetNetworkOptions,
		DFSetNetworkOptions,
		DFGetHostProcessPriority,
		DFSetHostProcessPriority,
		DFGetHostDriveFileList,
		RPGetActiveMeasure,
		RPEditActiveMeasure,
		RPGetActiveMeasureEntities,
		RPEditActiveMeasureEntities,
		RPGetEntitiesTopology,
		RPAddActiveMeasure,
		RPDeleteActiveMeasure,
		RPGetGrouperVersions,
		RPGetReportData,
		RPGetHistoricalReports,
		RPDeleteHistoricalReport,
		RPDeleteHistoricalReports,
		RPGetHistoricalReport,
		RPGetFilterVersions,
		RPGetPredefinedReports,
		RPAddPredefinedReport,
		RPEditPredefinedReport,
		RPDeletePredefinedReport,
		RPGetMeasures,
		RPGetActiveMeasures,
		SPGetHostAudioInfo,
		SPGetHostCpuInfo,
		SPGetHostGraphicsInfo,
		SPGetHostHardDrivesInfo,
		SPGetHostMemoryInfo,
		SPGetHostMotherboardInfo,
		SPGetHostOpticalDrivesInfo,
		SPGetHostOsInfo,
		SPGetHostPeripheralsInfo,
		SPScanHost,
		SpGetHostNetworkInfo
	}

	/// <summary>
	/// Days of the week, as flags.
	/// </summary>
	[Flags]
	public enum WeekDay
	{
		Unknown = 0,
		Monday = 1,
		Tuesday = 2,
		Wednesday = 4,
		Thursday = 8,
		Friday = 16,
		Saturday = 32,
		Sunday = 64
	}

	/// <summary>
	/// Months of the year, as flags.
	/// </summary>
	[Flags]
	public enum YearMonth
	{
		Unknown = 0,
		January = 1,
		February = 2,
		March = 4,
		April = 8,
		May = 16,
		June = 32,
		July = 64,
		August = 128,
		September = 256,
		October = 512,
		November = 1024,
		December = 2048
	}

	/// <summary>
	/// When a scheduled task runs.
	/// </summary>
	public enum ScheduleMode
	{
		Unknown,
		AtStartup,
		Once,
		Daily,
		Weekly,
		Monthly
	}

	/// <summary>
	/// Whether the default or a custom rule selection applies.
	/// </summary>
	public enum RulesMode
	{
		Unknown,
		Default,
		Custom
	}

	/// <summary>
	/// How an included folder is cleaned.
	/// </summary>
	public enum RecurseMode
	{
		Unknown,
		FilesOnly,
		FilesSubfolders,
		FilesSubfoldersItself
	}

	/// <summary>
	/// Registry root of a key.
	/// </summary>
	public enum RegistryHive
	{
		Unknown,
		HKCR,
		HKCU,
		HKLM,
		HKU
	}

	/// <summary>
	/// How the cleaner deletes files.
	/// </summary>
	public enum CCDeletionMode
	{
		Unknown,
		Normal,
		SecureSimple,
		SecureDOD,
		SecureGutmann,
		SecureNSA
	}

	/// <summary>
	/// Kind of an uninstall entry.
	/// </summary>
	public enum CCUninstallItemTrait
	{
		Unknown,
		Default,
		Msi
	}

	/// <summary>
	/// Type of a report value.
	/// </summary>
	public enum RPEntityValueType
	{
		Unknown,
		Bool,
		DateTime,
		Decimal,
		Long,
		String
	}

	/// <summary>
	/// Aggregate a grouper applies.
	/// </summary>
	public enum RPGeneralGrouperAggregates
	{
		Max,
		Min,
		Count,
		Sum,
		Average
	}

	/// <summary>
	/// Which groups a grouper keeps.
	/// </summary>
	public enum RPGeneralGrouperMode
	{
		All,
		Top,
		Last
	}

	/// <summary>
	/// Unit of a measure.
	/// </summary>
	public enum RPMeasureUnitType
	{
		NoUnit,
		TempCelsius,
		Byte,
		Hertz,
		DateTime,
		Percent
	}

	/// <summary>
	/// How a report is shown.
	/// </summary>
	public enum RPReportChartView
	{
		BarChart,
		Table,
		CrossTable,
		PieChart
	}

	/// <summary>
	/// Which entities a topology covers.
	/// </summary>
	public enum RPTopologyMode
	{
		All,
		Specified
	}

	/// <summary>
	/// State of a host's system information.
	/// </summary>
	public enum SPCHostState
	{
		AnalysisCancelled,
		AnalysiFailed,
		RetrievingData,
		AnalysisComplete,
		Analyzing
	}

	/// <summary>
	/// Kind of an Active Directory node, as ProtoADTreeNodeType.
	/// </summary>
	public enum ADTreeNodeType
	{
		DC,
		OU,
		CN
	}
}
