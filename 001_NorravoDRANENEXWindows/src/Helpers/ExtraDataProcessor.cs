/*
 * Reads per-row extra columns from a report's extra data sets. Each set is tagged by an entity
 * type id and holds a string array s or an integer array i, indexed by row. Each kind has an
 * Exists check that only looks for a set with that type id. Its Get method returns row idx from
 * the first set of that type whose array is non-null and long enough, falling back to null, -1 or
 * HostState.Undefinded. GetExtraDataCaption supplies the localized column caption for each kind.
 */
using System;
using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Windows.Helpers
{
    class ExtraDataProcessor
    {
        /// <summary>
        /// The Exists checks and the Get methods below both skip null entries in the array.
        /// </summary>
        public static bool HostNameExtraDataExists(ProtoRPExtraDataSetType[] extraData)
        {
            // A null array counts as having no host-name data at all.
            if (extraData == null)
                return false;

            foreach (var extraDataSet in extraData)
            {
                if (extraDataSet != null &&
                    extraDataSet.entityTypeId == (int)Reporting.EntityTypeId.ReportExtraData_NetworkDeviceName)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// idx is only compared against the upper bound, so callers must pass zero or more. A
        /// matching set whose s is null or too short is skipped, and the scan continues with later
        /// sets. As a result, a true result from HostNameExtraDataExists does not guarantee a
        /// non-null value here.
        /// </summary>
        public static string GetHostName(ProtoRPExtraDataSetType[] extraData, int idx)
        {
            if (extraData == null || extraData.Length < 1)
                return null;

            foreach (var extraDataSet in extraData)
            {
                if (extraDataSet != null &&
                    extraDataSet.entityTypeId ==
                        (int)Reporting.EntityTypeId.ReportExtraData_NetworkDeviceName &&
                    extraDataSet.s != null &&
                    idx < extraDataSet.s.Length)
                {
                    return extraDataSet.s[idx].Value;
                }
            }

            return null;
        }

        public static bool HostStateExtraDataExists(ProtoRPExtraDataSetType[] extraData)
        {
            if (extraData == null)
                return false;

            foreach (var extraDataSet in extraData)
            {
                if (extraDataSet != null &&
                    extraDataSet.entityTypeId == (int)Reporting.EntityTypeId.ReportExtraData_NetworkDeviceState)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Parses the row's string case-insensitively as a ProtoHostStateType and converts it with
        /// ToHostState. Text that does not parse, and rows that cannot be found, give
        /// HostState.Undefinded.
        /// </summary>
        public static HostState GetHostState(ProtoRPExtraDataSetType[] extraData, int idx)
        {
            if (extraData == null || extraData.Length < 1)
                return HostState.Undefinded;

            foreach (var extraDataSet in extraData)
            {
                if (extraDataSet != null &&
                    extraDataSet.entityTypeId ==
                        (int)Reporting.EntityTypeId.ReportExtraData_NetworkDeviceState &&
                    extraDataSet.s != null &&
                    idx < extraDataSet.s.Length)
                {
                    ProtoHostStateType protoHostState;
                    // Enum.TryParse also accepts numeric text, so a digit string parses to the
                    // member with that underlying value; a null Value makes the parse fail.
                    if (Enum.TryParse<ProtoHostStateType>(extraDataSet.s[idx].Value, true, out protoHostState))
                    {
                        return protoHostState.ToHostState();
                    }
                    else
                    {
                        // Unlike a lookup miss, a parse failure ends the search at the first
                        // suitable set without trying later ones.
                        return HostState.Undefinded;
                    }
                }
            }

            return HostState.Undefinded;
        }


        public static bool PhysicalGroupExtraDataExists(ProtoRPExtraDataSetType[] extraData)
        {
            if (extraData == null)
                return false;

            // Same test as the other Exists methods, written as an indexed loop.
            for (int i = 0; i < extraData.Length; i++)
            {
                if (extraData[i] != null &&
                    extraData[i].entityTypeId == (int)Reporting.EntityTypeId.ReportExtraData_Group)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Same lookup rules as GetHostName, applied to sets tagged as group data.
        /// </summary>
        public static string GetPhysicalGroup(ProtoRPExtraDataSetType[] extraData, int idx)
        {
            if (extraData == null || extraData.Length < 1)
                return null;

            foreach (var extraDataSet in extraData)
            {
                if (extraDataSet != null &&
                    extraDataSet.entityTypeId ==
                        (int)Reporting.EntityTypeId.ReportExtraData_Group &&
                    extraDataSet.s != null &&
                    idx < extraDataSet.s.Length)
                {
                    return extraDataSet.s[idx].Value;
                }
            }

            return null;
        }


        public static bool GuidExtraDataExists(ProtoRPExtraDataSetType[] extraData)
        {
            if (extraData == null)
                return false;

            foreach (var extraDataSet in extraData)
            {
                if (extraDataSet != null &&
                    extraDataSet.entityTypeId == (int)Reporting.EntityTypeId.ReportExtraData_Guid)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Same lookup rules as GetHostName, applied to sets tagged as Guid data.
        /// </summary>
        public static string GetGuid(ProtoRPExtraDataSetType[] extraData, int idx)
        {
            if (extraData == null || extraData.Length < 1)
                return null;

            foreach (var extraDataSet in extraData)
            {
                if (extraDataSet != null &&
                    extraDataSet.entityTypeId ==
                        (int)Reporting.EntityTypeId.ReportExtraData_Guid &&
                    extraDataSet.s != null &&
                    idx < extraDataSet.s.Length)
                {
                    return extraDataSet.s[idx].Value;
                }
            }

            return null;
        }


        public static bool DiskFreeSpaceExtraDataExists(ProtoRPExtraDataSetType[] extraData)
        {
            if (extraData == null)
                return false;

            foreach (var extraDataSet in extraData)
            {
                if (extraDataSet != null &&
                    extraDataSet.entityTypeId == (int)Reporting.EntityTypeId.ReportExtraData_DiskFreeSpace)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the integer array i rather than s. -1 marks a missing row, so a stored -1 would
        /// look the same as no data.
        /// </summary>
        public static long GetDiskFreeSpace(ProtoRPExtraDataSetType[] extraData, int idx)
        {
            if (extraData == null || extraData.Length < 1)
                return -1;

            foreach (var extraDataSet in extraData)
            {
                if (extraDataSet != null &&
                    extraDataSet.entityTypeId ==
                        (int)Reporting.EntityTypeId.ReportExtraData_DiskFreeSpace &&
                    extraDataSet.i != null &&
                    idx < extraDataSet.i.Length)
                {
                    return extraDataSet.i[idx].Value;
                }
            }

            return -1;
        }

        /// <summary>
        /// Any type without a case here, including ids that are not extra-data types, gets an empty
        /// caption.
        /// </summary>
        public static string GetExtraDataCaption(Norravo.DRANENEX.Shared.Entities.Reporting.EntityTypeId type)
        {
            switch (type)
            {
                case Reporting.EntityTypeId.ReportExtraData_Guid:
                    return CultureManager.Strings[TRS.ReportExtraDataCaption_Guid];
                case Reporting.EntityTypeId.ReportExtraData_NetworkDeviceName:
                    return CultureManager.Strings[TRS.ReportExtraDataCaption_NetworkDeviceName];
                case Reporting.EntityTypeId.ReportExtraData_Group:
                    return CultureManager.Strings[TRS.ReportExtraDataCaption_Group];
                case Reporting.EntityTypeId.ReportExtraData_NetworkDeviceState:
                    return CultureManager.Strings[TRS.ReportExtraDataCaption_NetworkDeviceState];
                case Reporting.EntityTypeId.ReportExtraData_DiskFreeSpace:
                    return CultureManager.Strings[TRS.ReportExtraDataCaption_DiskFreeSpace];
                default:
                    return "";
            }
        }
    }
}
