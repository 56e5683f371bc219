/*
 * Converts the shared entity enums into the camel-case strings used for XML and into matching
 * Proto* enum values, and parses a few of those strings back. Single-value enums map through
 * switch statements, and any unmatched value falls back to String.Empty, "invalid" or a default
 * enum member, depending on the method. Weekday and month flag sets, and a BitArray of month days,
 * are written as strings of '1' and '0' characters in a fixed order, one character per member,
 * which the FromXmlStringTo* methods read back by position. GeneralActionStatus is parsed from a
 * word, matched without regard to case.
 */
using System;
using System.Text;
using System.Collections;

namespace Norravo.DRANENEX.Shared.Entities
{
	public static class EnumExtensions
	{
		#region RulesMode

		/// <summary>
		/// Values other than Default and Custom, such as an integer cast to RulesMode, yield
		/// String.Empty.
		/// </summary>
		public static string ToXmlString(this RulesMode mode)
		{
			switch (mode)
			{
			case RulesMode.Default:
				return "default";
			case RulesMode.Custom:
				return "custom";
			}

			return String.Empty;
		}

		#endregion

		#region RegistryHive

		/// <summary>
		/// Each of the four hives maps to its lowercase abbreviation; any other value gives
		/// String.Empty.
		/// </summary>
		public static string ToXmlString(this RegistryHive hive)
		{
			switch (hive)
			{
			case RegistryHive.HKCR:
				return "hkcr";
			case RegistryHive.HKCU:
				return "hkcu";
			case RegistryHive.HKLM:
				return "hklm";
			case RegistryHive.HKU:
				return "hku";
			}

			return String.Empty;
		}

		#endregion

		#region CCDeletionMode

		/// <summary>
		/// Acronym letters stay in capitals after the lowercase first word, so SecureDOD becomes
		/// "secureDOD"; unmatched values give String.Empty.
		/// </summary>
		public static string ToXmlString(this CCDeletionMode mode)
		{
			switch (mode)
			{
			case CCDeletionMode.Normal:
				return "normal";
			case CCDeletionMode.SecureSimple:
				return "secureSimple";
			case CCDeletionMode.SecureDOD:
				return "secureDOD";
			case CCDeletionMode.SecureGutmann:
				return "secureGutmann";
			case CCDeletionMode.SecureNSA:
				return "secureNSA";
			}

			return String.Empty;
		}

		#endregion

		#region ScheduleMode

		/// <summary>
		/// Multi-word members become camel case, so AtStartup is written as "atStartup"; unmatched
		/// values give String.Empty.
		/// </summary>
		public static string ToXmlString(this ScheduleMode mode)
		{
			switch (mode)
			{
			case ScheduleMode.Once:
				return "once";
			case ScheduleMode.Daily:
				return "daily";
			case ScheduleMode.Weekly:
				return "weekly";
			case ScheduleMode.Monthly:
				return "monthly";
			case ScheduleMode.AtStartup:
				return "atStartup";
			}

			return String.Empty;
		}

		public static string ToXmlString(this MonthlyScheduleMode mode)
		{
			switch (mode)
			{
			case MonthlyScheduleMode.Days:
				return "days";
			case MonthlyScheduleMode.DaysOfWeek:
				return "daysOfWeek";
			}

			return String.Empty;
		}

		/// <summary>
		/// Builds a seven-character mask in Monday-to-Sunday order, one '1' or '0' per day,
		/// independent of the numeric flag values. For example Monday | Friday gives "1000100", and
		/// a value with no day flags set gives "0000000".
		/// </summary>
		public static string ToXmlString(this WeekDay days)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append((days & WeekDay.Monday) == WeekDay.Monday ? "1" : "0");
			sb.Append((days & WeekDay.Tuesday) == WeekDay.Tuesday ? "1" : "0");
			sb.Append((days & WeekDay.Wednesday) == WeekDay.Wednesday ? "1" : "0");
			sb.Append((days & WeekDay.Thursday) == WeekDay.Thursday ? "1" : "0");
			sb.Append((days & WeekDay.Friday) == WeekDay.Friday ? "1" : "0");
			sb.Append((days & WeekDay.Saturday) == WeekDay.Saturday ? "1" : "0");
			sb.Append((days & WeekDay.Sunday) == WeekDay.Sunday ? "1" : "0");

			return sb.ToString();
		}

		/// <summary>
		/// Reads the mask back by position, index 0 being Monday and index 6 Sunday, adding each
		/// flag to WeekDay.Unknown. Only the character '1' sets a day; any other character leaves
		/// it unset, and characters past the seventh are ignored. For example "0010001" yields
		/// Wednesday | Sunday, and null yields Unknown.
		/// </summary>
		public static WeekDay FromXmlStringToWeekDays(this string value)
		{
			if (value == null)
				return WeekDay.Unknown;

			WeekDay days = WeekDay.Unknown;

			// Each length check comes before its index, so a short string such as "11" parses as
			// Monday | Tuesday instead of throwing.
			if (value.Length >= 1 && value[0] == '1')
				days |= WeekDay.Monday;

			if (value.Length >= 2 && value[1] == '1')
				days |= WeekDay.Tuesday;

			if (value.Length >= 3 && value[2] == '1')
				days |= WeekDay.Wednesday;

			if (value.Length >= 4 && value[3] == '1')
				days |= WeekDay.Thursday;

			if (value.Length >= 5 && value[4] == '1')
				days |= WeekDay.Friday;

			if (value.Length >= 6 && value[5] == '1')
				days |= WeekDay.Saturday;

			if (value.Length >= 7 && value[6] == '1')
				days |= WeekDay.Sunday;

			return days;
		}

		public static string ToXmlString(this MonthWeekDay day)
		{
			switch (day)
			{
			case MonthWeekDay.First:
				return "first";
			case MonthWeekDay.Second:
				return "second";
			case MonthWeekDay.Third:
				return "third";
			case MonthWeekDay.Fourth:
				return "fourth";
			case MonthWeekDay.Last:
				return "last";
			}

			return String.Empty;
		}

		/// <summary>
		/// Builds a twelve-character mask from January to December; for example January | June |
		/// December gives "100001000001".
		/// </summary>
		public static string ToXmlString(this YearMonth months)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append((months & YearMonth.January) == YearMonth.January ? "1" : "0");
			sb.Append((months & YearMonth.February) == YearMonth.February ? "1" : "0");
			sb.Append((months & YearMonth.March) == YearMonth.March ? "1" : "0");
			sb.Append((months & YearMonth.April) == YearMonth.April ? "1" : "0");
			sb.Append((months & YearMonth.May) == YearMonth.May ? "1" : "0");
			sb.Append((months & YearMonth.June) == YearMonth.June ? "1" : "0");
			sb.Append((months & YearMonth.July) == YearMonth.July ? "1" : "0");
			sb.Append((months & YearMonth.August) == YearMonth.August ? "1" : "0");
			sb.Append((months & YearMonth.September) == YearMonth.September ? "1" : "0");
			sb.Append((months & YearMonth.October) == YearMonth.October ? "1" : "0");
			sb.Append((months & YearMonth.November) == YearMonth.November ? "1" : "0");
			sb.Append((months & YearMonth.December) == YearMonth.December ? "1" : "0");

			return sb.ToString();
		}

		/// <summary>
		/// Mirrors the month mask by position, index 0 being January and index 11 December. Null
		/// returns Unknown, a short string leaves the missing months unset, and extra characters
		/// are ignored; for example "000000000011" yields November | December.
		/// </summary>
		public static YearMonth FromXmlStringToYearMonths(this string value)
		{
			if (value == null)
				return YearMonth.Unknown;

			YearMonth months = YearMonth.Unknown;

			if (value.Length >= 1 && value[0] == '1')
				months |= YearMonth.January;

			if (value.Length >= 2 && value[1] == '1')
				months |= YearMonth.February;

			if (value.Length >= 3 && value[2] == '1')
				months |= YearMonth.March;

			if (value.Length >= 4 && value[3] == '1')
				months |= YearMonth.April;

			if (value.Length >= 5 && value[4] == '1')
				months |= YearMonth.May;

			if (value.Length >= 6 && value[5] == '1')
				months |= YearMonth.June;

			if (value.Length >= 7 && value[6] == '1')
				months |= YearMonth.July;

			if (value.Length >= 8 && value[7] == '1')
				months |= YearMonth.August;

			if (value.Length >= 9 && value[8] == '1')
				months |= YearMonth.September;

			if (value.Length >= 10 && value[9] == '1')
				months |= YearMonth.October;

			if (value.Length >= 11 && value[10] == '1')
				months |= YearMonth.November;

			if (value.Length >= 12 && value[11] == '1')
				months |= YearMonth.December;

			return months;
		}

		#endregion

		#region RecurseMode

		public static string ToXmlString(this RecurseMode mode)
		{
			switch (mode)
			{
			case RecurseMode.FilesOnly:
				return "filesOnly";
			case RecurseMode.FilesSubfolders:
				return "filesSubfolders";
			case RecurseMode.FilesSubfoldersItself:
				return "filesSubfoldersItself";
			}

			return String.Empty;
		}

		/// <summary>
		/// FilesOnly yields String.Empty, the same result as an unmatched value, so a caller cannot
		/// tell the two apart from the returned text.
		/// </summary>
		public static string ToUIString(this RecurseMode mode)
		{
			switch (mode)
			{
			case RecurseMode.FilesOnly:
				return String.Empty;
			case RecurseMode.FilesSubfolders:
				return "RECURSE";
			case RecurseMode.FilesSubfoldersItself:
				return "REMOVESELF";
			}

			return String.Empty;
		}

		#endregion

		#region CredentialsMode

		/// <summary>
		/// Here an unmatched value gives "invalid" instead of an empty string; InclusionMode and
		/// ExtensionMode below behave the same way.
		/// </summary>
		public static string ToXmlString(this CredentialsMode state)
		{
			switch (state)
			{
			case CredentialsMode.Inherit:
				return "inherit";
			case CredentialsMode.Custom:
				return "custom";
			}

			return "invalid";
		}

		#endregion

		#region HostState

		/// <summary>
		/// Nine states map to camel-case names; NonWindows is the one whose string differs from its
		/// member name, being written as "nonWindowsHost". Unmatched values give "invalid".
		/// </summary>
		public static string ToXmlString(this HostState state)
		{
			switch (state)
			{
			case HostState.Unknown:
				return "unknown";
			case HostState.Offline:
				return "offline";
			case HostState.OnlineNotInstalled:
				return "onlineNotInstalled";
			case HostState.OnlineForThisDranenex:
				return "onlineForThisDranenex";
			case HostState.OnlineForAnotherDranenex:
				return "onlineForAnotherDranenex";
			case HostState.LimitExceeded:
				return "limitExceeded";
			case HostState.NonWindows:
				return "nonWindowsHost";
			case HostState.MachineIDNotMet:
				return "machineIDNotMet";
			case HostState.UpdateRequired:
				return "updateRequired";
			}

			return "invalid";
		}

		/// <summary>
		/// Follows the same mapping as the XML form, with proto members named like the XML strings.
		/// Unmatched values fall back to unknown, so they come out the same as HostState.Unknown.
		/// </summary>
		public static ProtoHostStateType ToProtoHostStateType(this HostState state)
		{
			switch (state)
			{
			case HostState.Unknown:
				return ProtoHostStateType.unknown;
			case HostState.Offline:
				return ProtoHostStateType.offline;
			case HostState.OnlineNotInstalled:
				return ProtoHostStateType.onlineNotInstalled;
			case HostState.OnlineForThisDranenex:
				return ProtoHostStateType.onlineForThisDranenex;
			case HostState.OnlineForAnotherDranenex:
				return ProtoHostStateType.onlineForAnotherDranenex;
			case HostState.LimitExceeded:
				return ProtoHostStateType.limitExceeded;
			case HostState.NonWindows:
				return ProtoHostStateType.nonWindowsHost;
			case HostState.MachineIDNotMet:
				return ProtoHostStateType.machineIDNotMet;
			case HostState.UpdateRequired:
				return ProtoHostStateType.updateRequired;
			}

			return ProtoHostStateType.unknown;
		}

		#endregion

		#region Drives

		/// <summary>
		/// SystemDrives maps to system and OtherDrives to other; any other value gives unknown.
		/// </summary>
		public static ProtoDriveTraitsType ToProtoDriveTraitsType(this DriveTrait state)
		{
			switch (state)
			{
			case DriveTrait.Regular:
				return ProtoDriveTraitsType.regular;
			case DriveTrait.SystemDrives:
				return ProtoDriveTraitsType.system;
			case DriveTrait.OtherDrives:
				return ProtoDriveTraitsType.other;
			case DriveTrait.SSD:
				return ProtoDriveTraitsType.ssd;
			}

			return ProtoDriveTraitsType.unknown;
		}

		#endregion

		#region InclusionMode

		public static string ToXmlString(this InclusionMode state)
		{
			switch (state)
			{
			case InclusionMode.All:
				return "all";
			case InclusionMode.Specific:
				return "specific";
			}

			return "invalid";
		}

		#endregion

		#region ExtensionMode

		public static string ToXmlString(this ExtensionMode state)
		{
			switch (state)
			{
			case ExtensionMode.All:
				return "all";
			case ExtensionMode.Custom:
				return "custom";
			}

			return "invalid";
		}

		#endregion

		#region BitArray

		/// <summary>
		/// Writes one character per bit in index order, so the length equals array.Length; a 31-bit
		/// array with only bits 0 and 2 set gives "101" followed by twenty-eight '0' characters.
		/// </summary>
		public static string ToXmlString(this BitArray array)
		{
			StringBuilder sb = new StringBuilder();

			foreach (bool b in array)
				sb.Append(b ? "1" : "0");

			return sb.ToString();
		}

		/// <summary>
		/// Returns a 31-bit array in which bit i is true only when character i is '1'. For example
		/// "101" sets bits 0 and 2 and leaves bits 3 to 30 false, and null gives all 31 bits false.
		/// </summary>
		public static BitArray FromXmlStringToMonthDays(this string value)
		{
			if (value == null)
				return new BitArray(31);

			BitArray days = new BitArray(31);

			for (int i = 0; i < value.Length; i++)
				days[i] = value[i] == '1';

			return days;
		}

		#endregion
		

		#region RPTopologyMode

		/// <summary>
		/// Only All and Specified have strings; unmatched values give String.Empty.
		/// </summary>
		public static string ToXmlString(this RPTopologyMode mode)
		{
			switch (mode)
			{
			case RPTopologyMode.All:
				return "all";
			case RPTopologyMode.Specified:
				return "specified";
			}

			return String.Empty;
		}

		#endregion

		#region GroupType

		/// <summary>
		/// ActiveDirectory maps to ad, and unmatched values fall back to regular, the same result
		/// as GroupType.Regular.
		/// </summary>
		public static ProtoGroupSettingsTypeType ToProtoGroupType(this GroupType type)
		{
			switch (type)
			{
			case GroupType.Regular:
				return ProtoGroupSettingsTypeType.regular;
			case GroupType.ActiveDirectory:
				return ProtoGroupSettingsTypeType.ad;
			}

			return ProtoGroupSettingsTypeType.regular;
		}

		#endregion

		#region GeneralActionStatus

		/// <summary>
		/// Uses ordinal, case-insensitive matching against five words, so "Complete" and "COMPLETE"
		/// both give Complete. Null or any other text gives Unknown, including a known word with
		/// surrounding spaces.
		/// </summary>
		public static GeneralActionStatus ToGeneralActionStatus(this string value)
		{
			if (value == null)
				return GeneralActionStatus.Unknown;

			if (String.Compare(value, "started", StringComparison.OrdinalIgnoreCase) == 0)
				return GeneralActionStatus.Started;

			if (String.Compare(value, "canceled", StringComparison.OrdinalIgnoreCase) == 0)
				return GeneralActionStatus.Canceled;

			if (String.Compare(value, "complete", StringComparison.OrdinalIgnoreCase) == 0)
				return GeneralActionStatus.Complete;

			if (String.Compare(value, "failed", StringComparison.OrdinalIgnoreCase) == 0)
				return GeneralActionStatus.Failed;

			if (String.Compare(value, "skipped", StringComparison.OrdinalIgnoreCase) == 0)
				return GeneralActionStatus.Skipped;

			return GeneralActionStatus.Unknown;
		}

		#endregion
	}
}
