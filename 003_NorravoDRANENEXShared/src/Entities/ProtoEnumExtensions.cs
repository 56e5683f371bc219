/*
 * Translates enum values read from the XML protocol classes into the program's own enums, with one
 * extension method per pair of types, grouped by area. Each method is a switch that returns the
 * matching member for each named case and a catch-all member for any other value. A caller
 * therefore always gets a usable result, even when the wire value is not one of the handled cases.
 * The catch-all is Unknown in every method except ToRPMeasureUnitType, which falls back to NoUnit.
 * No method keeps state or can throw.
 */
using System;
using Norravo.DRANENEX.Shared.Entities.ZalreTra;
using Norravo.DRANENEX.Shared.Entities.Defraggler;

namespace Norravo.DRANENEX.Shared.Entities
{
  /// <summary>
  /// Declared as static extension methods, so calling code reads as protoValue.ToXxx() on the value
  /// taken from a deserialized protocol object.
  /// </summary>
  public static class ProtoEnumExtensions
  {
    #region Defraggler
    
    /// <summary>
    /// Maps the drive status reported over the protocol to the operation the drive is running. The
    /// wire value ready becomes Idle, the only case here whose names differ.
    /// </summary>
    public static DFDriveOperation ToDFDriveOperation(this ProtoDFDriveStatusType status)
    {
      switch (status)
      {
        case ProtoDFDriveStatusType.ready:
          return DFDriveOperation.Idle;
        case ProtoDFDriveStatusType.analysis:
          return DFDriveOperation.Analysis;
        case ProtoDFDriveStatusType.buildingFileList:
          return DFDriveOperation.BuildingFileList;
        case ProtoDFDriveStatusType.defrag:
          return DFDriveOperation.Defrag;
        case ProtoDFDriveStatusType.quickDefrag:
          return DFDriveOperation.QuickDefrag;
        case ProtoDFDriveStatusType.freespaceDefrag:
          return DFDriveOperation.FreespaceDefrag;
      }
      // Reached for any status that no case above matches, for example an integer cast to the enum
      // that has no named member.
      return DFDriveOperation.Unknown;
    }

    /// <summary>
    /// Maps the lifecycle state of a drive operation; the five wire states map one to one by name.
    /// </summary>
    public static DFDriveOperationStatus ToDFDriveOperationStatus(this ProtoDFDriveOperationStatusType status)
    {
      switch (status)
      {
        case ProtoDFDriveOperationStatusType.started:
          return DFDriveOperationStatus.Started;
        case ProtoDFDriveOperationStatusType.inProgress:
          return DFDriveOperationStatus.InProgress;
        case ProtoDFDriveOperationStatusType.stopped:
          return DFDriveOperationStatus.Stopped;
        case ProtoDFDriveOperationStatusType.finished:
          return DFDriveOperationStatus.Finished;
        case ProtoDFDriveOperationStatusType.failed:
          return DFDriveOperationStatus.Failed;
      }
      // Any unmatched state, including a value outside the enum's named members, ends up as
      // Unknown.
      return DFDriveOperationStatus.Unknown;
    }
    #endregion

    #region ZalreTra
    /// <summary>
    /// Each wire deletion mode maps to the CCDeletionMode member of the same name; any other value
    /// gives Unknown.
    /// </summary>
    public static CCDeletionMode ToCCDeletionMode(this ProtoZalreTraDeletionModeType mode)
    {
      switch (mode)
      {
        case ProtoZalreTraDeletionModeType.normal:
          return CCDeletionMode.Normal;
        case ProtoZalreTraDeletionModeType.secureSimple:
          return CCDeletionMode.SecureSimple;
        case ProtoZalreTraDeletionModeType.secureDOD:
          return CCDeletionMode.SecureDOD;
        case ProtoZalreTraDeletionModeType.secureGutmann:
          return CCDeletionMode.SecureGutmann;
        case ProtoZalreTraDeletionModeType.secureNSA:
          return CCDeletionMode.SecureNSA;
      }
      return CCDeletionMode.Unknown;
    }
    
    /// <summary>
    /// This overload and the next are chosen by the argument's type: the exclude and include enums
    /// are separate generated types, but both collapse to the same ExtensionMode, with all becoming
    /// All and custom becoming Custom.
    /// </summary>
    public static ExtensionMode ToExtensionMode(this ProtoZalreTraSettingsTypeSettingsExcludeDirectoryTypesMode mode)
    {
      switch (mode)
      {
        case ProtoZalreTraSettingsTypeSettingsExcludeDirectoryTypesMode.all:
          return ExtensionMode.All;
        case ProtoZalreTraSettingsTypeSettingsExcludeDirectoryTypesMode.custom:
          return ExtensionMode.Custom;
      }
      return ExtensionMode.Unknown;
    }

    /// <summary>
    /// Include-side twin of the overload above; if one gains a case, this one must gain it too or
    /// include and exclude settings will map differently.
    /// </summary>
    public static ExtensionMode ToExtensionMode(this ProtoZalreTraSettingsTypeSettingsIncludeDirectoryTypesMode mode)
    {
      switch (mode)
      {
        case ProtoZalreTraSettingsTypeSettingsIncludeDirectoryTypesMode.all:
          return ExtensionMode.All;
        case ProtoZalreTraSettingsTypeSettingsIncludeDirectoryTypesMode.custom:
          return ExtensionMode.Custom;
      }
      return ExtensionMode.Unknown;
    }

    /// <summary>
    /// Three recursion depths map by name; anything else yields RecurseMode.Unknown rather than a
    /// default depth.
    /// </summary>
    public static RecurseMode ToRecurseMode(this ProtoZalreTraSettingsTypeSettingsIncludeDirectoryRecurse mode)
    {
      switch (mode)
      {
        case ProtoZalreTraSettingsTypeSettingsIncludeDirectoryRecurse.filesOnly:
          return RecurseMode.FilesOnly;
        case ProtoZalreTraSettingsTypeSettingsIncludeDirectoryRecurse.filesSubfolders:
          return RecurseMode.FilesSubfolders;
        case ProtoZalreTraSettingsTypeSettingsIncludeDirectoryRecurse.filesSubfoldersItself:
          return RecurseMode.FilesSubfoldersItself;
      }
      return RecurseMode.Unknown;
    }

    /// <summary>
    /// The four lower-case hive abbreviations map to upper-case RegistryHive members; no other hive
    /// is recognized.
    /// </summary>
    public static RegistryHive ToRegistryHive(this ProtoZalreTraSettingsTypeSettingsExcludeRegKeyHive hive)
    {
      switch (hive)
      {
        case ProtoZalreTraSettingsTypeSettingsExcludeRegKeyHive.hkcr:
          return RegistryHive.HKCR;
        case ProtoZalreTraSettingsTypeSettingsExcludeRegKeyHive.hkcu:
          return RegistryHive.HKCU;
        case ProtoZalreTraSettingsTypeSettingsExcludeRegKeyHive.hklm:
          return RegistryHive.HKLM;
        case ProtoZalreTraSettingsTypeSettingsExcludeRegKeyHive.hku:
          return RegistryHive.HKU;
      }
      return RegistryHive.Unknown;
    }

    /// <summary>
    /// Unlike most wire enums here, this one has capitalized members, so the cases read Default and
    /// Custom.
    /// </summary>
    public static RulesMode ToRulesMode(this ProtoRulesModeType mode)
    {
      switch (mode)
      {
        case ProtoRulesModeType.Default:
          return RulesMode.Default;
        case ProtoRulesModeType.Custom:
          return RulesMode.Custom;
      }
      return RulesMode.Unknown;
    }

    /// <summary>
    /// A user selection covering everyone maps to All and a selection of named users maps to
    /// Specific.
    /// </summary>
    public static InclusionMode ToInclusionMode(this ProtoUsersInclusionModeType mode)
    {
      switch (mode)
      {
        case ProtoUsersInclusionModeType.all:
          return InclusionMode.All;
        case ProtoUsersInclusionModeType.specific:
          return InclusionMode.Specific;
      }
      return InclusionMode.Unknown;
    }
    #endregion

    #region Common
    
    /// <summary>
    /// The five ordinal positions map by name, with last kept as a member of its own rather than
    /// being folded into fourth.
    /// </summary>
    public static MonthWeekDay ToMonthWeekDay(this ProtoMonthWeekDaysMode day)
    {
      switch (day)
      {
        case ProtoMonthWeekDaysMode.first:
          return MonthWeekDay.First;
        case ProtoMonthWeekDaysMode.second:
          return MonthWeekDay.Second;
        case ProtoMonthWeekDaysMode.third:
          return MonthWeekDay.Third;
        case ProtoMonthWeekDaysMode.fourth:
          return MonthWeekDay.Fourth;
        case ProtoMonthWeekDaysMode.last:
          return MonthWeekDay.Last;
      }

      return MonthWeekDay.Unknown;
    }
    
    /// <summary>
    /// Eight host states are handled; nonWindowsHost is the one whose target name is shortened, to
    /// NonWindows.
    /// </summary>
    public static HostState ToHostState(this ProtoHostStateType state)
    {
      switch (state)
      {
        case ProtoHostStateType.limitExceeded:
          return HostState.LimitExceeded;
        case ProtoHostStateType.offline:
          return HostState.Offline;
        case ProtoHostStateType.onlineForAnotherDranenex:
          return HostState.OnlineForAnotherDranenex;
        case ProtoHostStateType.onlineForThisDranenex:
          return HostState.OnlineForThisDranenex;
        case ProtoHostStateType.onlineNotInstalled:
          return HostState.OnlineNotInstalled;
        case ProtoHostStateType.nonWindowsHost:
          return HostState.NonWindows;
        case ProtoHostStateType.machineIDNotMet:
          return HostState.MachineIDNotMet;
        case ProtoHostStateType.updateRequired:
          return HostState.UpdateRequired;
      }
      return HostState.Unknown;
    }

    /// <summary>
    /// Inherit versus custom credentials; any other value becomes CredentialsMode.Unknown.
    /// </summary>
    public static CredentialsMode ToCredentialsMode(this ProtoCredentialsModeType mode)
    {
      switch (mode)
      {
        case ProtoCredentialsModeType.inherit:
          return CredentialsMode.Inherit;
        case ProtoCredentialsModeType.custom:
          return CredentialsMode.Custom;
      }

      return CredentialsMode.Unknown;
    }

    #endregion

    #region Reporting

    /// <summary>
    /// The fallback here is NoUnit, the same result the noUnit case gives, so a caller cannot tell
    /// an unmatched unit from an explicit noUnit by the returned value.
    /// </summary>
    public static RPMeasureUnitType ToRPMeasureUnitType(this ProtoRPMeasureTypeUnit mode)
    {
      switch (mode)
      {
        case ProtoRPMeasureTypeUnit.noUnit:
          return RPMeasureUnitType.NoUnit;
        case ProtoRPMeasureTypeUnit.temperature:
          // The wire enum names only a temperature, and this mapping fixes the unit as Celsius on
          // the receiving side.
          return RPMeasureUnitType.TempCelsius;
        case ProtoRPMeasureTypeUnit.@byte:
          return RPMeasureUnitType.Byte;
        case ProtoRPMeasureTypeUnit.hertz:
          return RPMeasureUnitType.Hertz;
        case ProtoRPMeasureTypeUnit.datetime:
          return RPMeasureUnitType.DateTime;
        case ProtoRPMeasureTypeUnit.percent:
          return RPMeasureUnitType.Percent;
      }
      return RPMeasureUnitType.NoUnit;
    }

    /// <summary>
    /// Chooses the stored type of a reporting value: float becomes Decimal rather than a binary
    /// floating type, integer becomes Long, and boolean becomes Bool.
    /// </summary>
    public static RPEntityValueType ToRPDataSetType(this ProtoRPDataSetTypeType mode)
    {
      switch (mode)
      {
        case ProtoRPDataSetTypeType.boolean:
          return RPEntityValueType.Bool;
        case ProtoRPDataSetTypeType.dateTime:
          return RPEntityValueType.DateTime;
        case ProtoRPDataSetTypeType.@float:
          return RPEntityValueType.Decimal;
        case ProtoRPDataSetTypeType.integer:
          return RPEntityValueType.Long;
        case ProtoRPDataSetTypeType.@string:
          return RPEntityValueType.String;
      }
      return RPEntityValueType.Unknown;
    }
    
    /// <summary>
    /// Same mapping as the overload above, for the extra data set enum; the two must be changed
    /// together for both kinds of value to be typed alike.
    /// </summary>
    public static RPEntityValueType ToRPDataSetType(this ProtoRPExtraDataSetTypeType mode)
    {
      switch (mode)
      {
        case ProtoRPExtraDataSetTypeType.boolean:
          return RPEntityValueType.Bool;
        case ProtoRPExtraDataSetTypeType.dateTime:
          return RPEntityValueType.DateTime;
        case ProtoRPExtraDataSetTypeType.@float:
          return RPEntityValueType.Decimal;
        case ProtoRPExtraDataSetTypeType.integer:
          return RPEntityValueType.Long;
        case ProtoRPExtraDataSetTypeType.@string:
          return RPEntityValueType.String;
      }
      return RPEntityValueType.Unknown;
    }
    #endregion

    #region Group
    
    /// <summary>
    /// The wire value ad becomes ActiveDirectory; regular maps by name.
    /// </summary>
    public static GroupType ToGroupType(this ProtoGroupSettingsTypeType mode)
    {
      switch (mode)
      {
        case ProtoGroupSettingsTypeType.regular:
          return GroupType.Regular;
        case ProtoGroupSettingsTypeType.ad:
          return GroupType.ActiveDirectory;
      }
      return GroupType.Unknown;
    }

    public static EndpointType ToEndpointType(this ProtoEndpointType mode)
    {

      // Uses a default label inside the switch instead of a return after it; the effect is the
      // same, with any unmatched value giving Unknown.
      switch (mode)
      {
        case ProtoEndpointType.ipAddress:
          return EndpointType.IPAddress;
        case ProtoEndpointType.nsName:
          return EndpointType.NSName;
        default:
          return EndpointType.Unknown;
      }
    }
    #endregion

    #region ZalreTra
    
    /// <summary>
    /// The wire member named default needs the @ prefix because default is a C# keyword.
    /// </summary>
    public static CCUninstallItemTrait ToCCUninstallTrait(this ProtoCCUninstallItemTypeTrait trait)
    {
      switch (trait)
      {
        case ProtoCCUninstallItemTypeTrait.@default:
          return CCUninstallItemTrait.Default;
        case ProtoCCUninstallItemTypeTrait.msi:
          return CCUninstallItemTrait.Msi;
      }
      return CCUninstallItemTrait.Unknown;
    }
    #endregion
  }
}
