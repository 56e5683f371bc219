namespace Norravo.DRANENEX.Shared.Entities {
    #pragma warning disable 1591
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoCCStartupItemTypeKeyType {
        
        userRun,
        
        userRunOnce,
        
        machineRun,
        
        machineRunOnce,
        
        startupUser,
        
        startupCommon,
        
        helper,
        
        toolbar,
        
        extension,
        
        explorerBar,
        
        task,
        
        file,
        
        directory,
        
        drive,
        
        plugin,
        
        app,
        
        folder,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoCCUninstallItemTypeTrait {
        
        @default,
        
        msi,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoZalreTraDeletionModeType {
        
        normal,
        
        secureSimple,
        
        secureDOD,
        
        secureNSA,
        
        secureGutmann,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoZalreTraSettingsTypeSettingsExcludeDirectoryTypesMode {
        
        all,
        
        custom,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoZalreTraSettingsTypeSettingsExcludeRegKeyHive {
        
        hkcr,
        
        hkcu,
        
        hklm,
        
        hku,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoZalreTraSettingsTypeSettingsIncludeDirectoryRecurse {
        
        filesOnly,
        
        filesSubfolders,
        
        filesSubfoldersItself,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoZalreTraSettingsTypeSettingsIncludeDirectoryTypesMode {
        
        all,
        
        custom,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoComparisonMode {
        
        eq,
        
        lt,
        
        gt,
        
        leq,
        
        geq,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoCredentialsModeType {
        
        inherit,
        
        custom,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoDFDriveHealthStatusType {
        
        unknown,
        
        error,
        
        warning,
        
        good,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoDFDriveInterfaceTypeType {
        
        unknown,
        
        pata,
        
        sata,
        
        usb,
        
        ieee1394,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoDFDriveOperationStatusType {
        
        started,
        
        inProgress,
        
        stopped,
        
        finished,
        
        failed,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoDFDriveStatusType {
        
        ready,
        
        buildingFileList,
        
        analysis,
        
        defrag,
        
        quickDefrag,
        
        freespaceDefrag,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoDFDriveTemperatureStatusType {
        
        unknown,
        
        error,
        
        warning,
        
        good,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoDFDriveTransferModeType {
        
        unknown,
        
        pio,
        
        pioDma,
        
        ultraDma16,
        
        ultraDma25,
        
        ultraDma33,
        
        ultraDma44,
        
        ultraDma66,
        
        ultraDma100,
        
        ultraDma133,
        
        sata150,
        
        sata300,
        
        sata600,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoDFDriveTypeMediaType {
        
        unknown,
        
        hdd,
        
        ssd,
        
        removable,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoDFItemExclusionModeType {
        
        fromAllDrives,
        
        fromFolder,
        
        file,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoDFSettingsTypeApplicationOptionsProcessPriority {
        
        normal,
        
        background,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoDayMode {
        
        everyday,
        
        monday,
        
        tuesday,
        
        wednesday,
        
        thursday,
        
        friday,
        
        saturday,
        
        sunday,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoDriveFileSystemType {
        
        unknown,
        
        ntfs,
        
        fat,
        
        fat32,
        
        fat12,
        
        fat16,
        
        exFat,
        
        udf,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoDriveTraitsType {
        
        unknown,
        
        regular,
        
        system,
        
        ssd,
        
        other,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoEndpointType {
        
        ipAddress,
        
        nsName,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoExtensionModeType {
        
        all,
        
        custom,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoGNDataTypeInstallPackageRunner {
        
        self,
        
        msiexec,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoGroupSettingsTypeType {
        
        regular,
        
        ad,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoHardDriveTransferMode {
        
        unknown,
        
        pio,
        
        pioDma,
        
        ultraDma16,
        
        ultraDma25,
        
        ultraDma33,
        
        ultraDma44,
        
        ultraDma66,
        
        ultraDma100,
        
        ultraDma133,
        
        sata150,
        
        sata300,
        
        sata600,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoHostStateType {
        
        offline,
        
        unknown,
        
        onlineNotInstalled,
        
        onlineForThisDranenex,
        
        onlineForAnotherDranenex,
        
        limitExceeded,
        
        nonWindowsHost,
        
        machineIDNotMet,
        
        updateRequired,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoLogLevelMode {
        
        unknown,
        
        fatal,
        
        error,
        
        warning,
        
        info,
        
        debug,
        
        trace,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoLoginSessionState {
        
        active,
        
        connected,
        
        connectQuery,
        
        shadow,
        
        disconnected,
        
        idle,
        
        listen,
        
        reset,
        
        down,
        
        init,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoMonthWeekDaysMode {
        
        first,
        
        second,
        
        third,
        
        fourth,
        
        last,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRCDataTypeResultsFileState {
        
        unknown,
        
        notDeleted,
        
        noDataFound,
        
        excellent,
        
        veryPoor,
        
        poor,
        
        unrecoverable,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRCDriveOperationStageType {
        
        findingFiles,
        
        processingList,
        
        processingContents,
        
        searchingContents,
        
        recovering,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRCDriveOperationStatusType {
        
        started,
        
        inProgress,
        
        stopped,
        
        finished,
        
        failed,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRCDriveStatusType {
        
        ready,
        
        scan,
        
        recovery,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRPDataSetTypeType {
        
        @string,
        
        dateTime,
        
        integer,
        
        boolean,
        
        @float,
        
        // The console's (001) names for the same types; never written to or read from XML.
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        @bool = boolean,
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        @int = integer,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRPEntityTopologyDefinitionTypeInfoMode {
        
        all,
        
        specified,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRPEntityTypeValueType {
        
        @string,
        
        dateTime,
        
        integer,
        
        boolean,
        
        @float,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRPExtraDataSetTypeType {
        
        @string,
        
        dateTime,
        
        integer,
        
        boolean,
        
        @float,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRPGeneralGrouperTypeMode {
        
        all,
        
        topN,
        
        lastN,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRPGeneralGrouperTypeOperation {
        
        count,
        
        sum,
        
        avg,
        
        min,
        
        max,
        
        percent,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRPMeasureTypeUnit {
        
        noUnit,
        
        @byte,
        
        temperature,
        
        hertz,
        
        datetime,
        
        percent,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRPPredefinedReportTypeDefaultView {
        
        barChart,
        
        table,
        
        crossTable,
        
        pieChart,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRPSortingModeOrder {
        
        asc,
        
        desc,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRPTimeFilterRelativeTypeMode {
        
        ago,
        
        last,
        
        previous,
        
        @this,
        
        next,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRPTimeFilterRelativeTypeUnit {
        
        hour,
        
        day,
        
        week,
        
        month,
        
        quarter,
        
        halfYear,
        
        year,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRPTimeFilterTypeMode {
        
        absolute,
        
        relative,
        
        relativeSpan,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRPTimeLevelType {
        
        hour,
        
        day,
        
        week,
        
        month,
        
        quarter,
        
        halfYear,
        
        year,
        
        // The console's (001) names for the same levels; never written to or read from XML.
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        rpHour = hour,
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        rpDay = day,
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        rpWeek = week,
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        rpMonth = month,
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        rpQuarter = quarter,
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        rpHalfYear = halfYear,
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        rpYear = year,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRPUCVersionFilterTypeComparer {
        
        custom,
        
        @default,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRPUCVersionFilterTypeMode {
        
        eq,
        
        neq,
        
        lteq,
        
        gteq,
        
        gt,
        
        lt,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoRulesModeType {
        
        Default,
        
        Custom,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCAudioSpeakerTypeType {
        
        unknown,
        
        noSound,
        
        mono,
        
        stereo,
        
        quadro,
        
        surround,
        
        s51,
        
        s71,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCCdromTypeAvailability {
        
        unknown,
        
        running,
        
        warning,
        
        inTest,
        
        notApplicable,
        
        powerOff,
        
        offline,
        
        offDuty,
        
        degraded,
        
        notInstalled,
        
        installError,
        
        powerSaveUnknown,
        
        powerSaveLowPowerMode,
        
        powerSaveStandby,
        
        powerCycle,
        
        powerSaveWarning,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCCdromTypeCapabilitiesCapability {
        
        unknown,
        
        sequentialAccess,
        
        randomAccess,
        
        supportsWriting,
        
        encryption,
        
        compression,
        
        supportsRemovableMedia,
        
        manualCleaning,
        
        automaticCleaning,
        
        smartNotification,
        
        supportsDualSidedMedia,
        
        predismountEjectNotRequired,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCCpuCacheTypeType {
        
        data,
        
        instructions,
        
        trace,
        
        unified,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCCpuTypeInstruction {
        
        unknown,
        
        mmx,
        
        extendedMmx,
        
        threeDNow,
        
        extendedThreeDNow,
        
        sse,
        
        sse2,
        
        sse3,
        
        ssse3,
        
        sse41,
        
        sse42,
        
        sse4a,
        
        intel64,
        
        amd64,
        
        nx,
        
        vmx,
        
        aes,
        
        avx,
        
        avx2,
        
        fma3,
        
        fma4,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCGraphicsMonitorTypeMonitorState {
        
        enabled,
        
        disabled,
        
        primary,
        
        [System.Xml.Serialization.XmlEnumAttribute("output devices support")]
        outputdevicessupport,
        
        removable,
        
        multi,
        
        mirroring,
        
        VgaCompatible,
        
        TvCompatible,
        
        Remote,
        
        Disconnect,
        
        Unsafe,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCGraphicsVideoDeviceTypeBusInterface {
        
        unknown,
        
        pci,
        
        agp,
        
        fpci,
        
        pcie,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCHardDriveSmartTypeStatus {
        
        good,
        
        warning,
        
        error,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCHardDriveSmartTypeTemperatureStatus {
        
        ok,
        
        warn,
        
        bad,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCHardDriveTypeDeviceType {
        
        @fixed,
        
        removable,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCHardDriveTypeInterfaceType {
        
        unknown,
        
        scsi,
        
        atapi,
        
        ata,
        
        ieee1394,
        
        ssa,
        
        fibre,
        
        usb,
        
        raid,
        
        iScsi,
        
        sas,
        
        sata,
        
        sd,
        
        mmc,
        
        @virtual,
        
        bVirtual,
        
        tMax,
        
        tMaxReserved,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCHardDriveTypeRaidType {
        
        none,
        
        software,
        
        hardware,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCHardDriveTypeSataType {
        
        sata1,
        
        sata2,
        
        sata3,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCMemorySpdSlotTypeType {
        
        Unknown,
        
        SPM,
        
        FPG,
        
        EDO,
        
        SDRAM,
        
        RDRAM,
        
        DDR,
        
        DDR2,
        
        [System.Xml.Serialization.XmlEnumAttribute("FB-DDR2")]
        FBDDR2,
        
        DDR3,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCMemoryTypeType {
        
        unknown,
        
        fpmRam,
        
        edoRam,
        
        sdram,
        
        rdram,
        
        ddrSdram,
        
        ddr2Sdram,
        
        ddr2SdramFb,
        
        ddr3Sdram,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCMotherboardSlotTypeType {
        
        unknown,
        
        isa,
        
        mca,
        
        eisa,
        
        pci,
        
        pcmcia,
        
        vlVesa,
        
        proprietary,
        
        processorCardSlot,
        
        proprietaryMemoryCardSlot,
        
        riser,
        
        nuBus,
        
        pci66,
        
        agp,
        
        agpx2,
        
        agpx4,
        
        agpx8,
        
        pciX,
        
        pciX16,
        
        pc98c20,
        
        pc98c24,
        
        pc98e,
        
        pc98LocalBus,
        
        pc98Card,
        
        pciE,
        
        pciEx1,
        
        pciEx2,
        
        pciEx4,
        
        pciEx8,
        
        pciEx16,
        
        pciEGen2,
        
        pciEGen2x1,
        
        pciEGen2x2,
        
        pciEGen2x4,
        
        pciEGen2x8,
        
        pciEGen2x16,
        
        pciEGen3,
        
        pciEGen3x1,
        
        pciEGen3x2,
        
        pciEGen3x4,
        
        pciEGen3x8,
        
        pciEGen3x16,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCMotherboardSlotUsageMode {
        
        unknown,
        
        reserved,
        
        available,
        
        inUse,
        
        other,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCNetworkRdpSessionTypeState {
        
        active,
        
        connected,
        
        connectQuery,
        
        reset,
        
        listen,
        
        idle,
        
        disconnected,
        
        shadow,
        
        init,
        
        down,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCNetworkTypeAdapterType {
        
        unknown,
        
        ethernet,
        
        tokenRing,
        
        ppp,
        
        softwareLoopback,
        
        atm,
        
        ieee80211,
        
        tunnel,
        
        ieee1394,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCNetworkTypeConnectionType {
        
        configured,
        
        lan,
        
        modem,
        
        offline,
        
        proxy,
        
        rasInstalled,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCNetworkTypeCurrentTcpConnectionsConnectionState {
        
        unknown,
        
        closed,
        
        listen,
        
        synSent,
        
        synReceived,
        
        established,
        
        finWait1,
        
        finWait2,
        
        closeWait,
        
        closing,
        
        lastAck,
        
        timeWait,
        
        deleteTcb,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCNetworkTypeFilePrinterSharingServiceState {
        
        notInstalled,
        
        disabled,
        
        enabled,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCNetworkTypeNetbiosOverTcpIp {
        
        unknown,
        
        disabled,
        
        enabled,
        
        enabledViaDhcp,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCNetworkTypeNodeType {
        
        unknown,
        
        broadcast,
        
        p2p,
        
        mixed,
        
        hybrid,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCNetworkWifiInterfaceTypeDot11AuthAlgorithm {
        
        wpa,
        
        wpaPsk,
        
        wpaNone,
        
        rsna,
        
        rsnaPsk,
        
        ihvStart,
        
        ihvEnd,
        
        open80211,
        
        sharedKey80211,
        
        unsupported,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCNetworkWifiInterfaceTypeDot11CipherAlgorithm {
        
        none,
        
        wep40,
        
        tkip,
        
        ccmp,
        
        wep104,
        
        wpaUseGroup,
        
        wep,
        
        ihvStart,
        
        ihvEnd,
        
        unsupported,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCNetworkWifiInterfaceTypeDot11Type {
        
        unsupported,
        
        any,
        
        independent,
        
        infrastructure,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCNetworkWifiInterfaceTypeFlags {
        
        availableNetworkConnected,
        
        availableNetworkHasProfile,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCNetworkWifiInterfaceTypeState {
        
        unknown,
        
        notReady,
        
        connected,
        
        adHocNetworkFormed,
        
        disconnecting,
        
        disconnected,
        
        associating,
        
        discovering,
        
        authenticating,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCNetworkWifiTypeState {
        
        notPresent,
        
        disabled,
        
        enabled,
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCNetworkWinHttpTypeAccessType {
        
        unknownProxy,
        
        noProxy,
        
        namedProxy,
        
        defaultProxy,
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    public enum ProtoSPCNetworkWinHttpTypeDefaultProxyAccessType {
        
        unknownProxy,
        
        noProxy,
        
        namedProxy,
        
        defaultProxy,
    }
    #pragma warning restore 1591
}
