/*
 * Holds a predefined report definition built from its protocol form, and tracks the work done on
 * it: in-flight requests keyed by action, the latest chart results, attached host groups and its
 * historical reports. Running operations, results and historical reports each have their own lock,
 * and the group list has none. Events are raised after any lock is released, so handlers run
 * without these locks held. Callers report progress through the Fire and Update methods. Update
 * copies another instance into this one so existing subscribers see the change, while DeepClone
 * produces a detached copy of the definition alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class RPPredefinedReport
    {
        /// <summary>
        /// Uses the same shape as the historical report's table: each action maps to in-flight id
        /// and tag pairs, and an empty list is removed.
        /// </summary>
        private Dictionary<RequestAction, List<KeyValuePair<RequestIdType, Object>>> runningOperations;
        private Object runningOperationsLock;
        private RPChartResults results;
        private Object resultsLock;
        /// <summary>
        /// Stays null until the first AddGroup call, and Groups returns an empty array meanwhile.
        /// </summary>
        private List<HostGroup> groups;
        private List<RPHistoricalReport> historicalReports;
        /// <summary>
        /// Becomes true once HistoricalReports is assigned, even if the assigned list is null. An
        /// assigned empty list therefore reads differently from a list that was never loaded.
        /// </summary>
        private Boolean historicalReportsInitialized;
        private Object historicalReportsLock;

        public event EventHandler<PredefinedReportEventArgs> OperationStarted;
        public event EventHandler<PredefinedReportEventArgs> OperationFinished;
        public event EventHandler<PredefinedReportEventArgs> GetChartDataStarted;
        public event EventHandler<PredefinedReportEventArgs> GetChartDataFinished;
        public event EventHandler<PredefinedReportEventArgs> GetHistoricalReportsStarted;
        public event EventHandler<PredefinedReportEventArgs> GetHistoricalReportsFinished;
        public event EventHandler<PredefinedReportEventArgs> HistoricalReportsChanged;
        public event EventHandler DataChanged;
        public event EventHandler<NetworkEventArgs> GroupAdded;
        public event EventHandler<NetworkEventArgs> GroupDeleted;

        /// <summary>
        /// Can be set only inside the assembly. AddGroup reads AcService.Network through it, so it
        /// must be set before any group is added.
        /// </summary>
        public Reporting Reporting { get; internal set; }

        public String Id { get; set; }
        public RPReportGroup Group { get; set; }
        public RPMeasure Measure { get; set; }
        public String Name { get; set; }
        public String Description { get; set; }
        public RPReportChartView DefaultView { get; set; }
        public Int32[] DataOrder { get; set; }
        public RPSortingMode[] SortOrder { get; set; }
        public ProtoRPGrouperType GrouperX { get; set; }
        public ProtoRPGrouperType GrouperY { get; set; }
        public List<ProtoRPFilterType> Filters { get; set; }

        public RPChartResults Results
        {
            // Returns the Clone of the stored results, or null, and reads them under resultsLock
            // so a concurrent set cannot interleave.
            get
            {
                lock (resultsLock) 
                {
                    if (this.results == null)
                        return null;
                    else
                        return this.results.Clone(); 
                } 
            }
            set 
            { 
                lock (resultsLock) 
                { 
                    this.results = value;
                } 
            }
        }

        public HostGroup[] Groups
        {
            // Builds a new array on each call, so callers cannot change the list; the group
            // objects themselves are shared.
            get
            {
                if (this.groups == null)
                    return new HostGroup[0];
                else
                    return this.groups.ToArray();
            }
        }

        /// <summary>
        /// Creates only the locks, the running-operations table and an empty historical list.
        /// Groups, results and all definition fields start null or at their defaults.
        /// </summary>
        public RPPredefinedReport()
        {
            this.resultsLock = new Object();
            this.runningOperations = new Dictionary<RequestAction, List<KeyValuePair<RequestIdType, Object>>>();
            this.runningOperationsLock = new Object();
            this.historicalReports = new List<RPHistoricalReport>();
            this.historicalReportsInitialized = false;
            this.historicalReportsLock = new Object();
        }

        /// <summary>
        /// Converts the protocol report, and a null argument throws NullReferenceException on the
        /// first read. The measure receives only its id.
        /// </summary>
        public RPPredefinedReport(ProtoRPPredefinedReportType pr)
            : this()
        {
            this.Id = pr.guid;
            this.Measure = new RPMeasure();
            this.Measure.Id = pr.measureId;
            this.Name = pr.name;
            this.Description = pr.description;
            // The data order array is cloned, so later changes to the protocol array do not reach
            // this report. The filter and grouper objects, by contrast, are the protocol's own
            // objects.
            if (pr.dataOrder != null)
                this.DataOrder = (Int32[])pr.dataOrder.Clone();
            if (pr.sortOrder != null)
            {
                this.SortOrder = new RPSortingMode[pr.sortOrder.Length];
                // Each protocol sorting mode becomes an RPSortingMode, and a null element throws
                // inside that constructor.
                for (Int32 i = 0; i < this.SortOrder.Length; ++i)
                    this.SortOrder[i] = new RPSortingMode(pr.sortOrder[i]);
            }
            switch (pr.defaultView)
            {
                case ProtoRPPredefinedReportTypeDefaultView.barChart:
                    this.DefaultView = RPReportChartView.BarChart;
                    break;
                case ProtoRPPredefinedReportTypeDefaultView.table:
                    this.DefaultView = RPReportChartView.Table;
                    break;
                case ProtoRPPredefinedReportTypeDefaultView.crossTable:
                    this.DefaultView = RPReportChartView.CrossTable;
                    break;
                case ProtoRPPredefinedReportTypeDefaultView.pieChart:
                    this.DefaultView = RPReportChartView.PieChart;
                    break;
                // Any unrecognised view falls back to Table, the same as the explicit table case.
                default:
                    this.DefaultView = RPReportChartView.Table;
                    break;
            }
            if (pr.dataGroupers != null)
            {
                // Keeps only the first two groupers, as X and Y. With one grouper GrouperY stays
                // null, and any grouper past the second is ignored.
                for (Int32 i = 0; i < pr.dataGroupers.Length; ++i)
                {
                    if (i == 0)
                        this.GrouperX = pr.dataGroupers[i];
                    else if (i == 1)
                        this.GrouperY = pr.dataGroupers[i];
                }
            }
            if (pr.dataFilters != null)
            {
                // A new list holds the same filter objects. A null dataFilters leaves Filters null
                // rather than empty.
                this.Filters = new List<ProtoRPFilterType>();
                for (Int32 i = 0; i < pr.dataFilters.Length; ++i)
                    this.Filters.Add(pr.dataFilters[i]);
            }
        }

        /// <summary>
        /// Copies another report's definition and data into this instance, then raises DataChanged.
        /// This report keeps its own Id, Group, Reporting, groups, running operations and
        /// subscribers. The source's HistoricalReports and Results getters supply a new list and a
        /// Clone, but DataOrder, Filters, SortOrder, the groupers and Measure are shared with the
        /// source. The historical setter forces the loaded flag to true, and the next line replaces
        /// it with the source's flag, so an unloaded source leaves this report unloaded. A null
        /// argument throws NullReferenceException.
        /// </summary>
        public void Update(RPPredefinedReport report)
        {
            this.DataOrder = report.DataOrder;
            this.DefaultView = report.DefaultView;
            this.Filters = report.Filters;
            this.GrouperX = report.GrouperX;
            this.GrouperY = report.GrouperY;
            this.HistoricalReports = report.HistoricalReports;
            this.historicalReportsInitialized = report.historicalReportsInitialized;
            this.Measure = report.Measure;
            this.Results = report.Results;
            this.SortOrder = report.SortOrder;
            this.Description = report.Description;
            this.Name = report.Name;
            this.FireDataChangedEvent();
        }

        /// <summary>
        /// Accepts only a HostGroup; null or any other group type throws ArgumentNullException. The
        /// group's Network is replaced with the reporting service's network before the group is
        /// stored, and a null Reporting throws before anything is added. The same group can be
        /// added more than once.
        /// </summary>
        public void AddGroup(IGeneralGroup group)
        {
            HostGroup hg = group as HostGroup;
            if (hg == null)
                throw new ArgumentNullException("group");

            if (this.groups == null)
                this.groups = new List<HostGroup>();

            hg.Network = this.Reporting.AcService.Network;

            this.groups.Add(hg);

            this.FireGroupAddedEvent(hg);
        }

        /// <summary>
        /// Requires a group that has settings. Every stored group that the argument's Equals
        /// matches is removed. GroupDeleted fires only when at least one was removed, and it
        /// carries the argument, not the removed instance.
        /// </summary>
        public void DeleteGroup(IGeneralGroup group)
        {
            if (group == null || group.Settings == null)
                throw new ArgumentNullException("group");

            if (this.groups != null && this.groups.RemoveAll((HostGroup g) => { return group.Equals(g); }) > 0)
            {
                this.FireGroupDeletedEvent(group);
            }
        }

        /// <summary>
        /// The getter returns a new list holding the same report objects, or null, so adding to the
        /// returned list does not change this report. Use the setter to replace the list.
        /// </summary>
        public List<RPHistoricalReport> HistoricalReports
        {
            get
            {
                lock (this.historicalReportsLock)
                {
                    if (this.historicalReports != null)
                        return new List<RPHistoricalReport>(this.historicalReports);
                    else
                        return null;
                }
            }
            set
            {
                lock (historicalReportsLock)
                {
                    this.historicalReports = value;
                    // Marks the reports as loaded even when value is null.
                    this.historicalReportsInitialized = true;
                }
            }
        }

        /// <summary>
        /// Removes every historical report with the given id and raises HistoricalReportsChanged
        /// even when none matched. If the list was set to null, this throws NullReferenceException.
        /// </summary>
        public void DeleteHistoricalReport(Int32 historicalRepId)
        {
            lock (this.historicalReportsLock)
            {
                this.historicalReports.RemoveAll(
                        delegate(RPHistoricalReport hr)
                        {
                            return hr.Id == historicalRepId;
                        });
            }

            this.FireHistoricalReportsChangedEvent();
        }

        /// <summary>
        /// Empties the list but leaves the loaded flag set, so the report still reads as loaded.
        /// </summary>
        public void DeleteHistoricalReports()
        {
            lock (this.historicalReportsLock)
            {
                this.historicalReports.Clear();
            }

            this.FireHistoricalReportsChangedEvent();
        }

        public Boolean HistoricalReportsInitialized
        {
            get { lock (this.historicalReportsLock) return this.historicalReportsInitialized; }
        }

        #region Event methods

        private void FireDataChangedEvent()
        {
            if (this.DataChanged != null)
            {
                this.DataChanged(this, EventArgs.Empty);
            }
        }

        public void FireOperationStartedEvent(RequestAction action, RequestIdType requestId)
        {
            this.FireOperationStartedEvent(action, requestId, null);
        }

        /// <summary>
        /// Registers the request under its action before notifying, so a handler calling
        /// GetRunningOperations already sees it. The tag is kept only in the table; the event
        /// arguments do not carry it.
        /// </summary>
        public void FireOperationStartedEvent(RequestAction action, RequestIdType requestId, Object tag)
        {
            lock (runningOperationsLock)
            {
                if (!this.runningOperations.ContainsKey(action))
                {
                    this.runningOperations[action] = new List<KeyValuePair<RequestIdType, Object>>();
                }

                this.runningOperations[action].Add(new KeyValuePair<RequestIdType,object>(requestId, tag));
            }

            if (this.OperationStarted != null)
            {
                this.OperationStarted(this, new PredefinedReportEventArgs(this, action, requestId));
            }
        }

        /// <summary>
        /// Clears all entries with this id for the action and removes the action once none remain.
        /// OperationFinished is raised whether or not anything was removed.
        /// </summary>
        public void FireOperationFinishedEvent(RequestAction action, RequestIdType requestId)
        {
            lock (runningOperationsLock)
            {
                if (this.runningOperations.ContainsKey(action))
                {
                    this.runningOperations[action].RemoveAll(
                        delegate(KeyValuePair<RequestIdType, Object> r)
                        {
                            return r.Key == requestId;
                        });

                    if (this.runningOperations[action].Count == 0)
                    {
                        this.runningOperations.Remove(action);
                    }
                }
            }

            if (this.OperationFinished != null)
            {
                this.OperationFinished(this, new PredefinedReportEventArgs(this, action, requestId));
            }
        }

        public void UpdateGetChartDataStarted()
        {
            this.FireGetChartDataStarted(ErrorCode.OperationStarted);
        }

        public void UpdateGetChartDataFinished(ErrorCode error)
        {
            this.FireGetChartDataFinished(error);
        }

        private void FireGetChartDataStarted(ErrorCode error)
        {
            if (this.GetChartDataStarted != null)
            {
                this.GetChartDataStarted(this, new PredefinedReportEventArgs(this, error));
            }
        }

        private void FireGetChartDataFinished(ErrorCode error)
        {
            if (this.GetChartDataFinished != null)
            {
                this.GetChartDataFinished(this, new PredefinedReportEventArgs(this, error));
            }
        }

        private void FireGroupAddedEvent(IGeneralGroup group)
        {
            if (this.GroupAdded != null)
            {
                this.GroupAdded(this, new NetworkEventArgs() { Group = group });
            }
        }

        private void FireGroupDeletedEvent(IGeneralGroup group)
        {
            if (this.GroupDeleted != null)
            {
                this.GroupDeleted(this, new NetworkEventArgs() { Group = group });
            }
        }

        public void UpdateGetHistoricalReportsStarted()
        {
            this.FireGetHistoricalReportsStarted(ErrorCode.OperationStarted);
        }

        public void UpdateGetHistoricalReportsFinished(ErrorCode error, Boolean preselectLatestHistoricalReport)
        {
            this.FireGetHistoricalReportsFinished(error, preselectLatestHistoricalReport);
        }

        private void FireGetHistoricalReportsStarted(ErrorCode error)
        {
            if (this.GetHistoricalReportsStarted != null)
            {
                this.GetHistoricalReportsStarted(this, new PredefinedReportEventArgs(this));
            }
        }

        private void FireGetHistoricalReportsFinished(ErrorCode error, Boolean preselectLatestHistoricalReport)
        {
            // The error code is placed on the event arguments so handlers can see a failure.
            if (this.GetHistoricalReportsFinished != null)
            {
                this.GetHistoricalReportsFinished(this, 
                    new PredefinedReportEventArgs(this, error) { PreselectLatestHistoricalReport = preselectLatestHistoricalReport });
            }
        }

        private void FireHistoricalReportsChangedEvent()
        {
            // Only the two delete methods raise this event; assigning HistoricalReports does not.
            if (this.HistoricalReportsChanged != null)
            {
                this.HistoricalReportsChanged(this, new PredefinedReportEventArgs(this));
            }
        }

        #endregion Event methods

        /// <summary>
        /// Builds a detached copy of the definition. Id, name, description and view are copied, and
        /// Group and Reporting are shared by reference. The measure is rebuilt with only its id and
        /// entity type id, and the groupers and filters are deep-cloned. DataOrder, SortOrder,
        /// results, host groups, historical reports, running operations and subscribers are not
        /// carried over, so the clone's historical reports read as not loaded. A null Measure
        /// throws NullReferenceException.
        /// </summary>
        public RPPredefinedReport DeepClone()
        {
            RPPredefinedReport report = new RPPredefinedReport();

            report.Reporting = this.Reporting;
            report.Group = this.Group;
            report.Id = this.Id;

            report.Measure = new RPMeasure();
            report.Measure.Id = this.Measure.Id;
            if (this.Measure.EntityType != null)
            {
                report.Measure.EntityType = new RPEntityType();
                report.Measure.EntityType.Id = this.Measure.EntityType.Id;
            }
            report.Name = this.Name;
            report.Description = this.Description;

            report.DefaultView = this.DefaultView;
            report.GrouperX = this.GrouperX != null ? this.GrouperX.DeepClone() : null;
            report.GrouperY = this.GrouperY != null ? this.GrouperY.DeepClone() : null;

            if (this.Filters != null)
            {
                report.Filters = new List<ProtoRPFilterType>(this.Filters.Count);
                for (Int32 i = 0; i < this.Filters.Count; ++i)
                {
                    report.Filters.Add(this.Filters[i].DeepClone());
                }
            }
            else
                report.Filters = null;
            
            return report;
        }

        /// <summary>
        /// Returns a snapshot array taken under the lock, empty for an action with no requests.
        /// </summary>
        public KeyValuePair<RequestIdType, object>[] GetRunningOperations(RequestAction action)
        {
            lock (runningOperationsLock)
            {
                if (this.runningOperations.ContainsKey(action))
                {
                    return this.runningOperations[action].ToArray();
                }
                else
                {
                    return new KeyValuePair<RequestIdType, Object>[0];
                }
            }
        }

        /// <summary>
        /// Two reports are equal when their Ids match ordinally, ignoring case, so "abc" equals
        /// "ABC". Two null Ids also compare as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            RPPredefinedReport aux = obj as RPPredefinedReport;

            if (aux == null)
                return false;

            return (String.Compare(aux.Id, this.Id, StringComparison.OrdinalIgnoreCase) == 0 ? true : false);
        }

        public override int GetHashCode()
        {
            // The hash ignores case to match Equals; GetHashCode also throws when Id is null.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Id);
        }
    }
}
