using System;
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <summary>
    /// Reports are organized in groups.
    /// </summary>
    public class RPReportGroup
    {
        /// <summary>
        /// If CCE notifies about any change with respect to this group 
        /// then DataChanged event will be raised.
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// If CCE notifies about running operation 
        /// then OperationStarted event will be raised.
        /// </summary>
        public event EventHandler<ReportGroupOperationEventArgs> OperationStarted;

        /// <summary>
        /// If CCE notifies about operation finished 
        /// then OperationFinished event will be raised.
        /// </summary>
        public event EventHandler<ReportGroupOperationEventArgs> OperationFinished;

        public event EventHandler<ReportingEventArgs> ReportAdded;

        public event EventHandler<ReportingEventArgs> ReportDeleted;

        public event EventHandler<ReportingEventArgs> GroupAdded;

        public event EventHandler<ReportingEventArgs> GroupDeleted;

        private Reporting reporting;
        private List<RPReportGroup> groups;
        private RPReportGroupSettings settings;
        private List<RPPredefinedReport> reports;
        /// <summary>
        /// Open requests for each action, each paired with a caller tag. An action key exists only
        /// while its list is non-empty. Always accessed under runningOperationsLock.
        /// </summary>
        private Dictionary<RequestAction, List<KeyValuePair<RequestIdType, object>>> runningOperations;
        private object runningOperationsLock;

        /// <summary>
        /// groups and reports stay null here. The accessors treat null as empty, and the Add
        /// methods create the lists on demand.
        /// </summary>
        public RPReportGroup()
        {
            this.runningOperations = new Dictionary<RequestAction, List<KeyValuePair<RequestIdType, object>>>();
            this.runningOperationsLock = new object();
            this.settings = new RPReportGroupSettings();
        }

        /// <summary>
        /// Replaces the empty settings that this() created.
        /// </summary>
        public RPReportGroup(string name) : this()
        {
            this.settings = new RPReportGroupSettings { Name = name };
        }

        public RPReportGroup(RPReportGroupSettings settings) : this()
        {
            // The caller's settings object is kept as given, so later changes to it show through,
            // and null is accepted here.
            this.settings = settings;
        }

        public RPReportGroup(ProtoRPReportGroupSettingsType settings) : this()
        {
            this.settings = new RPReportGroupSettings(settings);
        }

        /// <summary>
        /// Throws if group or group.settings is null. With loadChildren the whole subtree is built
        /// recursively, and each child fires GroupAdded or ReportAdded before any handler can be
        /// attached.
        /// </summary>
        public RPReportGroup(ProtoRPReportGroupType group, bool loadChildren) : this()
        {
            #region sanity check
            
            if (group == null)
            {
                throw new ArgumentNullException("group");
            }
            
            #endregion

            this.settings = new RPReportGroupSettings(group.settings);
            this.groups = new List<RPReportGroup>();
            this.reports = new List<RPPredefinedReport>();

            if (loadChildren)
            {
                if (group.groups != null)
                {
                    for (int i = 0; i < group.groups.Length; i++)
                    {
                        this.AddGroup(new RPReportGroup(group.groups[i], loadChildren));
                    }
                }
                if (group.reports != null)
                {
                    for (int i = 0; i < group.reports.Length; i++)
                    {
                        this.AddReport(new RPPredefinedReport(group.reports[i]));
                    }
                }
            }
        }

        /// <summary>
        /// A reference of the parent group. Null if this is a root level actually.
        /// </summary>
        public RPReportGroup ParentGroup { get; private set; }

        /// <summary>
        /// All child report groups. If there are no child groups then empty array will be returned.
        /// </summary>
        public RPReportGroup[] Groups
        {
            // Returns a copy, so callers can change this group while they enumerate the result.
            get { return groups == null ? new RPReportGroup[0] : this.groups.ToArray(); }
        }

        public Reporting Reporting
        {
            get
            {
                return this.reporting;
            }
            // Pushes the value down through the whole subtree so every descendant shares one
            // Reporting.
            set
            {
                this.reporting = value;
                foreach (RPReportGroup g in this.Groups)
                {
                    g.Reporting = value;
                }
                foreach (RPPredefinedReport r in this.Reports)
                {
                    r.Reporting = value;
                }
            }
        }

        /// <summary>
        /// Given report group settings.
        /// To update the settings, you must invoke Update method of Reporting class after 
        /// this property has been changed.
        /// </summary>
        public RPReportGroupSettings Settings
        {
            get { return this.settings; }
            set
            {
                // null is silently ignored, which keeps settings non-null after construction,
                // unless the constructor that takes settings was given null.
                if (value != null)
                {
                    this.settings = value;
                    this.FireDataChangedEvent();
                }
            }
        }

        /// <summary>
        /// All report IDs that this group has.
        /// Returns an empty array if there is no report IDs. 
        /// </summary>
        public RPPredefinedReport[] Reports
        {
            get { return reports == null ? new RPPredefinedReport[0] : this.reports.ToArray(); }
        }

        /// <summary>
        /// All report IDs in this group and in all its subgroups.
        /// Returns an empty array if there are no any reports. 
        /// </summary>
        public RPPredefinedReport[] AllReports
        {
            get
            {
                List<RPPredefinedReport> reportIDs = new List<RPPredefinedReport>();
                if (reports != null)
                {
                    reportIDs.AddRange(reports);
                }

                if (groups != null)
                {
                    foreach (RPReportGroup childGroup in groups)
                    {
                        reportIDs.AddRange(childGroup.AllReports);
                    }
                }

                return reportIDs.ToArray();
            }
        }

        /// <summary>
        /// Number of all reports riched from this group and all its subgroups.
        /// </summary>
        public int TotalReportCount
        {
            get
            {
                int count = this.Reports.Length;
                foreach (var group in this.Groups)
                {
                    count += group.TotalReportCount;
                }

                return count;
            }
        }

        /// <summary>
        /// Returns report by its guid. This method searches all reports recursively.
        /// </summary>
        /// <param name="guid">Report's guid.</param>
        /// <returns></returns>
        public RPPredefinedReport FindReport(string guid)
        {
            // The Id match ignores case. Own reports are checked before descending, so the first
            // depth-first hit wins.
            foreach (RPPredefinedReport r in this.Reports)
            {
                if (String.Equals(r.Id, guid, StringComparison.OrdinalIgnoreCase))
                {
                    return r;
                }
            }

            foreach (RPReportGroup group in this.Groups)
            {
                RPPredefinedReport r = group.FindReport(guid);
                if (r != null)
                {
                    return r;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns report group by its guid. This method searches all report groups recursively.
        /// </summary>
        /// <param name="guid">Report's group guid.</param>
        /// <returns></returns>
        public RPReportGroup FindGroup(string guid)
        {
            // Throws NullReferenceException if any visited child group has a null Guid.
            foreach (RPReportGroup group in this.Groups)
            {
                if (group.Settings.Guid.Equals(guid, StringComparison.OrdinalIgnoreCase))
                {
                    return group;
                }

                RPReportGroup g = group.FindGroup(guid);
                if (g != null)
                {
                    return g;
                }
            }

            return null;
        }

        /// <summary>
        /// Add new child group.
        /// </summary>
        /// <param name="groupSettings">Contain group name and guid.</param>
        /// <param name="fireEvent">If true GroupAdded event will be fired after adding the group.</param>
        /// <returns></returns>
        public RPReportGroup AddGroup(ProtoRPReportGroupSettingsType groupSettings, bool fireEvent = true)
        {
            #region sanity check

            if (groupSettings == null)
            {
                throw new ArgumentNullException("groupSettings");
            }
            
            #endregion

            if (groups == null)
            {
                this.groups = new List<RPReportGroup>();
            }

            var grp = new RPReportGroup(groupSettings);
            grp.Reporting = this.Reporting;
            grp.ParentGroup = this;
            groups.Add(grp);

            if (fireEvent)
            {
                this.FireGroupAddedEvent(grp);
            }

            return grp;
        }

        /// <summary>
        /// Always fires GroupAdded. Any previous ParentGroup is overwritten, but the group is not
        /// removed from that parent's list.
        /// </summary>
        public void AddGroup(RPReportGroup group)
        {
            #region sanity check

            if (group == null)
            {
                throw new ArgumentNullException("group");
            }
                        
            #endregion

            if (this.groups == null)
            {
                this.groups = new List<RPReportGroup>();
            }

            group.Reporting = this.Reporting;
            group.ParentGroup = this;

            this.groups.Add(group);

            this.FireGroupAddedEvent(group);
        }

        /// <summary>
        /// Remove given group children. Event GroupDeleted will be fired too.
        /// </summary>
        public void ClearGroups()
        {
            // Iterates a copy because the loop removes items from the live list. Fires once for
            // each child group.
            foreach (RPReportGroup group in this.Groups)
            {
                // Groups with a null Guid never equal anything, so they stay in the list while
                // their delete event still fires.
                this.groups.RemoveAll(g => (group.Equals(g)));
                this.FireGroupDeletedEvent(group);
            }
        }

        /// <summary>
        /// Delete the given group from this group locally.
        /// </summary>
        /// <param name="group">RPReportGroup instance to be deleted.</param>
        /// <param name="fireEvent">If true GroupDeleted event will be fired after deleting.</param>
        public void DeleteGroup(RPReportGroup group, bool fireEvent = true)
        {
            #region sanity check

            if (group == null || group.Settings == null)
            {
                throw new ArgumentNullException("group");
            }

            #endregion

            // groups is not created on demand here, so nothing happens when no child has been
            // added yet. Matching uses Guid equality, ignoring case.
            if (groups != null && groups.Exists(g => (group.Equals(g))))
            {
                this.groups.RemoveAll(g => (group.Equals(g)));
                if (fireEvent)
                {
                    this.FireGroupDeletedEvent(group);
                }
            }
        }

        /// <summary>
        /// Delete the given group from groups list.
        /// </summary>
        public void DeleteGroup(string groupGuid)
        {
            // Case-sensitive, unlike Equals. Fires no event, and throws if groupGuid or groups is
            // null.
            this.groups.RemoveAll(g => (groupGuid.Equals(g.Settings.Guid)));
        }

        public void AddReport(ProtoRPPredefinedReportType report, bool fireEvent = true)
        {
            #region sanity check

            if (report == null)
            {
                throw new ArgumentNullException("report");
            }

            #endregion

            AddReport(new RPPredefinedReport(report), fireEvent);
        }

        /// <summary>
        /// Add a new report definition to this group.
        /// Changing the definition itself will NOT change the settings in the CCE or DRANENEX, 
        /// you must invoke Update method of Reporting class after the definition has been changed.
        /// </summary>
        /// <param name="report">Report instance to be added.</param>
        /// <param name="fireEvent">If true, ReportAdded event will be fired after the report is added.</param>
        public void AddReport(RPPredefinedReport report, bool fireEvent = true)
        {
            #region sanity check

            if (report == null)
            {
                throw new ArgumentNullException("report");
            }

            #endregion

            if (this.reports == null)
            {
                this.reports = new List<RPPredefinedReport>();
            }

            report.Group = this;
            report.Reporting = this.Reporting;

            this.reports.Add(report);
            if (fireEvent)
            {
                this.FireReportAddedEvent(report);
            }
        }

        /// <summary>
        /// This method only removes the report locally from the group.
        /// Deleting the report does not change the settings in the CCE or DRANENEX, 
        /// you must invoke Update method of Reporting class after the definition has been changed.
        /// </summary>
        /// <param name="report">The report to be deleted.</param>
        /// <param name="fireEvent">If true ReportDeleted event will be fired after deleting.</param>
        public void DeleteReportLocally(RPPredefinedReport report, bool fireEvent = true)
        {
            #region sanity check

            if (report == null)
            {
                throw new ArgumentNullException("report");
            }

            #endregion

            // Nothing is removed if no report was ever added. The event fires even when nothing matched.
            if (this.reports != null)
            {
                this.reports.RemoveAll(r => (report.Equals(r)));
            }

            if (fireEvent)
            {
                this.FireReportDeletedEvent(report);
            }
        }

        /// <summary>
        /// Update group name locally. Changing the name does not change 
        /// the settings in the CCE and DRANENEX, you should call Reporting.Update method to 
        /// save the changes to the remote host.
        /// </summary>
        /// <param name="name">New group name.</param>
        public void UpdateGroup(string name)
        {
            // Edits the settings object in place, so anyone else holding the same settings sees
            // the new name.
            this.Settings.Name = name;
            this.FireDataChangedEvent();
        }

        /// <summary>
        /// Returns list of running operations for given action.
        /// </summary>
        /// <param name="action">Action that identifies an operation.</param>
        /// <returns></returns>
        public KeyValuePair<RequestIdType, object>[] GetRunningOperations(RequestAction action)
        {
            lock (this.runningOperationsLock)
            {
                if (this.runningOperations.ContainsKey(action))
                {
                    // Returns a copy taken under the lock, so it stays valid after the lock is
                    // released.
                    return this.runningOperations[action].ToArray();
                }

                return new KeyValuePair<RequestIdType, object>[] { };
            }
        }

        public void FireOperationStartedEvent(RequestAction action)
        {
            this.FireOperationStartedEvent(action, RequestIdType.NullValue, null);
        }

        public void FireOperationStartedEvent(RequestAction action, RequestIdType requestId)
        {
            this.FireOperationStartedEvent(action, requestId, null);
        }

        /// <summary>
        /// The bookkeeping is done under the lock, but the handler runs outside it, so a handler
        /// can call GetRunningOperations without deadlocking.
        /// </summary>
        public void FireOperationStartedEvent(RequestAction action, RequestIdType requestId, object tag)
        {
            lock (this.runningOperationsLock)
            {
                if (!this.runningOperations.ContainsKey(action))
                {
                    this.runningOperations[action] = new List<KeyValuePair<RequestIdType, object>>();
                }

                // Duplicate request ids are kept as separate entries.
                this.runningOperations[action].Add(new KeyValuePair<RequestIdType, object>(requestId, tag));
            }

            if (this.OperationStarted != null)
            {
                this.OperationStarted(this, new ReportGroupOperationEventArgs(this, action, requestId));
            }
        }

        public void FireOperationFinishedEvent(RequestAction action)
        {
            this.FireOperationFinishedEvent(action, RequestIdType.NullValue);
        }

        public void FireOperationFinishedEvent(RequestAction action, RequestIdType requestId)
        {
            lock (this.runningOperationsLock)
            {
                if (this.runningOperations.ContainsKey(action))
                {
                    // Removes every entry with this request id. Calls made without an id use
                    // RequestIdType.NullValue, so they clear all entries started without an id.
                    this.runningOperations[action].RemoveAll(r => r.Key == requestId);
                    if (this.runningOperations[action].Count == 0)
                    {
                        // Dropping the empty list keeps ContainsKey true only for actions that
                        // have work in progress.
                        this.runningOperations.Remove(action);
                    }
                }
            }

            // Raised even when nothing was running for the action.
            if (this.OperationFinished != null)
            {
                this.OperationFinished(this, new ReportGroupOperationEventArgs(this, action, requestId));
            }
        }

        private void FireReportAddedEvent(RPPredefinedReport report)
        {
            // Copies of the null-check pattern: a handler removed on another thread between the
            // check and the call can still cause a NullReferenceException.
            if (this.ReportAdded != null)
            {
                this.ReportAdded(this, new ReportingEventArgs(report));
            }
        }

        private void FireReportDeletedEvent(RPPredefinedReport report)
        {
            if (this.ReportDeleted != null)
            {
                this.ReportDeleted(this, new ReportingEventArgs(report));
            }
        }

        private void FireDataChangedEvent()
        {
            if (this.DataChanged != null)
            {
                this.DataChanged(this, EventArgs.Empty);
            }
        }

        private void FireGroupAddedEvent(RPReportGroup group)
        {
            if (this.GroupAdded != null)
            {
                this.GroupAdded(this, new ReportingEventArgs(group));
            }
        }

        private void FireGroupDeletedEvent(RPReportGroup group)
        {
            if (this.GroupDeleted != null)
            {
                this.GroupDeleted(this, new ReportingEventArgs(group));
            }
        }

        public override bool Equals(object obj)
        {
            var dest = obj as RPReportGroup;

            // Equality uses the settings Guid, ignoring case. Two groups with null Guids compare
            // equal here, unlike RPReportGroupSettings.Equals.
            if (dest == null || dest.Settings == null || this.Settings == null)
            {
                return false;
            }

            return string.Compare(dest.Settings.Guid, this.Settings.Guid,
                                  StringComparison.OrdinalIgnoreCase) == 0;
        }

        public override int GetHashCode()
        {
            if (this.Settings != null && this.Settings.Guid != null)
            {
                // The hash ignores case, as Equals does, so Guids that differ only in case land
                // in the same hash bucket.
                return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Settings.Guid);
            }

            return base.GetHashCode();
        }
    }
}
