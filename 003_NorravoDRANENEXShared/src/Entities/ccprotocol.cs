#pragma warning disable 1591

namespace Norravo.DRANENEX.Shared.Entities {
    using System.Xml.Serialization;
    
    
    public enum GroupType {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Regular,
        
        /// <remarks/>
        ActiveDirectory,
        
        /// <remarks/>
        Temporary,
        
        // Kinds of group the console (001) names that no other part has.
        Folder,
        
        SmartGroup,
        
        INACTIVE,
        
        // The console's (001) names for the same kinds.
        Root = Regular,
        
        FW = Regular,
        
        Computers = Regular,
        
        AD = ActiveDirectory,
        
        ADGroup = ActiveDirectory,
        
        TemporaryGroup = Temporary,
        
        Custom = Temporary,
        
        HostList = Temporary,
        
        StaticGroup = Temporary,
    }
    
    public enum NotificationStatus {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        AdvancedHostScanHostFound,
        
        /// <remarks/>
        AdvancedHostScanNameResolved,
        
        /// <remarks/>
        AdvancedHostScanProgress,
        
        /// <remarks/>
        SimpleProgress,
        
        /// <remarks/>
        MSHostScanHostFound,
        
        /// <remarks/>
        MSHostScanHostDetected,
        
        /// <remarks/>
        MSHostScanHostLost,
        
        /// <remarks/>
        UCHostScanHostFound,
        
        /// <remarks/>
        UCHostScanHostDetected,
        
        /// <remarks/>
        UCHostScanHostLost,
        
        /// <remarks/>
        DetailedHostScanHostFound,
        
        /// <remarks/>
        DetailedHostScanHostDetected,
        
        /// <remarks/>
        DetailedHostScanHostLost,
        
        /// <remarks/>
        ActiveDirectoryHostScanHostFound,
        
        /// <remarks/>
        ActiveDirectoryHostScanHostDetected,
        
        /// <remarks/>
        ActiveDirectoryHostScanHostLost,
        
        /// <remarks/>
        UCConnectingToHost = 101,
        
        /// <remarks/>
        UCCopyingUCHelper,
        
        /// <remarks/>
        UCStartingUCHelper,
        
        /// <remarks/>
        UCGettingSettings,
        
        /// <remarks/>
        UCFindingUAC,
        
        /// <remarks/>
        UCSettingRegistrySettings,
        
        /// <remarks/>
        UCLookingForPreviousClientVersion,
        
        /// <remarks/>
        UCCopyingUCService,
        
        /// <remarks/>
        UCInstallingUCService,
        
        /// <remarks/>
        UCDeletingUCService,
        
        /// <remarks/>
        UCStoppingUCHelperService,
        
        /// <remarks/>
        UCStoppingUCService,
        
        /// <remarks/>
        UCStartingUCService,
        
        /// <remarks/>
        UCDeletingUCHelper,
        
        /// <remarks/>
        UCFirewallDetected,
        
        /// <remarks/>
        UCInstallingMSXML6,
        
        /// <remarks/>
        UCConnectingToUCHelper,
        
        /// <remarks/>
        UCLoggingToHost,
        
        /// <remarks/>
        HostStateChanged,
        
        /// <remarks/>
        UCCheckListening,
        
        /// <remarks/>
        HostOnlinenessChanged,
        
        /// <remarks/>
        CZalreTraAnalysisProgress = 201,
        
        /// <remarks/>
        CZalreTraCleanProgress,
        
        /// <remarks/>
        CCHostStateChanged,
        
        /// <remarks/>
        DFBuildingFileListProgress = 301,
        
        /// <remarks/>
        DFAnalysisProgress,
        
        /// <remarks/>
        DFDefragProgress,
        
        /// <remarks/>
        DFCheckDriveProgress,
        
        /// <remarks/>
        DFDefragFileListUpdate,
        
        /// <remarks/>
        DFHostStateChanged,

        UCUnknownError = 10000,

        WUADownloadingUpdate = 122,
        WUAInstallingUpdate = 123
    }
    
    public enum GeneralActionStatus {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Started,
        
        /// <remarks/>
        Complete,
        
        /// <remarks/>
        Failed,
        
        /// <remarks/>
        Canceled,
        
        /// <remarks/>
        Skipped,
    }
    
    public enum DriveTrait {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Regular,
        
        /// <remarks/>
        SystemDrives,
        
        /// <remarks/>
        OtherDrives,
        
        /// <remarks/>
        SSD,
    }
    
    public enum HostState {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Offline,
        
        /// <remarks/>
        OnlineNotInstalled,
        
        /// <remarks/>
        OnlineForThisDranenex,
        
        /// <remarks/>
        OnlineForAnotherDranenex,
        
        /// <remarks/>
        LimitExceeded,
        
        /// <remarks/>
        NonWindows,
        
        /// <remarks/>
        MachineIDNotMet,
        
        /// <remarks/>
        UpdateRequired,
        
        // States the console (001) names that no other part has.
        Inactive,
        
        FetchingData,
        
        DataFetchError,
        
        Looping,
        
        CleaningMemory,
        
        NetworkScanning,
        
        // The console's (001) names for the same states.
        Undefinded = Unknown,
        
        Online = OnlineForThisDranenex,
        
        Enabled = OnlineForThisDranenex,
        
        TargetComputerOnline = OnlineForThisDranenex,
        
        ClientNotInstalled = OnlineNotInstalled,
        
        TargetServiceIsAlreadyInstalledOutsideTheDRANENEX = OnlineForAnotherDranenex,
        
        HostLimitExceeded = LimitExceeded,
        
        NonWindowsHost = NonWindows,
        
        MachineIdNotMet = MachineIDNotMet,
        
        TargetServiceIsNotMatchSavedData = MachineIDNotMet,
        
        TargetServiceIsNotMatchCacheFile = UpdateRequired,
    }
    
    [System.FlagsAttribute()]
    public enum CCHostState {

        /// <remarks/>
        Unknown = 0,
        
        /// <remarks/>
        Ready = 0x1,
        
        /// <remarks/>
        CleanerAnalysing = 0x2,
        
        /// <remarks/>
        CleanerAnalysisCancelled = 0x4,
        
        /// <remarks/>
        CleanerAnalysisFailed = 0x8,
        
        /// <remarks/>
        CleanerAnalysisComplete = 0x10,
        
        /// <remarks/>
        CleanerCleaning = 0x20,
        
        /// <remarks/>
        CleanerCleanCancelled = 0x40,
        
        /// <remarks/>
        CleanerCleanFailed = 0x80,
        
        /// <remarks/>
        CleanerCleanComplete = 0x100,
        
        /// <remarks/>
        RegistryAnalysing = 0x200,
        
        /// <remarks/>
        RegistryAnalysisCancelled = 0x400,
        
        /// <remarks/>
        RegistryAnalysisFailed = 0x800,
        
        /// <remarks/>
        RegistryAnalysisComplete = 0x1000,
        
        /// <remarks/>
        RegistryCleaning = 0x2000,
        
        /// <remarks/>
        RegistryCleaningCancelled = 0x4000,
        
        /// <remarks/>
        RegistryCleaningFailed = 0x8000,
        
        /// <remarks/>
        RegistryCleaningComplete = 0x10000,
        
        /// <remarks/>
        CleanerRetrievingResults = 0x20000,
        
        /// <remarks/>
        CleanerAnalysisStarted = 0x40000,
        
        /// <remarks/>
        CleanerCleanStarted = 0x80000,
        
        /// <remarks/>
        RegistryAnalysisStarted = 0x100000,
        
        /// <remarks/>
        RegistryCleanStarted = 0x200000,
        
        // Cancels in progress, which the console (001) waits for and no other part reports.
        CheckCancelIN = 0x400000,
        
        CleanCancelIN = 0x800000,
        
        RegCheckCancelIN = 0x1000000,
        
        RegCleanCancelIN = 0x2000000,
        
        // The console's (001) names for the same states.
        StaticCheckIN = CleanerAnalysing,
        
        StaticCleanIN = CleanerCleaning,
        
        RegCheckIN = RegistryAnalysing,
        
        RegCleanIN = RegistryCleaning,
        
        RegistryAnalysisStarting = RegistryAnalysisStarted,
        
        RegistryAnalysisProgressing = RegistryAnalysing,
        
        RegistryAnalysisCancel = RegistryAnalysisCancelled,
        
        RegistryAnalysisCompleted = RegistryAnalysisComplete,
        
        RegistryCleanStarting = RegistryCleanStarted,
        
        RegistryCleanProgressing = RegistryCleaning,
        
        RegistryCleanCancel = RegistryCleaningCancelled,
        
        RegistryCleanCompleted = RegistryCleaningComplete,
        
        RegistryCleanFailed = RegistryCleaningFailed,
    }
    
    public enum CredentialsMode {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Inherit,
        
        /// <remarks/>
        Custom,
    }
    
    public enum ConnectionMode {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Direct,

		/// <remarks/>
		AutoDetectProxy,

        /// <remarks/>
        ManualProxy
    }
    
    public enum InclusionMode {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        All,
        
        /// <remarks/>
        Specific,
    }
    
    public enum MonthWeekDay {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        First,
        
        /// <remarks/>
        Second,
        
        /// <remarks/>
        Third,
        
        /// <remarks/>
        Fourth,
        
        /// <remarks/>
        Last,
    }
    
    public enum MonthlyScheduleMode {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Days,
        
        /// <remarks/>
        DaysOfWeek,
        
        // The console's (001) names for the same modes.
        DayCount = Days,
        
        MonthDays = Days,
        
        WeekDay = DaysOfWeek,
        
        WeekDays = DaysOfWeek,
    }

    public enum ChartGrouperID {
        
        /// <remarks/>
        Time_DRANENEX_2_0_0 = 1,
        
        /// <remarks/>
        CPU_DRANENEX_2_0_0 = 2,
        
        /// <remarks/>
        Host_DRANENEX_2_0_0 = 3,
        
        /// <remarks/>
        LogicalDisk_DRANENEX_2_0_0 = 4,

        /// <remarks/>
        OS_DRANENEX_2_0_0 = 5,

        /// <remarks/>
        CCRuleResultId_DRANENEX_2_0_0 = 6,
    }
    
    public enum ChartFilterID {
        
        /// <remarks/>
        Time_DRANENEX_2_0_0 = 1,
        
        /// <remarks/>
        CPU_DRANENEX_2_0_0 = 2,
        
        /// <remarks/>
        Host_DRANENEX_2_0_0 = 3,
        
        /// <remarks/>
        LogicalDisk_DRANENEX_2_0_0 = 4,
        
        /// <remarks/>
        HostState_DRANENEX_2_0_0 = 5,
        
        /// <remarks/>
        DriveTraits_DRANENEX_2_0_0 = 6,
        
        /// <remarks/>
        AgentVersion_DRANENEX_2_0_0 = 7,
        
        /// <remarks/>
        GroupName_DRANENEX_2_0_0 = 8,
    }
    
    public enum OrderMode {
        
        /// <remarks/>
        Ascending,
        
        /// <remarks/>
        Descending,
        
        asc = Ascending,
        
        desc = Descending,
    }

    public enum DFExclusionMode {

        /// <remarks/>
        Unknown,

        /// <remarks/>
        FromAllDrives,

        /// <remarks/>
        FromFolder,

        /// <remarks/>
        File
    }

    public enum EndpointType {

        /// <remarks/>
        Unknown,

        /// <remarks/>
        IPAddress,
        
        /// <remarks/>
        NSName
    }

    public enum ExtensionMode
    {
        /// <remarks/>
        Unknown,

        /// <remarks/>
        All,

        /// <remarks/>
        Custom,

        // The console's (001) names for the same modes.
        AllFiles = All,

        Extensions = Custom,

        ExtRestricted = Custom
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum ProtoADTreeNodeType {
        
        /// <remarks/>
        dc,
        
        /// <remarks/>
        ou,
        
        /// <remarks/>
        cn,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum ProtoApplicationEventEventType {
        
        /// <remarks/>
        appInstalled,
        
        /// <remarks/>
        appUninstalled,
        
        /// <remarks/>
        agomoInstalled,
        
        /// <remarks/>
        agomoUpdated,
        
        /// <remarks/>
        agomoUninstalled,
        
        /// <remarks/>
        appStarted,
        
        /// <remarks/>
        appStopped,
        
        /// <remarks/>
        appCrashed,

        /// <remarks/>
        appUpdated
    }
}
#pragma warning restore 1591
