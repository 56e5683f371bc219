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
		// Errors the console (001) tells apart that nothing else in 003 has a name for.
		LicenseKeyExpired,
		ExcludeIncludeConflictWTF,
		ExcludeIncludeConflictWGF,
		ExcludeIncludeConflictWGKF,
		ExcludeIncludeConflictWNF,
		ExcludeIncludeConflictWNKF,
		InvalidSchedulerKey,
		SettingInvalidDriveSchedulaer,
		InvokeError,
		OK = NoError,
		Timeout = ConnectionTimeout,
		RequestCancelled = OperationCanceled,
		// The console's (001) names for the same results.
		Ok = NoError,
		Success = NoError,
		NoErrors = NoError,
		ACSFlowTimeout = ConnectionTimeout,
		OperationAborted = OperationCanceled,
		AcsProtocolClientIsBusyWithotherOperation = CrossOperationInProgress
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
		SpGetHostNetworkInfo,
		// A console (001) task tag with no request of its own behind it.
		AdminPing,
		// No action: the tag of a console task built without one.
		None = -1,
		// The console's (001) names for the same actions: its task tags and running-operation
		// checks.
		Connect = ConnectAndLogin,
		BackgroundLogin = ConnectAndLogin,
		ACSERVICE_CONNECT = ConnectAndLogin,
		ACSERVICE_REFRESH = ListHosts,
		RefreshHostsList = ListHosts,
		RescanNetwork = ScanHosts,
		StartScanHosts = ScanHosts,
		MapHosts = ScanHostsWithParams,
		RefreshLicense = RetrieveLicenseInfo,
		RefreshAdminSettings = RetrieveACInfo,
		RefreshGlobalDeploymentOptions = RetrieveRemoteInstallationOptions,
		StartDRANENEX1Check = CheckDRANENEX1ImportAvailable,
		StartSoftwareChecks = CCRetrieveIconSet,
		StartPredefReports = RPGetPredefinedReports,
		StartHostStateMonitor_CC = CCStartHostStateMonitor,
		StartHostStateMonitor_DF = DFStartHostStateMonitor,
		GROUP_DELETE = DeleteGroup,
		HOST_DELETE = DeleteHost,
		RP_REPORT_DELETE = RPDeletePredefinedReport,
		ReloadAD = ReloadADGroup,
		RestartAgent = RestartHostAgentService,
		PerformAudit = PerformAuditOnHost,
		PerformHostAudit = PerformAuditOnHost,
		HostPing = RefreshHostState,
		RefreshState = RefreshHostState,
		ForceRefresh = ForceRefreshHostState,
		RefreshHostData = ForceRefreshHostState,
		RefreshHostInfo = RetrieveHostInfo,
		RetrieveInfo = RetrieveHostInfo,
		RefreshHostGeneralPropertiesInfo = CheckRunningOperationOnHost,
		ConnectAgent = CheckRunningOperationOnHost,
		RefreshHostCCRulesInfo = CCRetrieveHostRules,
		RefreshHostDFDrivesInfo = DFGetHostDriveList,
		CCAnalyse = CZalreTraAnalyzeHost,
		CC_Analisys = CZalreTraAnalyzeHost,
		RunCCAnalize = CZalreTraAnalyzeHost,
		StartNorravoCCAnalysisProgress = CZalreTraAnalyzeHost,
		CCClean = CZalreTraCleanHost,
		CC_Clean = CZalreTraCleanHost,
		RunCCClean = CZalreTraCleanHost,
		StartNorravoCCCleaningProgress = CZalreTraCleanHost,
		CC_RegistryAnalisys = CCRegistryAnalyzeHost,
		StartNorravoCCRegistryScanProgress = CCRegistryAnalyzeHost,
		CCRegClean = CCRegistryCleanHost,
		CC_RegistryFix = CCRegistryCleanHost,
		RunCCRegistryClean = CCRegistryCleanHost,
		StartNorravoCCRegistryFixProgress = CCRegistryCleanHost,
		CC_RegistryFixWithBackup = CCRegistryCleanHostWithBackup,
		EditCCRules = CCSaveHostRules,
		GetACInstallationCCProperties = CCRetrieveNetworkSettings,
		RetrieveNetworkSettings = CCRetrieveNetworkSettings,
		GetACGroupCCProperties = CCRetrieveGroupSettings,
		GetACHostCCProperties = CCRetrieveHostSettings,
		SaveNetworkSettings = CCSaveNetworkSettings,
		SaveGroupSettings = CCSaveGroupSettings,
		SaveHostSettings = CCSaveHostSettings,
		DFAnalyze = DFAnalyzeHostDrive,
		DFAnalyseSystemDrives = DFAnalyzeHostDrive,
		RunDFAnalizeSystemDrive = DFAnalyzeHostDrive,
		DFDefrag = DFDefragHostDrive,
		DFDefragSystemDrives = DFDefragHostDrive,
		RunDFDefragSystemDrive = DFDefragHostDrive,
		DFFilesDefrag = DFDefragFileListFiles,
		DFQuickDefrag = DFQuickDefragHostDrive,
		DefragglerGetNetworkOptions = DFGetNetworkOptions,
		DFRetrieveNetworkSettings = DFGetNetworkOptions,
		DefragglerGetGroupOptions = DFGetGroupOptions,
		DFRetrieveGroupSettings = DFGetGroupOptions,
		DefragglerGetHostOptions = DFGetHostOptions,
		DFRetrieveHostSettings = DFGetHostOptions,
		DFSaveNetworkSettings = DFSetNetworkOptions,
		DFSaveGroupSettings = DFSetGroupOptions,
		DFSaveHostSettings = DFSetHostOptions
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
		Sunday = 64,
		None = Unknown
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
		December = 2048,
		None = Unknown,
		Febuary = February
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
		Monthly,
		Startup = AtStartup
	}

	/// <summary>
	/// Whether the default or a custom rule selection applies.
	/// </summary>
	public enum RulesMode
	{
		Unknown,
		Default,
		Custom,
		// The console's (001) names for a selection of listed (checked) rules.
		List = Custom,
		OnlyCheckedRules = Custom
	}

	/// <summary>
	/// How an included folder is cleaned.
	/// </summary>
	public enum RecurseMode
	{
		Unknown,
		FilesOnly,
		FilesSubfolders,
		FilesSubfoldersItself,
		SubDirs = FilesSubfolders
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
		SecureNSA,
		SimpleOverwrite = SecureSimple,
		DoD5220 = SecureDOD,
		Gutmann = SecureGutmann,
		NSA = SecureNSA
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
		String,
		rpevtString = String,
		rpevtCounter = Long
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
		Percent,
		// The console's (001) names: rmu* for values, t* for axis units.
		rmuPercent = Percent,
		rmuSize = Byte,
		rmuTemperature = TempCelsius,
		tPercent = Percent,
		tBytes = Byte,
		tCelsius = TempCelsius,
		tHertz = Hertz,
		tDaysAgo = DateTime
	}

	/// <summary>
	/// How a report is shown.
	/// </summary>
	public enum RPReportChartView
	{
		BarChart,
		Table,
		CrossTable,
		PieChart,
		Bar = BarChart,
		Pie = PieChart,
		rpcvBar = BarChart,
		rpcvPie = PieChart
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
