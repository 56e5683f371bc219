// Stand-in for the management service: the reports plugin's requests (measures, active measures, predefined reports, report data). See ServiceState.cs.
// The measures are the values the state holds for each host (or each drive of a host); report data
// is computed from the hosts in the state at each request, grouped by the library's chart groupers
// (CPU, host, logical disk, operating system) and narrowed by its chart filters (CPU, host, logical
// disk, host state, group name). Report groups start with one report per measure; the reports, the
// active measures and the report data runs (the historical reports) are kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using Norravo.DRANENEX.Shared.Entities;

namespace ManagementService.StandIn
{
    public partial class ServiceState
    {
        private static readonly int CpuGrouper = new CPUChartGrouper_2_0_0().GrouperID;
        private static readonly int HostGrouper = new HostChartGrouper_2_0_0().GrouperID;
        private static readonly int DiskGrouper = new LogicalDiskChartGrouper_2_0_0().GrouperID;
        private static readonly int OSGrouper = new OSChartGrouper_2_0_0().GrouperID;
        private static readonly int CpuFilter = new CPUChartFilter_2_0_0().FilterID;
        private static readonly int HostFilter = new HostChartFilter_2_0_0().FilterID;
        private static readonly int DiskFilter = new LogicalDiskChartFilter_2_0_0().FilterID;
        private static readonly int HostStateFilter = new HostStateChartFilter_2_0_0().FilterID;
        private static readonly int GroupNameFilter = new GroupNameChartFilter_2_0_0().FilterID;
        private static readonly int[] ReportGroupers = { CpuGrouper, HostGrouper, DiskGrouper, OSGrouper };
        private static readonly int[] ReportFilters = { CpuFilter, HostFilter, DiskFilter, HostStateFilter, GroupNameFilter };

        /// <summary>
        /// Entity types of the topology levels, from the network down to the drives.
        /// </summary>
        private static readonly int[] TopologyLevels =
        {
            (int)Reporting.EntityTypeId.Network, (int)Reporting.EntityTypeId.Group,
            (int)Reporting.EntityTypeId.Host, (int)Reporting.EntityTypeId.LogicalDrive
        };

        private readonly ReportMeasure[] reportMeasures =
        {
            NewReportMeasure(Reporting.EntityTypeId.NetworkDeviceName, ProtoRPMeasureTypeUnit.noUnit, ProtoRPDataSetTypeType.@string, false,
                r => ReportHostName(r.Host)),
            NewReportMeasure(Reporting.EntityTypeId.NetworkDeviceState, ProtoRPMeasureTypeUnit.noUnit, ProtoRPDataSetTypeType.@string, false,
                r => r.Host.state.ToString()),
            NewReportMeasure(Reporting.EntityTypeId.HostLastCleanTime, ProtoRPMeasureTypeUnit.datetime, ProtoRPDataSetTypeType.dateTime, false,
                r => r.Host.lastCleanTimeSpecified ? (object)r.Host.lastCleanTime : null),
            NewReportMeasure(Reporting.EntityTypeId.LastAuditTime, ProtoRPMeasureTypeUnit.datetime, ProtoRPDataSetTypeType.dateTime, false,
                r => r.Host.audit != null && r.Host.audit.lastAuditTimeSpecified ? (object)r.Host.audit.lastAuditTime : null),
            NewReportMeasure(Reporting.EntityTypeId.AuditScore, ProtoRPMeasureTypeUnit.noUnit, ProtoRPDataSetTypeType.@float, false,
                r => r.Host.audit != null && r.Host.audit.generalScoreSpecified ? (object)r.Host.audit.generalScore : null),
            NewReportMeasure(Reporting.EntityTypeId.AuditZalreTraScore, ProtoRPMeasureTypeUnit.noUnit, ProtoRPDataSetTypeType.@float, false,
                r => r.Host.audit != null && r.Host.audit.zalretra != null && r.Host.audit.zalretra.generalScoreSpecified
                    ? (object)r.Host.audit.zalretra.generalScore : null),
            NewReportMeasure(Reporting.EntityTypeId.AuditDefragglerScore, ProtoRPMeasureTypeUnit.noUnit, ProtoRPDataSetTypeType.@float, false,
                r => r.Host.audit != null && r.Host.audit.defraggler != null && r.Host.audit.defraggler.generalScoreSpecified
                    ? (object)r.Host.audit.defraggler.generalScore : null),
            NewReportMeasure(Reporting.EntityTypeId.LogicalDriveFreeSpace, ProtoRPMeasureTypeUnit.@byte, ProtoRPDataSetTypeType.integer, true,
                r => r.Drive.freeSpecified ? (object)r.Drive.free : null),
            NewReportMeasure(Reporting.EntityTypeId.LogicalDriveFreeSpacePercent, ProtoRPMeasureTypeUnit.percent, ProtoRPDataSetTypeType.@float, true,
                r => r.Drive.freeSpecified && r.Drive.sizeSpecified && r.Drive.size > 0 ? (object)(float)(r.Drive.free * 100.0 / r.Drive.size) : null)
        };

        private readonly List<ProtoRPReportGroupType> reportGroups = new List<ProtoRPReportGroupType>();
        private readonly List<ProtoRPActiveMeasureType> activeMeasures = new List<ProtoRPActiveMeasureType>();
        private readonly Dictionary<int, long[]> activeMeasureEntities = new Dictionary<int, long[]>();
        private readonly List<KeyValuePair<ProtoRPHistoricalReportDataType, ProtoRPResultsType>> historicalReports =
            new List<KeyValuePair<ProtoRPHistoricalReportDataType, ProtoRPResultsType>>();
        private readonly Dictionary<string, long> reportEntityIds = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
        private int lastReportsId;

        private void RegisterReports()
        {
            Handlers[RequestAction.RPGetMeasures] = RPGetMeasures;
            Handlers[RequestAction.RPGetGrouperVersions] = RPGetGrouperVersions;
            Handlers[RequestAction.RPGetFilterVersions] = RPGetFilterVersions;
            Handlers[RequestAction.RPGetEntitiesTopology] = RPGetEntitiesTopology;
            Handlers[RequestAction.RPGetActiveMeasures] = RPGetActiveMeasures;
            Handlers[RequestAction.RPGetActiveMeasure] = RPGetActiveMeasure;
            Handlers[RequestAction.RPAddActiveMeasure] = RPAddActiveMeasure;
            Handlers[RequestAction.RPEditActiveMeasure] = RPEditActiveMeasure;
            Handlers[RequestAction.RPDeleteActiveMeasure] = RPDeleteActiveMeasure;
            Handlers[RequestAction.RPGetActiveMeasureEntities] = RPGetActiveMeasureEntities;
            Handlers[RequestAction.RPEditActiveMeasureEntities] = RPEditActiveMeasureEntities;
            Handlers[RequestAction.RPGetPredefinedReports] = RPGetPredefinedReports;
            Handlers[RequestAction.RPAddPredefinedReport] = RPAddPredefinedReport;
            Handlers[RequestAction.RPEditPredefinedReport] = RPEditPredefinedReport;
            Handlers[RequestAction.RPDeletePredefinedReport] = RPDeletePredefinedReport;
            Handlers[RequestAction.RPGetReportData] = RPGetReportData;
            Handlers[RequestAction.RPGetHistoricalReports] = RPGetHistoricalReports;
            Handlers[RequestAction.RPGetHistoricalReport] = RPGetHistoricalReport;
            Handlers[RequestAction.RPDeleteHistoricalReport] = RPDeleteHistoricalReport;
            Handlers[RequestAction.RPDeleteHistoricalReports] = RPDeleteHistoricalReports;

            // One report group for the host measures (by host) and one for the drive measures (by disk).
            AddReportGroup(Reporting.EntityTypeId.Host, HostGrouper, false);
            AddReportGroup(Reporting.EntityTypeId.LogicalDrive, DiskGrouper, true);
        }

        private void RPGetMeasures(Call call)
        {
            call.Reply(ReportSettings(new ProtoRPSettingsType { measures = reportMeasures.Select(m => m.Proto).ToArray() }));
        }

        private void RPGetGrouperVersions(Call call)
        {
            call.Reply(ReportSettings(new ProtoRPSettingsType { entityList = ReportGroupers.Select(g => (long)g).ToArray() }));
        }

        private void RPGetFilterVersions(Call call)
        {
            call.Reply(ReportSettings(new ProtoRPSettingsType { entityList = ReportFilters.Select(f => (long)f).ToArray() }));
        }

        /// <summary>
        /// The network's groups, hosts and drives as entities, from the level asked for down to the leaf level asked for.
        /// </summary>
        private void RPGetEntitiesTopology(Call call)
        {
            ProtoRPEntityTopologyDefinitionType definition = call.Request.reportingSettings.topologyDefinition;
            int from = Array.IndexOf(TopologyLevels, definition.fromEntityTypeId == (int)Reporting.EntityTypeId.Root
                ? (int)Reporting.EntityTypeId.Network : definition.fromEntityTypeId);
            int to = Array.IndexOf(TopologyLevels, definition.toEntityTypeId);
            if (from < 0 || to < from)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            IEnumerable<ProtoRPEntityType> entities;
            if (from == 0)
            {
                entities = new[] { TopologyNetwork(to) };
            }
            else if (from == 1)
            {
                entities = Groups.Select(g => TopologyGroup(g, to));
            }
            else if (from == 2)
            {
                entities = AllHosts().Select(h => TopologyHost(h.Key, to));
            }
            else
            {
                entities = AllHosts().SelectMany(h => (h.Key.drives ?? new ProtoHostTypeDrive[0]).Select(d => TopologyDrive(h.Key, d)));
            }
            call.Reply(ReportSettings(new ProtoRPSettingsType { entities = entities.ToArray() }));
        }

        private void RPGetActiveMeasures(Call call)
        {
            call.Reply(ReportSettings(new ProtoRPSettingsType { activeMeasures = activeMeasures.ToArray() }));
        }

        private void RPGetActiveMeasure(Call call)
        {
            ProtoRPActiveMeasureType measure = FindActiveMeasure(call.Request.reportingSettings.activeMeasure.id);
            call.Reply(measure == null ? new ProtoResponseType { errorCode = (int)ErrorCode.Unknown }
                : ReportSettings(new ProtoRPSettingsType { activeMeasure = measure }));
        }

        private void RPAddActiveMeasure(Call call)
        {
            ProtoRPActiveMeasureType measure = call.Request.reportingSettings.activeMeasure;
            if (FindReportMeasure(measure.measureId) == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            measure.id = ++lastReportsId;
            activeMeasures.Add(measure);
            call.Reply(ReportSettings(new ProtoRPSettingsType { activeMeasure = measure }));
        }

        private void RPEditActiveMeasure(Call call)
        {
            ProtoRPActiveMeasureType measure = call.Request.reportingSettings.activeMeasure;
            int index = activeMeasures.IndexOf(FindActiveMeasure(measure.id));
            if (index < 0 || FindReportMeasure(measure.measureId) == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            activeMeasures[index] = measure;
            call.Reply(ErrorCode.NoError);
        }

        private void RPDeleteActiveMeasure(Call call)
        {
            int id = call.Request.reportingSettings.activeMeasure.id;
            activeMeasureEntities.Remove(id);
            call.Reply(activeMeasures.Remove(FindActiveMeasure(id)) ? ErrorCode.NoError : ErrorCode.Unknown);
        }

        private void RPGetActiveMeasureEntities(Call call)
        {
            int id = call.Request.reportingSettings.activeMeasure.id;
            long[] entities;
            if (FindActiveMeasure(id) == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            call.Reply(ReportSettings(new ProtoRPSettingsType
            {
                entityList = activeMeasureEntities.TryGetValue(id, out entities) ? entities : new long[0]
            }));
        }

        private void RPEditActiveMeasureEntities(Call call)
        {
            int id = call.Request.reportingSettings.activeMeasure.id;
            if (FindActiveMeasure(id) == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            activeMeasureEntities[id] = call.Request.reportingSettings.entityList ?? new long[0];
            call.Reply(ErrorCode.NoError);
        }

        private void RPGetPredefinedReports(Call call)
        {
            call.Reply(ReportSettings(new ProtoRPSettingsType { reports = new ProtoRPSettingsTypeReports { groups = reportGroups.ToArray() } }));
        }

        private void RPAddPredefinedReport(Call call)
        {
            ProtoRPSettingsType settings = call.Request.reportingSettings;
            ProtoRPReportGroupType group = reportGroups.FirstOrDefault(g => string.Equals(g.settings.guid,
                settings.groupSettings == null ? null : settings.groupSettings.guid, StringComparison.OrdinalIgnoreCase));
            if (group == null || FindReportMeasure(settings.report.measureId) == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            settings.report.guid = Guid.NewGuid().ToString();
            group.reports = group.reports.Concat(new[] { settings.report }).ToArray();
            call.Reply(ReportSettings(new ProtoRPSettingsType { report = settings.report }));
        }

        private void RPEditPredefinedReport(Call call)
        {
            ProtoRPPredefinedReportType report = call.Request.reportingSettings.report;
            ProtoRPReportGroupType group = FindReportGroup(call.Request.itemGuid);
            if (group == null || FindReportMeasure(report.measureId) == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            report.guid = call.Request.itemGuid;
            group.reports = group.reports.Select(r => ReportSameGuid(r.guid, report.guid) ? report : r).ToArray();
            call.Reply(ErrorCode.NoError);
        }

        private void RPDeletePredefinedReport(Call call)
        {
            string guid = call.Request.reportingSettings.report.guid;
            ProtoRPReportGroupType group = FindReportGroup(guid);
            if (group == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            group.reports = group.reports.Where(r => !ReportSameGuid(r.guid, guid)).ToArray();
            historicalReports.RemoveAll(h => ReportSameGuid(h.Key.reportId, guid));
            call.Reply(ErrorCode.NoError);
        }

        /// <summary>
        /// A long operation: the report data computed from the hosts in the state now; a run of a
        /// stored report is kept as its historical report.
        /// </summary>
        private void RPGetReportData(Call call)
        {
            ProtoRPSettingsType settings = call.Request.reportingSettings;
            ReportMeasure measure = settings.measure == null ? null : FindReportMeasure(settings.measure.id);
            ProtoRPGrouperType[] groupers = settings.dataGroupers ?? new ProtoRPGrouperType[0];
            ProtoRPFilterType[] filters = settings.dataFilters ?? new ProtoRPFilterType[0];
            if (measure == null || groupers.Length == 0 || groupers.Length > 2
                || groupers.Any(g => !ReportGroupers.Contains(g.id)) || filters.Any(f => !ReportFilters.Contains(f.id)))
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            call.Started();
            ProtoRPResultsType results = ReportData(measure, groupers, filters);
            if (results == null)
            {
                call.Reply(ErrorCode.EmptyDataSetReturned);
                return;
            }
            string guid = settings.predefinedReports == null || settings.predefinedReports.Length == 0 ? null : settings.predefinedReports[0].guid;
            if (FindReportGroup(guid) != null)
            {
                ProtoRPHistoricalReportDataType run = new ProtoRPHistoricalReportDataType
                {
                    id = ++lastReportsId,
                    date = DateTime.Now,
                    dateSpecified = true,
                    reportId = guid
                };
                historicalReports.Add(new KeyValuePair<ProtoRPHistoricalReportDataType, ProtoRPResultsType>(run, results));
            }
            call.Reply(new ProtoResponseType { reportingResults = results });
        }

        private void RPGetHistoricalReports(Call call)
        {
            string guid = call.Request.reportingSettings.report.guid;
            call.Started();
            call.Reply(ReportSettings(new ProtoRPSettingsType
            {
                historicalReportsData = historicalReports.Where(h => ReportSameGuid(h.Key.reportId, guid)).Select(h => h.Key).ToArray()
            }));
        }

        private void RPGetHistoricalReport(Call call)
        {
            int id = call.Request.reportingSettings.historicalReportsData[0].id;
            call.Started();
            ProtoRPResultsType results = historicalReports.Where(h => h.Key.id == id).Select(h => h.Value).FirstOrDefault();
            call.Reply(results == null ? new ProtoResponseType { errorCode = (int)ErrorCode.Unknown } : new ProtoResponseType { reportingResults = results });
        }

        private void RPDeleteHistoricalReport(Call call)
        {
            int id = call.Request.reportingSettings.historicalReportsData[0].id;
            call.Reply(historicalReports.RemoveAll(h => h.Key.id == id) > 0 ? ErrorCode.NoError : ErrorCode.Unknown);
        }

        private void RPDeleteHistoricalReports(Call call)
        {
            string guid = call.Request.reportingSettings.report.guid;
            historicalReports.RemoveAll(h => ReportSameGuid(h.Key.reportId, guid));
            call.Reply(ErrorCode.NoError);
        }

        /// <summary>
        /// The hosts (or drives) that pass the filters and have a value of the measure, grouped on X by
        /// the first grouper and on Y by the second one (or by the measure alone); the values run Y by Y,
        /// X within each. Null when no row is left.
        /// </summary>
        private ProtoRPResultsType ReportData(ReportMeasure measure, ProtoRPGrouperType[] groupers, ProtoRPFilterType[] filters)
        {
            bool perDrive = measure.PerDrive || groupers.Any(g => g.id == DiskGrouper) || filters.Any(f => f.id == DiskFilter);
            List<ReportRow> rows = new List<ReportRow>();
            foreach (KeyValuePair<ProtoHostType, ProtoGroupType> host in AllHosts())
            {
                foreach (ProtoHostTypeDrive drive in perDrive ? host.Key.drives ?? new ProtoHostTypeDrive[0] : new ProtoHostTypeDrive[] { null })
                {
                    ReportRow row = new ReportRow { Host = host.Key, Group = host.Value, Drive = drive };
                    if (measure.Value(row) != null && filters.All(f => ReportFilterPasses(f, row)))
                    {
                        row.Keys[1] = measure.Proto.name;
                        rows.Add(row);
                    }
                }
            }
            ProtoRPGeneralGrouperTypeOperation operation = groupers.Any(g => g.generalOptions != null
                && g.generalOptions.operation == ProtoRPGeneralGrouperTypeOperation.percent)
                ? ProtoRPGeneralGrouperTypeOperation.percent
                : groupers[0].generalOptions == null ? ProtoRPGeneralGrouperTypeOperation.count : groupers[0].generalOptions.operation;
            List<string> xLabels = ReportAxis(0, groupers[0], rows, measure, operation);
            List<string> yLabels = groupers.Length > 1 ? ReportAxis(1, groupers[1], rows, measure, operation) : new List<string> { measure.Proto.name };
            xLabels.RemoveAll(x => !rows.Any(r => r.Keys[0] == x));
            yLabels.RemoveAll(y => !rows.Any(r => r.Keys[1] == y));
            if (rows.Count == 0)
            {
                return null;
            }
            List<object> values = new List<object>();
            List<bool> empty = new List<bool>();
            foreach (string y in yLabels)
            {
                foreach (string x in xLabels)
                {
                    List<ReportRow> cell = rows.Where(r => r.Keys[0] == x && r.Keys[1] == y).ToList();
                    values.Add(ReportAggregate(measure, operation, cell, rows.Count));
                    // A cell without rows has no value of the measure (its count or share is a real 0).
                    empty.Add(cell.Count == 0 && operation != ProtoRPGeneralGrouperTypeOperation.count
                        && operation != ProtoRPGeneralGrouperTypeOperation.percent);
                }
            }
            ProtoRPDataSetTypeType valueType = operation == ProtoRPGeneralGrouperTypeOperation.count ? ProtoRPDataSetTypeType.integer
                : operation == ProtoRPGeneralGrouperTypeOperation.percent ? ProtoRPDataSetTypeType.@float : measure.Type;
            ProtoRPDataSetType valueSet = ReportDataSet(valueType, values);
            for (int i = 0; i < empty.Count; i++)
            {
                if (valueSet.b != null) valueSet.b[i].isEmpty = empty[i];
                if (valueSet.d != null) valueSet.d[i].isEmpty = empty[i];
                if (valueSet.f != null) valueSet.f[i].isEmpty = empty[i];
                if (valueSet.i != null) valueSet.i[i].isEmpty = empty[i];
                if (valueSet.s != null) valueSet.s[i].isEmpty = empty[i];
            }
            return new ProtoRPResultsType
            {
                xLabels = ReportDataSet(ProtoRPDataSetTypeType.@string, xLabels),
                yLabels = ReportDataSet(ProtoRPDataSetTypeType.@string, yLabels),
                values = valueSet
            };
        }

        /// <summary>
        /// Sets each row's key on one axis and gives the axis labels in order: by name, or for top N /
        /// last N the N labels of the greatest / least aggregate (count for texts), the rest dropped or put under "Others".
        /// </summary>
        private static List<string> ReportAxis(int axis, ProtoRPGrouperType grouper, List<ReportRow> rows, ReportMeasure measure,
            ProtoRPGeneralGrouperTypeOperation operation)
        {
            ProtoRPGeneralGrouperType options = grouper.generalOptions ?? new ProtoRPGeneralGrouperType();
            foreach (ReportRow row in rows)
            {
                row.Keys[axis] = ReportKey(grouper.id, row) ?? string.Empty;
            }
            if (options.hideEmptyValues)
            {
                rows.RemoveAll(r => r.Keys[axis].Length == 0);
            }
            List<string> labels = rows.Select(r => r.Keys[axis]).Distinct().OrderBy(k => k, StringComparer.OrdinalIgnoreCase).ToList();
            if (options.mode == ProtoRPGeneralGrouperTypeMode.all || options.topLastValue >= labels.Count)
            {
                return labels;
            }
            Func<string, double> rank = k =>
            {
                List<ReportRow> labelRows = rows.Where(r => r.Keys[axis] == k).ToList();
                object value = ReportAggregate(measure, operation, labelRows, rows.Count);
                return value is string ? labelRows.Count : value is DateTime ? ((DateTime)value).Ticks : Convert.ToDouble(value);
            };
            labels = (options.mode == ProtoRPGeneralGrouperTypeMode.topN ? labels.OrderByDescending(rank) : labels.OrderBy(rank))
                .Take(Math.Max(0, options.topLastValue)).ToList();
            string others = options.showOthers ? "Others" : null;
            foreach (ReportRow row in rows.Where(r => !labels.Contains(r.Keys[axis])))
            {
                row.Keys[axis] = others;
            }
            rows.RemoveAll(r => r.Keys[axis] == null);
            if (others != null)
            {
                labels.Add(others);
            }
            return labels;
        }

        private static string ReportKey(int grouper, ReportRow row)
        {
            if (grouper == CpuGrouper)
            {
                return row.Host.cpu;
            }
            if (grouper == OSGrouper)
            {
                return row.Host.platform;
            }
            if (grouper == DiskGrouper)
            {
                return ReportHostName(row.Host) + " " + (row.Drive.path ?? row.Drive.name);
            }
            return ReportHostName(row.Host);
        }

        private static bool ReportFilterPasses(ProtoRPFilterType filter, ReportRow row)
        {
            if (filter.generalOptions == null || filter.generalOptions.Length == 0)
            {
                return true;
            }
            string[] values;
            if (filter.id == CpuFilter)
            {
                values = new[] { row.Host.cpu };
            }
            else if (filter.id == HostFilter)
            {
                values = new[] { ReportHostName(row.Host) };
            }
            else if (filter.id == DiskFilter)
            {
                values = new[] { row.Drive.path, row.Drive.name };
            }
            else if (filter.id == HostStateFilter)
            {
                values = new[] { row.Host.state.ToString() };
            }
            else
            {
                values = new[] { row.Group.settings == null ? null : row.Group.settings.name };
            }
            return filter.generalOptions.Any(o => values.Any(v => string.Equals(o, v, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// One cell: the count of rows, their share of all rows in percent, or the sum / mean / least /
        /// greatest of their values; texts and times have only a least and a greatest (sum and mean give
        /// the greatest).
        /// </summary>
        private static object ReportAggregate(ReportMeasure measure, ProtoRPGeneralGrouperTypeOperation operation, List<ReportRow> rows, int total)
        {
            if (operation == ProtoRPGeneralGrouperTypeOperation.count)
            {
                return (long)rows.Count;
            }
            if (operation == ProtoRPGeneralGrouperTypeOperation.percent)
            {
                return rows.Count * 100f / total;
            }
            List<object> values = rows.Select(measure.Value).ToList();
            if (measure.Type == ProtoRPDataSetTypeType.@string || measure.Type == ProtoRPDataSetTypeType.dateTime)
            {
                values.Sort();
                if (values.Count == 0)
                {
                    return measure.Type == ProtoRPDataSetTypeType.dateTime ? (object)DateTime.MinValue : string.Empty;
                }
                return operation == ProtoRPGeneralGrouperTypeOperation.min ? values[0] : values[values.Count - 1];
            }
            List<double> numbers = values.Select(v => Convert.ToDouble(v)).ToList();
            double result = numbers.Count == 0 ? 0
                : operation == ProtoRPGeneralGrouperTypeOperation.sum ? numbers.Sum()
                : operation == ProtoRPGeneralGrouperTypeOperation.avg ? numbers.Average()
                : operation == ProtoRPGeneralGrouperTypeOperation.min ? numbers.Min() : numbers.Max();
            return measure.Type == ProtoRPDataSetTypeType.integer ? (object)(long)Math.Round(result) : (float)result;
        }

        private static ProtoRPDataSetType ReportDataSet<T>(ProtoRPDataSetTypeType type, List<T> items)
        {
            ProtoRPDataSetType set = new ProtoRPDataSetType { type = type };
            if (type == ProtoRPDataSetTypeType.integer)
            {
                set.i = items.Select(v => new ProtoRPDataSetTypeI { Value = Convert.ToInt64(v) }).ToArray();
            }
            else if (type == ProtoRPDataSetTypeType.@float)
            {
                set.f = items.Select(v => new ProtoRPDataSetTypeF { Value = Convert.ToSingle(v) }).ToArray();
            }
            else if (type == ProtoRPDataSetTypeType.dateTime)
            {
                set.d = items.Select(v => new ProtoRPDataSetTypeD { Value = Convert.ToDateTime(v) }).ToArray();
            }
            else
            {
                set.s = items.Select(v => new ProtoRPDataSetTypeS { Value = Convert.ToString(v) }).ToArray();
            }
            return set;
        }

        private void AddReportGroup(Reporting.EntityTypeId type, int grouper, bool perDrive)
        {
            reportGroups.Add(new ProtoRPReportGroupType
            {
                settings = new ProtoRPReportGroupSettingsType { guid = Guid.NewGuid().ToString(), name = Reporting.GetEntityType((int)type).Name },
                reports = reportMeasures.Where(m => m.PerDrive == perDrive).Select(m => new ProtoRPPredefinedReportType
                {
                    guid = Guid.NewGuid().ToString(),
                    name = m.Proto.name,
                    measureId = m.Proto.id,
                    measureIdSpecified = true,
                    defaultView = ProtoRPPredefinedReportTypeDefaultView.table,
                    defaultViewSpecified = true,
                    dataGroupers = new[]
                    {
                        new ProtoRPGrouperType
                        {
                            id = grouper,
                            generalOptions = new ProtoRPGeneralGrouperType { operation = ProtoRPGeneralGrouperTypeOperation.max }
                        }
                    }
                }).ToArray()
            });
        }

        private ReportMeasure FindReportMeasure(int id)
        {
            return reportMeasures.FirstOrDefault(m => m.Proto.id == id);
        }

        private ProtoRPActiveMeasureType FindActiveMeasure(int id)
        {
            return activeMeasures.FirstOrDefault(m => m.id == id);
        }

        /// <summary>
        /// The report group that holds the report with this guid.
        /// </summary>
        private ProtoRPReportGroupType FindReportGroup(string reportGuid)
        {
            return reportGroups.FirstOrDefault(g => g.reports.Any(r => ReportSameGuid(r.guid, reportGuid)));
        }

        private static bool ReportSameGuid(string a, string b)
        {
            return a != null && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static ProtoResponseType ReportSettings(ProtoRPSettingsType settings)
        {
            return new ProtoResponseType { reportingSettings = settings };
        }

        private static string ReportHostName(ProtoHostType host)
        {
            return host.settings == null ? null : host.settings.name;
        }

        /// <summary>
        /// A stable entity id for a group, host or drive (keyed by guid, or host guid and drive path).
        /// </summary>
        private long ReportEntityId(string key)
        {
            long id;
            if (!reportEntityIds.TryGetValue(key ?? string.Empty, out id))
            {
                id = reportEntityIds.Count + 1;
                reportEntityIds[key ?? string.Empty] = id;
            }
            return id;
        }

        private ProtoRPEntityType TopologyNetwork(int to)
        {
            return new ProtoRPEntityType
            {
                id = ReportEntityId("network"),
                entityTypeId = (int)Reporting.EntityTypeId.Network,
                value = Reporting.GetEntityType((int)Reporting.EntityTypeId.Network).Name,
                subEntities = to < 1 ? null : Groups.Select(g => TopologyGroup(g, to)).ToArray()
            };
        }

        private ProtoRPEntityType TopologyGroup(ProtoGroupType group, int to)
        {
            IEnumerable<ProtoRPEntityType> children = (group.groups ?? new ProtoGroupType[0]).Select(g => TopologyGroup(g, to));
            if (to >= 2)
            {
                children = children.Concat((group.hosts ?? new ProtoHostType[0]).Select(h => TopologyHost(h, to)));
            }
            return new ProtoRPEntityType
            {
                id = ReportEntityId(group.settings == null ? null : group.settings.guid),
                entityTypeId = (int)Reporting.EntityTypeId.Group,
                value = group.settings == null ? null : group.settings.name,
                subEntities = children.ToArray()
            };
        }

        private ProtoRPEntityType TopologyHost(ProtoHostType host, int to)
        {
            return new ProtoRPEntityType
            {
                id = ReportEntityId(host.settings == null ? null : host.settings.guid),
                entityTypeId = (int)Reporting.EntityTypeId.Host,
                value = ReportHostName(host),
                subEntities = to < 3 ? null : (host.drives ?? new ProtoHostTypeDrive[0]).Select(d => TopologyDrive(host, d)).ToArray()
            };
        }

        private ProtoRPEntityType TopologyDrive(ProtoHostType host, ProtoHostTypeDrive drive)
        {
            return new ProtoRPEntityType
            {
                id = ReportEntityId((host.settings == null ? null : host.settings.guid) + "|" + drive.path),
                entityTypeId = (int)Reporting.EntityTypeId.LogicalDrive,
                value = drive.path ?? drive.name
            };
        }

        private static ReportMeasure NewReportMeasure(Reporting.EntityTypeId type, ProtoRPMeasureTypeUnit unit, ProtoRPDataSetTypeType valueType,
            bool perDrive, Func<ReportRow, object> value)
        {
            ProtoRPMeasureType proto = new ProtoRPMeasureType
            {
                id = (int)type,
                enityTypeId = (int)type,
                name = Reporting.GetEntityType((int)type).Name,
                defaultInterval = 60,
                maxInterval = 1440,
                unit = unit
            };
            return new ReportMeasure { Proto = proto, PerDrive = perDrive, Type = valueType, Value = value };
        }

        /// <summary>
        /// A measure the service computes: the value of one host, or of one drive of a host (null when
        /// the state holds none).
        /// </summary>
        private class ReportMeasure
        {
            public ProtoRPMeasureType Proto;
            public bool PerDrive;
            public ProtoRPDataSetTypeType Type;
            public Func<ReportRow, object> Value;
        }

        /// <summary>
        /// A host (or a drive of it) with its group and its keys on the X and Y axes.
        /// </summary>
        private class ReportRow
        {
            public ProtoHostType Host;
            public ProtoGroupType Group;
            public ProtoHostTypeDrive Drive;
            public readonly string[] Keys = new string[2];
        }
    }
}
