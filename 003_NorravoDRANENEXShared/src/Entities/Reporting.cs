/*
 * Holds reporting state: a static tree of entity types searched by id or name, device entity lists
 * cached per pair of boundary type ids, measures with an id index, active measures, and the
 * grouper and filter types found in both a local table and the versions passed in. Measure, active
 * measure, grouper and filter changes are made under their own lock object, and the change event
 * is raised after that lock is released. Measure lists and supported-type dictionaries are handed
 * out as copies; device lists and single measures come back as stored. Operation start and finish
 * calls track running request ids per action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Norravo.DRANENEX.Shared.Entities;
using log4net;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class Reporting
	{
		AdministratorModel acService;

        /// <summary>
        /// Running request ids per action. Each pair's value is always null in this class, and an
        /// action's key is removed once its list empties.
        /// </summary>
        Dictionary<RequestAction, List<KeyValuePair<RequestIdType, object>>> runningOperations;
        object runningOperationsLock;

        object chartResultsLock;

        /// <summary>
        /// Builds empty collections and their lock objects. The grouper and filter dictionaries
        /// stay null until SetSupportedGrouperVersions and SetSupportedFilterVersions run, so their
        /// getters return null and GroupersAndFiltersInitialized is false before then.
        /// </summary>
        public Reporting(AdministratorModel acService)
        {
            AcService = acService;
            runningOperations = new Dictionary<RequestAction, List<KeyValuePair<RequestIdType, object>>>();
            runningOperationsLock = new object();

            // The field is set directly, not through the ReportsTree property, so no
            // ReportsChanged event fires during construction; the back-reference is set by hand
            // instead.
            reportsTree = new ReportsTree();
            reportsTree.Reporting = this;

            predefinedReportsDict = new Dictionary<string,RPPredefinedReport>();

            measures = new List<RPMeasure>();
            measuresDict = new Dictionary<int, RPMeasure>();
            measuresLock = new object();

            activeMeasures = new List<RPActiveMeasure>();
            activeMeasuresLock = new object();

            deviceEntityTrees = new Dictionary<string, List<RPEntity>>();
            deviceEntityTreesLock = new object();

            chartResultsLock = new object();

            filtersLock = new object();
            groupersLock = new object();
        }

        public AdministratorModel AcService
        {
            get { return acService; }
            private set { acService = value; }
        }

        /// <summary>
        /// Static entity type tree shared by every Reporting instance. It is built once and
        /// searched depth-first, and a failed search returns the shared unknownEntityType node,
        /// whose Id is Invalid (-1).
        /// </summary>
        private static class EntityTypesTree
        {
            private static RPEntityType unknownEntityType;

            /// <summary>
            /// Runs once before the class is first used, so EntityTypesRoot is already built when
            /// GetEntityType(int) reads it.
            /// </summary>
            static EntityTypesTree()
            {
                unknownEntityType = new RPEntityType { Id = (int)EntityTypeId.Invalid, Name = "Unknown", Parent = EntityTypesRoot, ValueType = RPEntityValueType.Unknown, Entities = new List<RPEntityType>() };
                CreateTree();
            }

            public static RPEntityType EntityTypesRoot { get; set; }

            /// <summary>
            /// Builds Network, then Physical Group beneath it, then Host with its properties and
            /// the Logical Disk, CPU, Operating System and CC Rule Result nodes. Searches walk the
            /// Entities lists filled by AddEntityType, not the Parent values, so a new type is
            /// found only once it is added to some node's list.
            /// </summary>
            public static void CreateTree()
            {
                // Returns early when the root exists, so repeat calls keep the current tree; a
                // rebuild happens only if EntityTypesRoot was set to null.
                if (EntityTypesRoot != null)
                    return;

                // The root's Id is Network (30), not Root (1), and its Parent is null.
                EntityTypesRoot = new RPEntityType { Id = (int)EntityTypeId.Network, Name = "Network", Parent = null, ValueType = RPEntityValueType.Unknown, Entities = new List<RPEntityType>() };
                unknownEntityType = new RPEntityType { Id = (int)EntityTypeId.Invalid, Name = "Unknown", Parent = EntityTypesRoot, ValueType = RPEntityValueType.Unknown, Entities = null };
                RPEntityType propertyGroupEntityType = new RPEntityType { Id = (int)EntityTypeId.Group, Name = "Physical Group", Parent = EntityTypesRoot, ValueType = RPEntityValueType.Unknown, Entities = new List<RPEntityType>() };
                EntityTypesRoot.AddEntityType(propertyGroupEntityType);

                RPEntityType propertyHostEntityType = new RPEntityType { Id = (int)EntityTypeId.Host, Name = "Host", Parent = propertyGroupEntityType, ValueType = RPEntityValueType.Unknown, Entities = new List<RPEntityType>() };
                propertyGroupEntityType.AddEntityType(propertyHostEntityType);

                RPEntityType propertyHostNameEntityType = new RPEntityType { Id = (int)EntityTypeId.NetworkDeviceName, Name = "Host Name", Parent = propertyHostEntityType, ValueType = RPEntityValueType.String, Entities = new List<RPEntityType>() };
                propertyGroupEntityType.AddEntityType(propertyHostNameEntityType);

                RPEntityType propertyHostStateEntityType = new RPEntityType { Id = (int)EntityTypeId.NetworkDeviceState, Name = "Host State", Parent = propertyHostEntityType, ValueType = RPEntityValueType.String, Entities = new List<RPEntityType>() };
                propertyGroupEntityType.AddEntityType(propertyHostStateEntityType);

                RPEntityType propertyLastCleanTimeEntityType = new RPEntityType { Id = (int)EntityTypeId.HostLastCleanTime, Name = "Host Last Clean Time", Parent = propertyHostEntityType, ValueType = RPEntityValueType.DateTime, Entities = new List<RPEntityType>() };
                propertyHostEntityType.AddEntityType(propertyLastCleanTimeEntityType);

                RPEntityType lastAuditTimeHostEntityType = new RPEntityType { Id = (int)EntityTypeId.LastAuditTime, Name = "Host Last Audit Time", Parent = propertyHostEntityType, ValueType = RPEntityValueType.DateTime, Entities = new List<RPEntityType>() };
                propertyHostEntityType.AddEntityType(lastAuditTimeHostEntityType);

                RPEntityType auditScoreEntityType = new RPEntityType { Id = (int)EntityTypeId.AuditScore, Name = "Host Audit Score", Parent = propertyHostEntityType, ValueType = RPEntityValueType.Long, Entities = new List<RPEntityType>() };
                propertyHostEntityType.AddEntityType(auditScoreEntityType);

                RPEntityType zalretraAnalysisFilesCountEntityType = new RPEntityType { Id = (int)EntityTypeId.ZalreTraAnalysisFileCount, Name = "Number of Files to Remove", Parent = propertyHostEntityType, ValueType = RPEntityValueType.Long, Entities = new List<RPEntityType>() };
                propertyHostEntityType.AddEntityType(zalretraAnalysisFilesCountEntityType);

                RPEntityType hostStartUpItemsCountEntityType = new RPEntityType { Id = (int)EntityTypeId.HostStartUpItemsCount, Name = "Startup Items Count", Parent = propertyHostEntityType, ValueType = RPEntityValueType.Long, Entities = new List<RPEntityType>() };
                propertyHostEntityType.AddEntityType(hostStartUpItemsCountEntityType);

                RPEntityType zalretraAnalysisScoreEntityType = new RPEntityType { Id = (int)EntityTypeId.AuditZalreTraScore, Name = "Host Clean Score", Parent = propertyHostEntityType, ValueType = RPEntityValueType.Long, Entities = new List<RPEntityType>() };
                propertyHostEntityType.AddEntityType(zalretraAnalysisScoreEntityType);

                RPEntityType auditDefragScoreEntityType = new RPEntityType { Id = (int)EntityTypeId.AuditDefragglerScore, Name = "Host Defragmentation Score", Parent = propertyHostEntityType, ValueType = RPEntityValueType.Long, Entities = new List<RPEntityType>() };
                propertyHostEntityType.AddEntityType(auditDefragScoreEntityType);

                RPEntityType propertyLogicalDiskEntityType = new RPEntityType { Id = (int)EntityTypeId.LogicalDrive, Name = "Logical Disk", Parent = propertyHostEntityType, ValueType = RPEntityValueType.Unknown, Entities = new List<RPEntityType>() };
                propertyHostEntityType.AddEntityType(propertyLogicalDiskEntityType);

                // Leaf nodes from here on are created without an Entities list. Where that list is
                // null, GetEntityType treats the node as a dead end and returns the unknown node
                // for that branch.
                RPEntityType logicalDriveSizeEntityType = new RPEntityType { Id = (int)EntityTypeId.LogicalDriveSize, Name = "Capacity", Parent = propertyLogicalDiskEntityType, ValueType = RPEntityValueType.Long };
                propertyLogicalDiskEntityType.AddEntityType(logicalDriveSizeEntityType);

                RPEntityType logicalDriveFreeSpaceEntityType = new RPEntityType { Id = (int)EntityTypeId.LogicalDriveFreeSpace, Name = "Free Space", Parent = propertyLogicalDiskEntityType, ValueType = RPEntityValueType.Long };
                propertyLogicalDiskEntityType.AddEntityType(logicalDriveFreeSpaceEntityType);

                RPEntityType logicalDriveFreeSpacePercentageEntityType = new RPEntityType { Id = (int)EntityTypeId.LogicalDriveFreeSpacePercent, Name = "Free Space Percent", Parent = propertyLogicalDiskEntityType, ValueType = RPEntityValueType.Decimal };
                propertyLogicalDiskEntityType.AddEntityType(logicalDriveFreeSpacePercentageEntityType);

                RPEntityType logicalDriveLastDefragTime = new RPEntityType { Id = (int)EntityTypeId.LogicalDriveLastDefragTime, Name = "Logical Disk Last Defragmenation Time", Parent = propertyLogicalDiskEntityType, ValueType = RPEntityValueType.DateTime };
                propertyLogicalDiskEntityType.AddEntityType(logicalDriveLastDefragTime);

                RPEntityType logicalDriveFragmentationEntityType = new RPEntityType { Id = (int)EntityTypeId.LogicalDriveFragmentation, Name = "Logical Disk Fragmenation Level", Parent = propertyLogicalDiskEntityType, ValueType = RPEntityValueType.Decimal };
                propertyLogicalDiskEntityType.AddEntityType(logicalDriveFragmentationEntityType);

                // CPU and Operating System get empty child lists, so a search enters them and
                // finds nothing below.
                RPEntityType cpuEntityType = new RPEntityType { Id = (int)EntityTypeId.HostCpu, Name = "CPU", Parent = propertyHostEntityType, ValueType = RPEntityValueType.Unknown, Entities = new List<RPEntityType>() };
                propertyHostEntityType.AddEntityType(cpuEntityType);

                RPEntityType ipv4EntityType = new RPEntityType { Id = (int)EntityTypeId.IP, Name = "IPv4", Parent = propertyHostEntityType, ValueType = RPEntityValueType.String };
                propertyHostEntityType.AddEntityType(ipv4EntityType);

                RPEntityType physRamEntityType = new RPEntityType { Id = (int)EntityTypeId.HostRam, Name = "Physical Memory", Parent = propertyHostEntityType, ValueType = RPEntityValueType.Long };
                propertyHostEntityType.AddEntityType(physRamEntityType);

                RPEntityType osEntityType = new RPEntityType { Id = (int)EntityTypeId.OperatingSystem, Name = "Operating System", Parent = propertyHostEntityType, ValueType = RPEntityValueType.Long, Entities = new List<RPEntityType>() };
                propertyHostEntityType.AddEntityType(osEntityType);

                RPEntityType guidEntityType = new RPEntityType { Id = (int)EntityTypeId.NetworkDeviceGUID, Name = "GUID", Parent = propertyHostEntityType, ValueType = RPEntityValueType.Unknown };
                propertyHostEntityType.AddEntityType(guidEntityType);

                RPEntityType ccRuleResultEntityType = new RPEntityType { Id = (int)EntityTypeId.RuleResult, Name = "CC Rule Result", Parent = propertyHostEntityType, ValueType = RPEntityValueType.Unknown };
                propertyHostEntityType.AddEntityType(ccRuleResultEntityType);

                // The rule result id, total size and total files nodes hang under CC Rule Result,
                // so a search reaches them only through it.
                RPEntityType ccRuleResultIdEntityType = new RPEntityType { Id = (int)EntityTypeId.RuleResultId, Name = "CC Rule Result Id", Parent = ccRuleResultEntityType, ValueType = RPEntityValueType.Long };
                ccRuleResultEntityType.AddEntityType(ccRuleResultIdEntityType);

                RPEntityType ccRuleResultValueSizeEntityType = new RPEntityType { Id = (int)EntityTypeId.RuleResultTotalSize, Name = "CC Rule Result Total Size", Parent = ccRuleResultEntityType, ValueType = RPEntityValueType.Long };
                ccRuleResultEntityType.AddEntityType(ccRuleResultValueSizeEntityType);

                // This type counts the files found by the rule result.
                RPEntityType ccRuleResultValueCountEntityType = new RPEntityType { Id = (int)EntityTypeId.RuleResultTotalFiles, Name = "CC Rule Result Total Files", Parent = ccRuleResultEntityType, ValueType = RPEntityValueType.Long };
                ccRuleResultEntityType.AddEntityType(ccRuleResultValueCountEntityType);
            }

            /// <summary>
            /// Preorder depth-first search by Id, where the first match wins. For 238 the search
            /// goes Network (30), Physical Group (40), Host (90), past Host's earlier children to
            /// Logical Disk (230), and returns its Capacity child.
            /// </summary>
            public static RPEntityType GetEntityType(int entityId, RPEntityType tree)
            {
                if (tree.Id == entityId)
                    return tree;

                // A node without a child list is a dead end. Returning the unknown node tells the
                // caller's loop to try the next sibling.
                if (tree.Entities == null)
                    return unknownEntityType;

                foreach (RPEntityType childEntity in tree.Entities)
                {
                    RPEntityType result = GetEntityType(entityId, childEntity);
                    // A miss is told apart from a hit only by Id, so no real node may use the
                    // Invalid id.
                    if (result.Id != (int)EntityTypeId.Invalid)
                        return result;
                }

                return unknownEntityType;
            }

            /// <summary>
            /// Same search by Name, using case-sensitive ordinal string equality: "Free Space"
            /// returns the LogicalDriveFreeSpace node, while "free space" returns the unknown node.
            /// Searching for "Unknown" also yields the unknown node, which cannot be told apart
            /// from a miss.
            /// </summary>
            public static RPEntityType GetEntityType(string entityName, RPEntityType tree)
            {
                if (tree.Name == entityName)
                    return tree;

                if (tree.Entities == null)
                    return unknownEntityType;

                foreach (RPEntityType childEntity in tree.Entities)
                {
                    RPEntityType result = GetEntityType(entityName, childEntity);
                    if (result.Id != (int)EntityTypeId.Invalid)
                        return result;
                }

                return unknownEntityType;
            }
        }

        /// <summary>
        /// Returns a new object with Id Root (1) on each call. It is not part of the tree, and
        /// since no tree node has Id 1, GetEntityType(1) returns the unknown node.
        /// </summary>
        public RPEntityType RootEntityType
        {
            get
            {
                return new RPEntityType { Id = (int) EntityTypeId.Root};
            }
        }

        /// <summary>
		/// Ids of supported EntityType values.
		/// </summary>
		public enum EntityTypeId : int
		{
			/// <summary>
			/// Invalid (-1) is the Id of the unknown node that the lookups return on a miss.
			/// </summary>
			Invalid = -1,

			Root = 1,

			Installer = 10,
			InstallerName = 11,
			InstallerDefault = 12,

			LDAP = 13,
			LDAPPath = 14,
			LDAPCredentialId = 15,

			Credential = 21,
			CredentialId = 22,
			CredentialDefault = 23,
			CredentialUsername = 24,
			CredentialPassword = 25,

			Network = 30,
			NetworkGUID = 31,
			NetworkAnalysisNotifyFrequency = 32,
			NetworkCheckHostFrequency = 33,
			NetworkTimeout = 34,
			NetworkAddressDetectionTimeout = 35,
			NetworkNetbios = 36,
			NetworkUc = 37,
			NetworkAd = 38,

			Group = 40,
			GroupName = 41,
			GroupType = 42,
			GroupDefaultCredentialsId = 43,
			GroupLdapPath = 44,
			GroupGUID = 45,

			NetworkDevice = 50,
			NetworkDeviceName = 51,
			NetworkDeviceState = 52,
			NetworkDeviceActionState = 53,
			NetworkDeviceCredentialsMode = 54,
			NetworkDevicePort = 55,
			NetworkDeviceNetbiosName = 56,
			NetworkDeviceNetbiosDomain = 57,
			NetworkDeviceStateRefreshTime = 58,
			NetworkDeviceGUID = 59,

			Rules = 60,
			RulesMode = 61,

			RulesGroup = 70,
			RulesGroupName = 71,
			RulesGroupIconId = 72,

			RulesGroupEntry = 80,
			RulesGroupEntryId = 81,
			RulesGroupEntryName = 82,
			RulesGroupEntrySelect = 83,
			RulesGroupEntryWarningTextId = 84,
			RulesGroupEntryWarningText = 85,
			RulesGroupEntryDefaultSelect = 86,

			Host = 90,
			HostUcVersion = 91,
			HostLastCleanTime = 92,
			HostPlatform = 93,
			HostCpu = 94,
			HostRam = 95,
			HostGraphics = 96,
			HostAppRules = 97,
			HostWinRules = 98,
			HostRegistryRules = 99,
			HostHasRules = 100,
			HostRuleTimeTaken = 101,
			HostRegistryTimeTaken = 102,
			HostUserInclusion = 103,
			HostRulesRefreshTime = 104,
			HostInfoRefreshTime = 105,
			HostUsernamesRefreshTime = 106,
			HostStartUpItemsRefreshTime = 107,
			HostIsNonWindowHost = 108,
			HostSettingsRefreshTime = 109,

			Include = 110,
			IncludeFile = 111,

			Directory = 120,
			DirectoryPath = 121,
			DirectoryTypesMode = 122,
			DirectoryTypes = 123,
			DirectoryRecurse = 124,

			Exclude = 130,
			ExcludeFile = 131,

			RegKey = 140,
			RegKeyHive = 141,
			RegKeyPath = 142,

			Schedule = 150,
			ScheduleIsEnabled = 151,
			ScheduleMode = 152,
			ScheduleStartDate = 153,
			ScheduleEveryDays = 154,
			ScheduleEveryWeek = 155,
			ScheduleWeekDays = 156,
			ScheduleMonthDays = 157,
			ScheduleYearMonths = 158,
			ScheduleMonthWeekDays = 159,
			ScheduleMonthlyMode = 160,

			RuleResult = 170,
			RuleResultId = 171,
			RuleResultTotalSize = 172,
			RuleResultTotalFiles = 173,

			Item = 180,
			ItemFilePath = 181,
			ItemSize = 182,

			RegistryResult = 190,
			RegistryResultId = 191,
			RegistryResultRegistryId = 192,
			RegistryResultSelected = 193,
			RegistryResultProblem = 194,
			RegistryResultData = 195,
			RegistryResultKey = 196,
			RegistryResultKeyId = 197,
			RegistryResultClassKey = 198,
			RegistryResultValueKey = 199,
			RegistryResultUsername = 200,
			RegistryResultRegistryView = 201,

			User = 210,
			UserName = 211,
			UserSelected = 212,

			String = 220,
			StringData = 221,

			/// <summary>
			/// Families such as LogicalDrive put the container id first (230) and number its fields
			/// right after it (231 to 244).
			/// </summary>
			LogicalDrive = 230,
			LogicalDriveIsSystemDrive = 231,
			LogicalDriveIsSSD = 232,
			LogicalDriveSmallIcon = 233,
			LogicalDriveLargeIcon = 234,
			LogicalDriveLabel = 235,
			LogicalDrivePartitionLabel = 236,
			LogicalDriveFileSystem = 237,
			LogicalDriveSize = 238,
			LogicalDriveFreeSpace = 239,
			LogicalDriveFragmentation = 240,
			LogicalDriveOperation = 241,
			LogicalDriveIsAnalyzed = 242,
			LogicalDriveIsSelected = 243,
			LogicalDriveGUID = 244,

			DriveMap = 250,
			DriveMapBlockCount = 251,
			DriveMapBlocks = 252,

			OperationStats = 260,
			OperationStatsStatus = 261,
			OperationStatsPercentageDone = 262,
			OperationStatsAnalysisStats = 263,
			OperationStatsDefragStats = 264,

			FragmentationStats = 270,
			FragmentationStatsFragmentedFiles = 271,
			FragmentationStatsFragmentedFileSize = 272,
			FragmentationStatsTotalFragments = 273,
			FragmentationStatsDiskFragmentationPercentage = 274,

			IP = 280,
			IPTypeIP = 281,
			IPTypeAddedByUser = 282,
			IPTypeDefault = 283,

			Settings = 290,
			SettingsDeletionMode = 291,
			SettingsWipeMFTFreeSpace = 292,
			SettingsDeleteWinTempFiles24Only = 293,

			StartUpItems = 300,
			StartUpItemsGuid = 301,
			StartUpItemsId = 302,
			StartUpItemsIsEnabled = 303,
			StartUpItemsKey = 304,
			StartUpItemsProgram = 305,
			StartUpItemsFile = 306,

            /// <summary>
            /// Values 310 to 320 are assigned explicitly here; LastEnum = 330 sits above them and
            /// below the 10000 block.
            /// </summary>
            LogicalDriveLastDefragTime = 310,
            LogicalDriveDefragScore = 311,
            LogicalDriveSpaceUsagePercent = 312,
            LastAuditTime = 313,
            AuditScore = 314,
            AuditZalreTraScore = 315,
            AuditDefragglerScore = 316,
            ZalreTraAnalysisFileCount = 317,
            ZalreTraAnalysisFilesSize = 318,
            OperatingSystem = 319,
            HostStartUpItemsCount = 320,
            LastEnum = 330,

            /// <summary>
            /// From here the values start at 10000 and rise by one up to PhysicalFreeMemory =
            /// 10033, which the members without values below continue from.
            /// </summary>
            OSInstDate = 10000,
            OSSerial = 10001,
            LogicalDriveFreeSpacePercent = 10002,
            LogicalDriveSpaceSaved = 10003,
        
			Core = 10004 ,
			CoreManufacturer = 10005 ,
			Clock = 10006 ,
			IPv6 = 10007 ,
			Motherboard = 10008 ,
			MotherboardSouthbridgeModel = 10009 ,
			MotherboardBios = 10010 ,
			MotherboardBiosBrand = 10011 ,
			MotherboardBiosVersion = 10012 ,
			MotherboardBiosDate = 10013 ,
			MotherboardManufacturer = 10014 ,
			MotherboardModel = 10015 ,
			MotherboardVersion = 10016 ,
			MotherboardChipset = 10017 ,
			MotherboardChipsetVendor = 10018 ,
			MotherboardChipsetModel = 10019 ,
			MotherboardSouthbridge = 10020 ,
			MotherboardSouthbridgeVendor = 10021 ,
			OpticalDrive = 10022 ,
			OpticalDriveMediaType = 10023 ,
			OpticalDriveName = 10024 ,
			OpticalDriveLetter = 10025 ,
			PhysicalDisk = 10026 ,
			PhysicalDiskManufacturer = 10027 ,
			PhysicalDiskProductFamily = 10028 ,
			PhysicalDiskSpeed = 10029 ,
			PhysicalDiskCapacity = 10030 ,
			PhysicalDiskRealSize = 10031 ,
			PhysicalDiskTemp = 10032 ,
			PhysicalFreeMemory = 10033 ,

			// Measures the console (001) names that no other part has.
			ReportMeasure_Uptime,
			/// <summary>
			/// Members without a value take the previous one plus one, so Uptime is 10034,
			/// LastEvent 10035, COTSScore 10036, CustomScore 10037 and MACAddress 10038.
			/// </summary>
			ReportMeasure_LastEvent,
			ReportMeasure_COTSScore,
			ReportMeasure_CustomScore,
			ReportMeasure_MACAddress,

			// The console's (001) names for the same ids: filter and grouper ids (the FilterID and
			// GrouperID of the chart filter and grouper classes), extra data and measure types.
			ReportFilter_Time = (int)ChartFilterID.Time_DRANENEX_2_0_0,
			ReportFilter_CPU = (int)ChartFilterID.CPU_DRANENEX_2_0_0,
			ReportFilter_Host = (int)ChartFilterID.Host_DRANENEX_2_0_0,
			ReportFilter_LogicalDisk = (int)ChartFilterID.LogicalDisk_DRANENEX_2_0_0,
			ReportFilter_HostState = (int)ChartFilterID.HostState_DRANENEX_2_0_0,
			ReportFilter_DriveType = (int)ChartFilterID.DriveTraits_DRANENEX_2_0_0,
			ReportFilter_AgentVersion = (int)ChartFilterID.AgentVersion_DRANENEX_2_0_0,
			ReportFilter_GroupName = (int)ChartFilterID.GroupName_DRANENEX_2_0_0,
			ReportGrouping_Time = (int)ChartGrouperID.Time_DRANENEX_2_0_0,
			ReportGrouping_CPU = (int)ChartGrouperID.CPU_DRANENEX_2_0_0,
			ReportGrouping_Host = (int)ChartGrouperID.Host_DRANENEX_2_0_0,
			ReportGrouping_LogicalDisk = (int)ChartGrouperID.LogicalDisk_DRANENEX_2_0_0,
			ReportGrouping_OS = (int)ChartGrouperID.OS_DRANENEX_2_0_0,
			ReportGrouping_CCRuleResultId = (int)ChartGrouperID.CCRuleResultId_DRANENEX_2_0_0,
			/// <summary>
			/// Several names below share a value with an earlier member, such as etalidRule and
			/// ReportGrouping_CCRuleResultId, or etalidDiskFreeSpace, ReportExtraData_DiskFreeSpace
			/// and LogicalDriveFreeSpace (239). Converting such a value back to a name may give any
			/// of its names, and a switch cannot list two names of one value as separate cases.
			/// </summary>
			etalidRule = (int)ChartGrouperID.CCRuleResultId_DRANENEX_2_0_0,
			/// <summary>
			/// etalidNone and ReportMeasure_Unknown are both -1, the Invalid value.
			/// </summary>
			etalidNone = Invalid,
			etalidGroupPhysical = Group,
			ReportExtraData_Group = Group,
			etalidComputer = NetworkDeviceName,
			ReportExtraData_NetworkDeviceName = NetworkDeviceName,
			etalidHostState = NetworkDeviceState,
			ReportExtraData_NetworkDeviceState = NetworkDeviceState,
			ReportExtraData_Guid = NetworkDeviceGUID,
			etalidDiskFreeSpace = LogicalDriveFreeSpace,
			ReportExtraData_DiskFreeSpace = LogicalDriveFreeSpace,
			ReportMeasure_Unknown = Invalid,
			/// <summary>
			/// ReportMeasure_Installed is 10000, ReportMeasure_CommonComputerScore is 314 and
			/// ReportMeasure_IPAddress is 281.
			/// </summary>
			ReportMeasure_Installed = OSInstDate,
			ReportMeasure_CommonComputerScore = AuditScore,
			ReportMeasure_IPAddress = IPTypeIP,
        }       

        /// <summary>
        /// Static, so every Reporting instance searches the one shared tree from EntityTypesRoot;
        /// an id not in the tree returns the node with Id Invalid.
        /// </summary>
        public static RPEntityType GetEntityType(int entityId)
        {
            return EntityTypesTree.GetEntityType(entityId, EntityTypesTree.EntityTypesRoot);
        }

        /// <summary>
        /// Device entity lists cached per pair of boundary entity type ids, under a key built as
        /// "root_leaf".
        /// </summary>
        Dictionary<string, List<RPEntity>> deviceEntityTrees;
        object deviceEntityTreesLock;
        
        /// <summary>
        /// Builds the same key as SetDeviceTree (90 and 238 give "90_238") and returns the stored
        /// list itself, not a copy, or null when nothing was stored under that key.
        /// </summary>
        public List<RPEntity> GetDeviceTree(int rootBoundaryEntityTypeId, int leafBoundaryEntityTypeId)
        {
            string key = rootBoundaryEntityTypeId + "_" + leafBoundaryEntityTypeId;

            lock (deviceEntityTreesLock)
            {
                if (deviceEntityTrees.ContainsKey(key))
                    return deviceEntityTrees[key];
            }
            return null;
        }

        /// <summary>
        /// Adds or replaces the list for the key. A stored null list later reads back as null, the
        /// same as a missing key.
        /// </summary>
        public void SetDeviceTree(int rootBoundaryEntityTypeId, int leafBoundaryEntityTypeId, List<RPEntity> deviceEntities)
        {
            string key = rootBoundaryEntityTypeId + "_" + leafBoundaryEntityTypeId;

            lock (deviceEntityTreesLock)
            {
                if (deviceEntityTrees.ContainsKey(key))
                    deviceEntityTrees[key] = deviceEntities;
                else
                    deviceEntityTrees.Add(key, deviceEntities);
            }
        }

        ReportsTree reportsTree;
        /// <summary>
        /// The setter needs a non-null value, because it sets the tree's back-reference to this
        /// instance. It then raises ReportsChanged, so handlers see the tree already linked.
        /// </summary>
        public ReportsTree ReportsTree
        {
            get { return reportsTree; }
            set 
            {
                reportsTree = value;
                reportsTree.Reporting = this;
                FireReportsChangedEvent();
            }
        }        

        Dictionary<string, RPPredefinedReport> predefinedReportsDict;
        
        #region Measures

        List<RPMeasure> measures;
        /// <summary>
        /// Mirrors measures by Id so GetMeasure can look one up without scanning the list; the
        /// Measures setter replaces both together.
        /// </summary>
        Dictionary<int, RPMeasure> measuresDict;
        bool measuresInitialized = false;
        object measuresLock;

        /// <summary>
        /// The getter hands out a new list with the same items, so callers can add or remove
        /// entries without touching the stored list, though the measure objects themselves are
        /// shared.
        /// </summary>
        public List<RPMeasure> Measures
        {
            get
            {
                lock (measuresLock)
                    return new List<RPMeasure>(measures);
            }
            // The setter keeps the given list and rebuilds the id index after clearing it, so ids
            // from the old list no longer resolve. Ids must be unique, since Dictionary.Add throws
            // ArgumentException on a repeat. An empty list still marks measures as initialized,
            // and the event fires after the lock is released.
            set
            {
                lock (measuresLock)
                {
                    measures = value;
                    measuresDict.Clear();
                    foreach (RPMeasure measure in value)
                        measuresDict.Add(measure.Id, measure);
                    measuresInitialized = true;
                }

                FireMeasuresChangedEvent();
            }
        }

        /// <summary>
        /// True after the first Measures assignment, including an empty list; nothing sets it back
        /// to false.
        /// </summary>
        public bool MeasuresInitialized
        {
            get { lock (measuresLock) { return measuresInitialized; } }
        }

        /// <summary>
        /// Looks up the index built by the Measures setter. With measures of ids 3 and 7 stored,
        /// GetMeasure(5) returns null.
        /// </summary>
        public RPMeasure GetMeasure(int id)
        {
            if (measuresDict.ContainsKey(id))
                return measuresDict[id];
            return null;
        }

        #endregion

        #region ActiveMeasures

        List<RPActiveMeasure> activeMeasures;
        bool activeMeasuresInitialized = false;
        object activeMeasuresLock;

        /// <summary>
        /// True after the first ActiveMeasures assignment, even of an empty list;
        /// DeleteActiveMeasure and AddOrUpdateActiveMeasure do not change it.
        /// </summary>
        public bool ActiveMeasuresInitialized
        {
            get { lock (activeMeasuresLock) { return activeMeasuresInitialized; } }
        }

        /// <summary>
        /// The getter returns a new list of the same items. The setter stores the given list object
        /// itself, so later changes the caller makes to that list show up here.
        /// </summary>
        public List<RPActiveMeasure> ActiveMeasures
        {
            get
            {
                lock (activeMeasuresLock)
                    return new List<RPActiveMeasure>(activeMeasures);
            }
            set
            {
                lock (activeMeasuresLock)
                {
                    activeMeasures = value;
                    activeMeasuresInitialized = true;
                }

                FireActiveMeasuresChangedEvent();
            }
        }

        /// <summary>
        /// Returns the first active measure with the id, or null if none has it.
        /// </summary>
        public RPActiveMeasure GetActiveMeasure(int id)
        {
            lock (activeMeasuresLock)
            {
                return activeMeasures.FirstOrDefault<RPActiveMeasure>(am => am.Id == id);
            }
        }

        /// <summary>
        /// Removes every entry with the id and raises ActiveMeasuresChanged even when nothing
        /// matched.
        /// </summary>
        public void DeleteActiveMeasure(int id)
        {
            lock (activeMeasuresLock)
            {
                activeMeasures.RemoveAll(am => am.Id == id);
            }

            FireActiveMeasuresChangedEvent();
        }

        /// <summary>
        /// Adds the measure when its id is new, otherwise replaces the existing entry with the same
        /// id; the change event is raised either way.
        /// </summary>
        public void AddOrUpdateActiveMeasure(RPActiveMeasure measure)
        {
            lock (activeMeasuresLock)
            {
                // FirstOrDefault and FindIndex both stop at the first entry with the id, so if a
                // list set through ActiveMeasures holds the id twice, only the first is replaced.
                RPActiveMeasure currentMeasure = activeMeasures.FirstOrDefault<RPActiveMeasure>(am => am.Id == measure.Id);
                if (currentMeasure == null)
                    activeMeasures.Add(measure);
                else
                    activeMeasures[activeMeasures.FindIndex(am => am.Id == measure.Id)] = measure;
            }

            FireActiveMeasuresChangedEvent();
        }

        #endregion

        #region Groupers and Filters

        /// <summary>
        /// Map version numbers to grouper or filter types. Each stays null until its Set method
        /// first runs.
        /// </summary>
        Dictionary<int, Type> commonSupportedGroupers;
        Dictionary<int, Type> commonSupportedFilters;
        object groupersLock;
        object filtersLock;

        /// <summary>
        /// Returns null before SetSupportedGrouperVersions has run, otherwise a copy that later
        /// calls leave unchanged.
        /// </summary>
        public Dictionary<int, Type> CommonSupportedGroupers
        {
            get
            {
                lock (groupersLock)
                {
                    if (commonSupportedGroupers == null)
                        return null;
                    var retVal = new Dictionary<int, Type>(commonSupportedGroupers);
                    return retVal;
                }
            }
        }

        /// <summary>
        /// Same as CommonSupportedGroupers, but for filters: null before
        /// SetSupportedFilterVersions, otherwise a copy.
        /// </summary>
        public Dictionary<int, Type> CommonSupportedFilters
        {
            get
            {
                lock (filtersLock)
                {
                    if (commonSupportedFilters == null)
                        return null;
                    var retVal = new Dictionary<int, Type>(commonSupportedFilters);
                    return retVal;
                }
            }
        }

        /// <summary>
        /// Returns true if available data suggest that object graph initialization is complete
        /// </summary>
        public bool GroupersAndFiltersInitialized
        {
            get
            {
                // Takes filtersLock before groupersLock, so any new code holding both should take
                // them in the same order. An empty dictionary counts as not initialized, as when
                // none of the passed versions matched the local table.
                lock (filtersLock)
                {
                    lock (groupersLock)
                    {
                        if(commonSupportedFilters == null || commonSupportedFilters.Count == 0 ||
                            commonSupportedGroupers == null || commonSupportedGroupers.Count == 0)
                        {
                            return false;
                        }

                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the passed versions that appear in the local table 1 to 6, each once. For {2, 2,
        /// 9, 5}, 2 maps to CPUChartGrouper_2_0_0, 5 maps to OSChartGrouper_2_0_0 and 9 is dropped.
        /// A new dictionary replaces the old one, so copies handed out earlier stay as they were.
        /// </summary>
        public void SetSupportedGrouperVersions(long[] acGrouperVer)
        {
            var supportedGroupers = new Dictionary<int, Type>();
            supportedGroupers.Add(1, typeof(TimeChartGrouper_2_0_0));
            supportedGroupers.Add(2, typeof(CPUChartGrouper_2_0_0));
            supportedGroupers.Add(3, typeof(HostChartGrouper_2_0_0));
            supportedGroupers.Add(4, typeof(LogicalDiskChartGrouper_2_0_0));
            supportedGroupers.Add(5, typeof(OSChartGrouper_2_0_0));
            supportedGroupers.Add(6, typeof(CCRuleResultIdChartGrouper_2_0_0));

            lock (groupersLock)
            {
                commonSupportedGroupers = new Dictionary<int, Type>();
                foreach (long verL in acGrouperVer)
                {
                    // The long is narrowed to int; in an unchecked context a value past the int
                    // range wraps, so 4294967297 becomes 1.
                    int ver = (int)verL;
                    if (supportedGroupers.ContainsKey(ver) &&
                        !commonSupportedGroupers.ContainsKey(ver))
                    {
                        commonSupportedGroupers.Add(ver, supportedGroupers[ver]);
                    }
                }
            }
            // Raised after the lock is released, even when the resulting set is unchanged or
            // empty.
            FireGroupersFiltersChangedEvent();
        }

        /// <summary>
        /// Same intersection for filters against the local table 1 to 8. For {8, 1, 1, 12} it keeps
        /// 1 (TimeChartFilter_2_0_0) and 8 (GroupNameChartFilter_2_0_0) and drops 12.
        /// </summary>
        public void SetSupportedFilterVersions(long[] acFilterVer)
        {
            var supportedFilters = new Dictionary<int, Type>();
            supportedFilters.Add(1, typeof(TimeChartFilter_2_0_0));
            supportedFilters.Add(2, typeof(CPUChartFilter_2_0_0));
            supportedFilters.Add(3, typeof(HostChartFilter_2_0_0));
            supportedFilters.Add(4, typeof(LogicalDiskChartFilter_2_0_0));
            supportedFilters.Add(5, typeof(HostStateChartFilter_2_0_0));
            supportedFilters.Add(6, typeof(DriveTypesChartFilter_2_0_0));
            supportedFilters.Add(7, typeof(AgentVersionChartFilter_2_0_0));
            supportedFilters.Add(8, typeof(GroupNameChartFilter_2_0_0));

            lock (filtersLock)
            {
                commonSupportedFilters = new Dictionary<int, Type>();
                foreach (long verL in acFilterVer)
                {
                    int ver = (int)verL;
                    if (supportedFilters.ContainsKey(ver) &&
                        !commonSupportedFilters.ContainsKey(ver))
                    {
                        commonSupportedFilters.Add(ver, supportedFilters[ver]);
                    }
                }
            }
            FireGroupersFiltersChangedEvent();
        }

        #endregion

        #region Events

        /// <summary>
        /// OperationStarted and OperationFinished are raised by the public Fire methods below after
        /// the running-operation lists are updated; the other four are raised by private helpers
        /// when their data is set.
        /// </summary>
        public event EventHandler<ReportingOperationEventArgs> OperationStarted;
        public event EventHandler<ReportingOperationEventArgs> OperationFinished;
        public event EventHandler ReportsChanged;
        public event EventHandler ActiveMeasuresChanged;
        public event EventHandler MeasuresChanged;
        public event EventHandler GroupersFiltersChanged;

        /// <summary>
        /// Each private helper raises its event only when a handler is attached, with this
        /// Reporting instance as sender.
        /// </summary>
        private void FireReportsChangedEvent()
        {
            if (ReportsChanged != null)
                ReportsChanged(this, EventArgs.Empty);
        }

        private void FireMeasuresChangedEvent()
        {
            if (MeasuresChanged != null)
                MeasuresChanged(this, EventArgs.Empty);
        }

        private void FireActiveMeasuresChangedEvent()
        {
            if (ActiveMeasuresChanged != null)
                ActiveMeasuresChanged(this, EventArgs.Empty);
        }

        private void FireGroupersFiltersChangedEvent()
        {
            if (GroupersFiltersChanged != null)
                GroupersFiltersChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Records the request under its action with a null value, then raises OperationStarted
        /// outside the lock. Starting the same request id twice adds two entries, and a single
        /// finish call removes both.
        /// </summary>
        public void FireOperationStartedEvent(RequestAction action, RequestIdType requestId)
        {
            lock (runningOperationsLock)
            {
                if (!runningOperations.ContainsKey(action))
                    runningOperations[action] = new List<KeyValuePair<RequestIdType, object>>();
                runningOperations[action].Add(new KeyValuePair<RequestIdType,object>(requestId, null));
            }

            if (OperationStarted != null)
                OperationStarted(this, new ReportingOperationEventArgs(action, requestId));
        }

        /// <summary>
        /// Removes every entry for the request id under the action and drops the action once its
        /// list is empty, so any key in runningOperations has at least one entry. OperationFinished
        /// is raised even when nothing was recorded.
        /// </summary>
        public void FireOperationFinishedEvent(RequestAction action, RequestIdType requestId)
        {
            lock (runningOperationsLock)
            {
                if (runningOperations.ContainsKey(action))
                {
                    runningOperations[action].RemoveAll(r => r.Key == requestId);

                    if (runningOperations[action].Count == 0)
                        runningOperations.Remove(action);
                }
            }

            if (OperationFinished != null)
                OperationFinished(this, new ReportingOperationEventArgs(action, requestId));
        }

        /// <summary>
        /// Returns a snapshot array, empty rather than null for an action with nothing running.
        /// After two starts with different ids and one finish for the same action, it holds one
        /// pair.
        /// </summary>
        public KeyValuePair<RequestIdType, object>[] GetRunningOperations(RequestAction action)
        {
            lock (runningOperationsLock)
            {
                if (runningOperations.ContainsKey(action))
                    return runningOperations[action].ToArray();
                return new KeyValuePair<RequestIdType, object>[] { };
            }
        }

        #endregion

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
	}

	/// <summary>
	/// Carries either a predefined report or a report group; each constructor sets one and leaves
	/// the other null. A bare null argument would be ambiguous between the two constructors and
	/// would not compile.
	/// </summary>
	public class ReportingEventArgs : EventArgs
	{
		public ReportingEventArgs(RPPredefinedReport report)
		{
			this.Report = report;
		}
		public ReportingEventArgs(RPReportGroup group)
		{
			this.Group = group;
		}

		public RPReportGroup Group
		{
			get;
			private set;
		}

		public RPPredefinedReport Report
		{
			get;
			private set;
		}
	}

	/// <summary>
	/// Carries the action and request id passed to FireOperationStartedEvent or
	/// FireOperationFinishedEvent.
	/// </summary>
	public class ReportingOperationEventArgs : EventArgs
	{
		public ReportingOperationEventArgs(RequestAction action, RequestIdType requestId)
		{
			Action = action;
			RequestId = requestId;
		}

		public RequestAction Action
		{
			get;
			private set;
		}

        public RequestIdType RequestId
        {
            get;
            private set;
        }
	}
}
