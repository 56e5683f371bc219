/*
 * Builds the chart-reporting UI pieces. It maps grouper and filter model types to their WinForms
 * control types, creates a configured control from a grouper or filter proto by its numeric id,
 * and supplies localized names, empty-value placeholders and a Y-axis label format.
 * ListPossibleFiltersAndGroupers fills a static cache once, under a lock, running the grouper pass
 * before the filter pass. Because of that order, a filter whose control name matches an existing
 * grouper entry merges into that entry instead of adding a new one. The other methods keep no
 * state and depend only on their arguments and CultureManager.Strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norravo.DRANENEX.Shared.Entities;
using static Norravo.DRANENEX.Shared.Entities.Reporting;
using Norravo.DRANENEX.Windows.UI.Controls;
using Norravo.DRANENEX.Shared.Interfaces;
using System.Windows.Forms;
using Norravo.DRANENEX.Windows.Attributes;
using System.Drawing;

namespace Norravo.DRANENEX.Windows.Helpers
{
    public class ChartHelper
    {
        /// <summary>
        /// Process-wide cache shared by every caller. It is built on the first call whose model has
        /// both supported collections, and nothing in this class clears or rebuilds it, so models
        /// passed on later calls are ignored.
        /// </summary>
        private static List<PossibleFilterAndGrouperItem> listPossibleFiltersAndGroupers;
        /// <summary>
        /// Covers both the null test and the two init passes, so concurrent first calls cannot
        /// build the list twice or append to it at the same time.
        /// </summary>
        private static object possibleFiltersAndGroupersLock = new object();

        /// <summary>
        /// Returns a new list each time, so callers can reorder or remove entries without touching
        /// the cache. The items inside are the shared cached objects, so changing an item's
        /// properties affects every later caller. Returns null while the cache is unbuilt.
        /// </summary>
        public static List<PossibleFilterAndGrouperItem> ListPossibleFiltersAndGroupers(Reporting reportingModel)
        {
            lock (possibleFiltersAndGroupersLock)
            {
                // Both collections are required here even though each pass checks only its own, so
                // a model missing either one leaves the cache unbuilt.
                if (listPossibleFiltersAndGroupers == null &&
                    reportingModel.CommonSupportedFilters != null &&
                    reportingModel.CommonSupportedGroupers != null)
                {
                    // Groupers go first because they create the entries; the filter pass then
                    // attaches filters to entries that have the same name.
                    initListChartGrouperControlTypes(reportingModel);
                    initListChartFilterControlTypes(reportingModel);
                }

                // Null means the cache could not be built yet; a later call with a model that has
                // both collections will build it.
                if (listPossibleFiltersAndGroupers == null)
                    return null;
                else
                    return new List<PossibleFilterAndGrouperItem>(listPossibleFiltersAndGroupers);
            }
        }

        /// <summary>
        /// Adds or updates one cache entry for each supported grouper type that has a known
        /// control. Supported types with no pair in the dictionary are skipped without error, so
        /// they never become options.
        /// </summary>
        private static void initListChartGrouperControlTypes(Reporting reportingModel)
        {
            if (reportingModel.CommonSupportedGroupers == null)
                return;

            var commonSupportedGrouperTypes = reportingModel.CommonSupportedGroupers;

            // Add controlls for supported in default collection groupers
            // (they must have visual elements):
            var grouperControlsDictionary = new Dictionary<Type, Type>();
            // The same six grouper kinds appear again in the switches of CreateChartGrouperControl
            // and GetGrouperName, so the three lists have to stay in step. Each control type must
            // implement IChartGrouperControl and carry a GrouperNameAttribute, because its name is
            // read below without a null test.
            grouperControlsDictionary.Add(typeof(TimeChartGrouper_2_0_0), typeof(TimeChartGrouperControl));
            grouperControlsDictionary.Add(typeof(CPUChartGrouper_2_0_0), typeof(CPUChartGrouperControl));
            grouperControlsDictionary.Add(typeof(HostChartGrouper_2_0_0), typeof(HostChartGrouperControl));
            grouperControlsDictionary.Add(typeof(LogicalDiskChartGrouper_2_0_0), typeof(LogicalDiskChartGrouperControl));
            grouperControlsDictionary.Add(typeof(OSChartGrouper_2_0_0), typeof(OSChartGrouperControl));
            grouperControlsDictionary.Add(typeof(CCRuleResultIdChartGrouper_2_0_0), typeof(CCRuleResultIdChartGrouperControl));

            // Normally null here, since the grouper pass runs first on an empty cache; the test
            // lets either pass run first.
            if (listPossibleFiltersAndGroupers == null)
                listPossibleFiltersAndGroupers = new List<PossibleFilterAndGrouperItem>();

            // Only the Values of the supported collection are used; its keys play no part.
            foreach(var grouperType in commonSupportedGrouperTypes.Values)
            {
                if(grouperControlsDictionary.ContainsKey(grouperType))
                {
                    var controlType = grouperControlsDictionary[grouperType];
                    // The attribute is read from the control type, not the model type, because an
                    // entry's Name comes from its control's attribute.
                    var gna = (GrouperNameAttribute)Attribute.GetCustomAttribute(
                                    controlType, typeof(GrouperNameAttribute));

                    // Matching by name means a type repeated in Values updates the same entry
                    // instead of adding a duplicate.
                    var item = listPossibleFiltersAndGroupers.FirstOrDefault(i => i.Name == gna.GrouperName);
                    if (item != null)
                    {
                        item.GrouperType = grouperType;
                        item.GrouperControlType = grouperControlsDictionary[grouperType];
                    }
                    else
                    {
                        var i = new PossibleFilterAndGrouperItem();
                        i.GrouperType = grouperType;
                        i.GrouperControlType = grouperControlsDictionary[grouperType];
                        listPossibleFiltersAndGroupers.Add(i);
                    }
                }
            }
        }

        /// <summary>
        /// Same procedure as the grouper pass, but for filters. Because it runs second, it reuses
        /// any grouper entry whose name equals the filter control's FilterName, so one entry can
        /// end up holding both a grouper and a filter.
        /// </summary>
        private static void initListChartFilterControlTypes(Reporting reportingModel)
        {
            if (reportingModel.CommonSupportedFilters == null)
                return;

            var commonSupportedFilterTypes = reportingModel.CommonSupportedFilters;

            // Add controlls for supported in default collection filters
            // (they must have visual elements):
            var filterControlsDictionary = new Dictionary<Type, Type>();
            // These eight filter kinds must match the cases in CreateChartFilterControl and
            // GetFilterName. Each control type needs a FilterNameAttribute and must implement
            // IChartFilterControl.
            filterControlsDictionary.Add(typeof(TimeChartFilter_2_0_0), typeof(TimeChartFilterControl));
            filterControlsDictionary.Add(typeof(CPUChartFilter_2_0_0), typeof(CPUChartFilterControl));
            filterControlsDictionary.Add(typeof(HostChartFilter_2_0_0), typeof(HostChartFilterControl));
            filterControlsDictionary.Add(typeof(LogicalDiskChartFilter_2_0_0), typeof(LogicalDiskChartFilterControl));
            filterControlsDictionary.Add(typeof(HostStateChartFilter_2_0_0), typeof(HostStateChartFilterControl));
            filterControlsDictionary.Add(typeof(DriveTypesChartFilter_2_0_0), typeof(DriveTypesChartFilterControl));
            filterControlsDictionary.Add(typeof(AgentVersionChartFilter_2_0_0), typeof(AgentVersionChartFilterControl));
            filterControlsDictionary.Add(typeof(GroupNameChartFilter_2_0_0), typeof(GroupNameChartFilterControl));

            if (listPossibleFiltersAndGroupers == null)
                listPossibleFiltersAndGroupers = new List<PossibleFilterAndGrouperItem>();

            foreach (var filterType in commonSupportedFilterTypes.Values)
            {
                if (filterControlsDictionary.ContainsKey(filterType))
                {
                    var controlType = filterControlsDictionary[filterType];
                    var fna = (FilterNameAttribute)Attribute.GetCustomAttribute(
                                    controlType, typeof(FilterNameAttribute));

                    // When a grouper entry matches, it gains the filter's types. Setting
                    // FilterControlType also rewrites Name, but with the same value that was just
                    // matched.
                    var item = listPossibleFiltersAndGroupers.FirstOrDefault(i => i.Name == fna.FilterName);
                    if (item != null)
                    {
                        item.FilterType = filterType;
                        item.FilterControlType = filterControlsDictionary[filterType];
                    }
                    else
                    {
                        var i = new PossibleFilterAndGrouperItem();
                        i.FilterType = filterType;
                        i.FilterControlType = filterControlsDictionary[filterType];
                        listPossibleFiltersAndGroupers.Add(i);
                    }
                }
            }
        }


        /// <summary>
        /// Red label whose text comes from a localized format string, with grouperId inserted as
        /// the format argument.
        /// </summary>
        public static Label CreateGrouperNotSupportedInfoControl(int grouperId)
        {
            return new Label()
            {
                Text = string.Format(CultureManager.Strings[TRS.ReportGrouperName_NotSupported], grouperId),
                ForeColor = Color.Red
            };
        }

        /// <summary>
        /// Filter counterpart of CreateGrouperNotSupportedInfoControl, using the filter format
        /// string and filterId.
        /// </summary>
        public static Label CreateFilterNotSupportedInfoControl(int filterId)
        {
            return new Label()
            {
                Text = string.Format(CultureManager.Strings[TRS.ReportFilterName_NotSupported], filterId),
                ForeColor = Color.Red
            };
        }


        /// <summary>
        /// Builds the control that matches the proto's id and gives it a new model object wrapping
        /// the proto. Returns null both for a null proto and for an id that has no case here.
        /// </summary>
        public static IChartGrouperControl CreateChartGrouperControl(ProtoRPGrouperType protoGrouper)
        {
            if (protoGrouper == null)
                return null;

            IChartGrouperControl grouper = null;

            // The id is compared with Reporting.EntityTypeId values cast to int; any id outside
            // the six grouping cases leaves grouper null.
            switch (protoGrouper.id)
            {
                case (int)Reporting.EntityTypeId.ReportGrouping_Time:
                    grouper = new TimeChartGrouperControl();
                    grouper.Grouper = new TimeChartGrouper_2_0_0(protoGrouper);
                    break;

                case (int)Reporting.EntityTypeId.ReportGrouping_CPU:
                    grouper = new CPUChartGrouperControl();
                    grouper.Grouper = new CPUChartGrouper_2_0_0(protoGrouper);
                    break;

                case (int)Reporting.EntityTypeId.ReportGrouping_Host:
                    grouper = new HostChartGrouperControl();
                    grouper.Grouper = new HostChartGrouper_2_0_0(protoGrouper);
                    break;

                case (int)Reporting.EntityTypeId.ReportGrouping_LogicalDisk:
                    grouper = new LogicalDiskChartGrouperControl();
                    grouper.Grouper = new LogicalDiskChartGrouper_2_0_0(protoGrouper);
                    break;

                case (int)Reporting.EntityTypeId.ReportGrouping_OS:
                    grouper = new OSChartGrouperControl();
                    grouper.Grouper = new OSChartGrouper_2_0_0(protoGrouper);
                    break;

                case (int)Reporting.EntityTypeId.ReportGrouping_CCRuleResultId:
                    grouper = new CCRuleResultIdChartGrouperControl();
                    grouper.Grouper = new CCRuleResultIdChartGrouper_2_0_0(protoGrouper);
                    break;
            }
            return grouper;
        }

        /// <summary>
        /// Same pattern as CreateChartGrouperControl, covering the eight filter kinds; an unknown
        /// id or a null proto yields null.
        /// </summary>
        public static IChartFilterControl CreateChartFilterControl(ProtoRPFilterType protoFilter)
        {
            if (protoFilter == null)
                return null;

            IChartFilterControl filter = null;

            switch (protoFilter.id)
            {
                case (int)Reporting.EntityTypeId.ReportFilter_Time:
                    filter = new TimeChartFilterControl();
                    filter.Filter = new TimeChartFilter_2_0_0(protoFilter);
                    break;

                case (int)Reporting.EntityTypeId.ReportFilter_CPU:
                    filter = new CPUChartFilterControl();
                    filter.Filter = new CPUChartFilter_2_0_0(protoFilter);
                    break;

                case (int)Reporting.EntityTypeId.ReportFilter_Host:
                    filter = new HostChartFilterControl();
                    filter.Filter = new HostChartFilter_2_0_0(protoFilter);
                    break;

                case (int)Reporting.EntityTypeId.ReportFilter_LogicalDisk:
                    filter = new LogicalDiskChartFilterControl();
                    filter.Filter = new LogicalDiskChartFilter_2_0_0(protoFilter);
                    break;

                case (int)Reporting.EntityTypeId.ReportFilter_HostState:
                    filter = new HostStateChartFilterControl();
                    filter.Filter = new HostStateChartFilter_2_0_0(protoFilter);
                    break;

                case (int)Reporting.EntityTypeId.ReportFilter_DriveType:
                    filter = new DriveTypesChartFilterControl();
                    filter.Filter = new DriveTypesChartFilter_2_0_0(protoFilter);
                    break;

                case (int)Reporting.EntityTypeId.ReportFilter_AgentVersion:
                    filter = new AgentVersionChartFilterControl();
                    filter.Filter = new AgentVersionChartFilter_2_0_0(protoFilter);
                    break;

                case (int)Reporting.EntityTypeId.ReportFilter_GroupName:
                    filter = new GroupNameChartFilterControl();
                    filter.Filter = new GroupNameChartFilter_2_0_0(protoFilter);
                    break;
            }
            return filter;
        }

        /// <summary>
        /// Prefers a localized name, found by building a TRS member name from the entity type id;
        /// for example, an Id of 12 becomes "ReportMeasureName_12". If no TRS member has that name,
        /// or EntityType is null, the measure's own Name is used. A null measure gives an empty
        /// string.
        /// </summary>
        public static string GetMeasureName(RPMeasure measure)
        {
            if (measure != null)
            {
                if (measure.EntityType != null)
                {
                    TRS measureNameTRS = TRS.Unknown;
                    var strMeasureId = string.Format("ReportMeasureName_{0}", measure.EntityType.Id);
                    // Because the lookup is by member name, a measure gets a translated name as
                    // soon as a matching TRS member exists, with no change to this method.
                    if (Enum.TryParse<TRS>(strMeasureId, out measureNameTRS))
                        return CultureManager.Strings[measureNameTRS];
                }

                return measure.Name;
            }

            return String.Empty;
        }

        /// <summary>
        /// A null proto gives an empty string, while a non-null proto with an unlisted id gives the
        /// localized unknown-grouper name, so callers can tell the two cases apart.
        /// </summary>
        public static string GetGrouperName(ProtoRPGrouperType protoGrpr)
        {
            if (protoGrpr != null)
            {
                switch (protoGrpr.id)
                {
                    case (int)Reporting.EntityTypeId.ReportGrouping_Time:
                        return CultureManager.Strings[TRS.ReportGrouperName_Time];
                    case (int)Reporting.EntityTypeId.ReportGrouping_Host:
                        return CultureManager.Strings[TRS.ReportGrouperName_Host];
                    case (int)Reporting.EntityTypeId.ReportGrouping_CPU:
                        return CultureManager.Strings[TRS.ReportGrouperName_Cpu];
                    case (int)Reporting.EntityTypeId.ReportGrouping_LogicalDisk:
                        return CultureManager.Strings[TRS.ReportGrouperName_LogicalDisk];
                    case (int)Reporting.EntityTypeId.ReportGrouping_OS:
                        return CultureManager.Strings[TRS.ReportGrouperName_Os];
                    case (int)Reporting.EntityTypeId.ReportGrouping_CCRuleResultId:
                        return CultureManager.Strings[TRS.ReportGrouperName_CCRuleResultId];
                    default:
                        return CultureManager.Strings[TRS.ReportGrouperName_Unknown];
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// Follows the same null and unknown-id rules as GetGrouperName, over the eight filter ids.
        /// </summary>
        public static string GetFilterName(ProtoRPFilterType protoFltr)
        {
            if (protoFltr != null)
            {
                switch (protoFltr.id)
                {
                    case (int)Reporting.EntityTypeId.ReportFilter_Time:
                        return CultureManager.Strings[TRS.ReportFilterName_Time];
                    case (int)Reporting.EntityTypeId.ReportFilter_Host:
                        return CultureManager.Strings[TRS.ReportFilterName_Host];
                    case (int)Reporting.EntityTypeId.ReportFilter_CPU:
                        return CultureManager.Strings[TRS.ReportFilterName_Cpu];
                    case (int)Reporting.EntityTypeId.ReportFilter_LogicalDisk:
                        return CultureManager.Strings[TRS.ReportFilterName_LogicalDisk];
                    case (int)Reporting.EntityTypeId.ReportFilter_HostState:
                        return CultureManager.Strings[TRS.ReportFilterName_HostState];
                    case (int)Reporting.EntityTypeId.ReportFilter_DriveType:
                        return CultureManager.Strings[TRS.ReportFilterName_DriveType];
                    case (int)Reporting.EntityTypeId.ReportFilter_AgentVersion:
                        return CultureManager.Strings[TRS.ReportFilterName_AgentVersion];
                    case (int)Reporting.EntityTypeId.ReportFilter_GroupName:
                        return CultureManager.Strings[TRS.ReportFilterName_GroupName];
                    default:
                        return CultureManager.Strings[TRS.ReportFilterName_Unknown];
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Picks the Y-axis label format from the result's unit. valueScaleDivider stays 1 unless
        /// the unit is bytes, where it is the power of 1024 that matches the returned B, KB, MB or
        /// GB format. chartResults must be non-null. Units not listed here, and byte results with
        /// no integer values, fall back to "{0}" with a divider of 1.
        /// </summary>
        public static string GetAxisYLabelFormat(RPChartResults chartResults, out int valueScaleDivider)
        {
            valueScaleDivider = 1;
            switch (chartResults.Unit)
            {
                case RPMeasureUnitType.tBytes:
                    {
                        // If the integer array is null, the case breaks out and the method returns
                        // "{0}" with a divider of 1.
                        if (chartResults.Data.values.i != null)
                        {
                            // get maximum value in data
                            long maxVal = 0;
                            // maxVal starts at 0, so empty or all-negative data counts as under
                            // 1024 and selects plain bytes.
                            for (int i = 0; i < chartResults.Data.values.i.Length; i++)
                            {
                                maxVal = Math.Max(maxVal, chartResults.Data.values.i[i].Value);
                                // Once the maximum reaches 1 GiB (1,073,741,824), the result is
                                // fixed at GB, so the scan stops early.
                                if (maxVal >= 1024 * 1024 * 1024)
                                    break;
                            }

                            // Example: a maximum of 5,000,000 fails the < 1,024 and < 1,048,576
                            // tests but passes < 1,073,741,824. MB is chosen with a divider of
                            // 1,048,576, so that value shows as about 4.77.
                            if (maxVal < 1024)
                            {
                                valueScaleDivider = 1;
                                return CultureManager.Strings[TRS.ValueFormat_B];
                            }

                            if (maxVal < 1024 * 1024)
                            {
                                valueScaleDivider = 1024;
                                return CultureManager.Strings[TRS.ValueFormat_KB];
                            }

                            if (maxVal < 1024 * 1024 * 1024)
                            {
                                valueScaleDivider = 1024 * 1024;
                                return CultureManager.Strings[TRS.ValueFormat_MB];
                            }
                            else
                            {
                                valueScaleDivider = 1024 * 1024 * 1024;
                                return CultureManager.Strings[TRS.ValueFormat_GB];
                            }
                        }
                    }
                    // Reached only when the integer array is null.
                    break;
                // These units have fixed formats and leave the divider at 1.
                case RPMeasureUnitType.tHertz:
                    return CultureManager.Strings[TRS.ValueFormat_Hertz];
                case RPMeasureUnitType.tCelsius:
                    return CultureManager.Strings[TRS.ValueFormat_Celsius];
                case RPMeasureUnitType.tPercent:
                    return CultureManager.Strings[TRS.ValueFormat_Percent];
                case RPMeasureUnitType.tDaysAgo:
                    return CultureManager.Strings[TRS.ValueFormat_DaysAgo];
            }
            // Plain single-placeholder format, used for unlisted units and for byte results
            // without integer data.
            return "{0}";
        }

        /// <summary>
        /// Gives the placeholder shown for a missing value of a measure type. The three time
        /// measures use the ReportEmptyValue_Never string, the three score measures the no-score
        /// string, the unknown measure the invalid string, and every other type the generic
        /// no-value string.
        /// </summary>
        public static string GetEmptyValue(Reporting.EntityTypeId typeId)
        {
            switch (typeId)
            {
                case Reporting.EntityTypeId.ReportMeasure_Unknown:
                    return CultureManager.Strings[TRS.ReportEmptyValue_Invalid];
                case Reporting.EntityTypeId.ReportMeasure_Uptime:
                case Reporting.EntityTypeId.ReportMeasure_Installed:
                case Reporting.EntityTypeId.ReportMeasure_LastEvent:
                    return GetTimeEmptyValue();
                case Reporting.EntityTypeId.ReportMeasure_CommonComputerScore:
                case Reporting.EntityTypeId.ReportMeasure_COTSScore:
                case Reporting.EntityTypeId.ReportMeasure_CustomScore:
                    return CultureManager.Strings[TRS.ReportEmptyValue_NoScore];
                // IP and MAC address fall into the default branch, so listing them changes
                // nothing.
                case Reporting.EntityTypeId.ReportMeasure_IPAddress:
                case Reporting.EntityTypeId.ReportMeasure_MACAddress:
                default:
                    return CultureManager.Strings[TRS.ReportEmptyValue_NoValue];
            }
        }

        /// <summary>
        /// Single source for the time placeholder; GetEmptyValue returns it for the uptime,
        /// installed and last-event measures.
        /// </summary>
        public static string GetTimeEmptyValue()
        {
            return CultureManager.Strings[TRS.ReportEmptyValue_Never];
        }
    }
}
