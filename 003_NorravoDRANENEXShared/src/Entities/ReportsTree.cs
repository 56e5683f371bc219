/*
 * Holds the top-level report groups for a Reporting object and keeps them in step with report
 * definitions received as protocol settings. The group list is created lazily on the first add,
 * and Groups and AllReports hand out copies, which lets code delete groups while walking them.
 * MergeReports reconciles in place: groups and reports missing from the new settings are removed,
 * matching reports are updated, and new ones are added. It then swaps each report's measure for
 * the Reporting object's measure of the same id. AssignNewReports instead builds a fresh tree and
 * points Reporting at it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norravo.DRANENEX.Shared.Entities
{
  public class ReportsTree
  {
    #region events
    /// <summary>
    /// Raised by both AddGroup overloads, ClearGroups and DeleteGroup unless told otherwise; the
    /// merge adds and deletes without raising them.
    /// </summary>
    public event EventHandler<ReportingEventArgs> GroupAdded;
    public event EventHandler<ReportingEventArgs> GroupDeleted;
    #endregion

    #region private fields
    /// <summary>
    /// Pushed down to every group, both through the internal setter and when a group is added.
    /// </summary>
    private Reporting reporting;
    private List<RPReportGroup> groups;
    /// <summary>
    /// Stays false until MergeReports or AssignNewReports receives non-null reports.
    /// </summary>
    private bool predefinedReportsInitialized;
    #endregion

    #region public properties
    public bool PredefinedReportsInitialized
    {
      get { return predefinedReportsInitialized; }
    }
    
    public RPPredefinedReport[] AllReports
    {
      get
      {
        var report = new List<RPPredefinedReport>();
        // Until the first group is added the list is null, and the result is an empty array.
        if (groups != null)
        {
          foreach (var group in groups)
          {
            report.AddRange(group.AllReports);
          }
        }
        return report.ToArray();
      }
    }

    public RPReportGroup[] Groups
    {
      // Returns a copy, so callers may add or delete groups while iterating the result.
      // ClearGroups and MergeWithRemoval depend on this, because a foreach over the list itself
      // would throw once the list changed.
      get{return (groups == null) ? new RPReportGroup[0] : groups.ToArray();}
    }


    public Reporting Reporting
    {
      get
      {
        return reporting;
      }
      internal set
      {
        reporting = value;
        // Only the groups present now are updated; groups added later receive the value in
        // AddGroup.
        foreach (var g in Groups)
          g.Reporting = reporting;
      }
    }

    #endregion

    #region Public Methods
    
    /// <summary>
    /// Asks each group in list order and returns the first match, or null when no group holds the
    /// id.
    /// </summary>
    public RPPredefinedReport FindReport(string guid)
    {
      foreach (var g in Groups)
      {
        RPPredefinedReport report = g.FindReport(guid);
        if (report != null)
          return report;
      }
      return null;
    }
    public RPReportGroup FindGroup(string guid)
    {
      foreach (var g in Groups)
      {
        // Top-level groups are compared by guid, ignoring case; if a group does not match, the
        // search goes into it through its own FindGroup.
        if (g.Settings.Guid.Equals(guid, StringComparison.OrdinalIgnoreCase))
          return g;

        RPReportGroup group = g.FindGroup(guid);
        if (group != null)
          return group;
      }
      return null;
    }

    
    /// <summary>
    /// Passing fireEvent as false lets the merge add a group without raising GroupAdded; the new
    /// group is returned so the caller can fill it.
    /// </summary>
    public RPReportGroup AddGroup(ProtoRPReportGroupSettingsType groupSettings, bool fireEvent = true)
    {
      if (groupSettings == null)
      {
        throw new ArgumentNullException("groupSettings");
      }

      if (groups == null)
        groups = new List<RPReportGroup>();

      RPReportGroup group = new RPReportGroup(groupSettings);
      group.Reporting = this.Reporting;      
      groups.Add(group);

      if (fireEvent)
        FireGroupAddedEvent(group);
      return group;
    }
    
    /// <summary>
    /// Unlike the other overload, this one always raises GroupAdded and returns nothing.
    /// </summary>
    public void AddGroup(RPReportGroup group)
    {
      if (group == null)
      {
        throw new ArgumentNullException("group");
      }

      if (groups == null)
        groups = new List<RPReportGroup>();
      group.Reporting = this.Reporting;
      groups.Add(group);
      FireGroupAddedEvent(group);
    }

    
    public void ClearGroups()
    {
      // Walks a snapshot, removing each group by Equals and raising GroupDeleted once per snapshot
      // entry. When there is no list yet, the snapshot is empty and nothing happens.
      var localGroups = Groups;
      for (int i = 0; i < localGroups.Length; i++)
      {
        groups.RemoveAll((RPReportGroup g) => localGroups[i].Equals(g));
        FireGroupDeletedEvent(localGroups[i]);
      }
    }

    
    public void DeleteGroup(RPReportGroup group, bool fireEvent = true)
    {
      if (group == null || group.Settings == null)
      {
        throw new ArgumentNullException("group");
      }

      // The event is raised only when the group was in the list; deleting a group that is not
      // present does nothing.
      if (groups.Exists((RPReportGroup g) => group.Equals(g)))
      {
        groups.RemoveAll((RPReportGroup g) => group.Equals(g));

        if (fireEvent)
          FireGroupDeletedEvent(group);
      }
    }
    
    public void DeleteGroup(string groupGuid)
    {
      // Matches with case-sensitive string Equals, unlike the case-insensitive comparisons
      // elsewhere in this class, and raises no event.
      groups.RemoveAll((RPReportGroup g) => groupGuid.Equals(g.Settings.Guid));
    }

    public void MergeReports(ProtoRPSettingsTypeReports reports)
    {
      if (reports == null)
      {
        // Null settings leave both the tree and the initialized flag untouched.
        return;
      }

      if (reports.groups == null)
      {
        // Settings with no group list empty the tree, raising GroupDeleted for each group.
        ClearGroups();
      }
      else
      {
        MergeWithRemoval(this, reports);
      }

      predefinedReportsInitialized = true;
      // A report read from the service names its measure by id only: it takes the service's measure
      // of that id.
      foreach (RPPredefinedReport report in AllReports)
      {
        RPMeasure measure = this.Reporting.GetMeasure(report.Measure.Id);
        if (measure != null)
          report.Measure = measure;
      }
      // Points the Reporting object at this tree, which has just been updated in place.
      this.Reporting.ReportsTree = this;
    }

    private void MergeWithRemoval(ReportsTree reportsTree, ProtoRPSettingsTypeReports newReports)
    {
      if (reportsTree == null || newReports == null)
        return;

      if (newReports.groups != null)
      {
        {
          // First pass: an existing group is kept only if a protocol group has the same guid,
          // ignoring case, and then only its reports are merged while its own settings object
          // stays as it was. Unmatched groups are removed without an event.
          foreach (RPReportGroup group in reportsTree.Groups)
          {
            ProtoRPReportGroupType newGroup = null;

            if (group != null && group.Settings != null && group.Settings.Guid != null)
            {
              newGroup = (from ng in newReports.groups
                          where ng != null 
                            && ng.settings != null 
                            && string.Compare(ng.settings.guid, @group.Settings.Guid, StringComparison.OrdinalIgnoreCase) == 0
                          select ng).FirstOrDefault();
            }

            if (newGroup != null)
            {
              MergeWithRemoval(group, newGroup);
            }
            else
              reportsTree.DeleteGroup(group, false);
          }
        }

        {
          // Second pass over a snapshot taken after the removals, so only surviving groups are
          // matched. Each unmatched protocol group is added without an event and then filled by
          // the report merge. For example, with existing A and B and new b and C: A is removed, B
          // keeps its object and merges b's reports, and C is added.
          var arrGroups = reportsTree.Groups;
          foreach (ProtoRPReportGroupType newGroup in newReports.groups)
          {
            RPReportGroup rpReportGroup = null;
            if (newGroup != null && newGroup.settings != null && newGroup.settings.guid != null)
            {
              rpReportGroup = (from g in arrGroups
                               where g != null && g.Settings != null
                                  && string.Compare(g.Settings.Guid, newGroup.settings.guid, StringComparison.OrdinalIgnoreCase) == 0
                               select g).FirstOrDefault();
            }
            if (rpReportGroup == null)
            {

              rpReportGroup = reportsTree.AddGroup(newGroup.settings, false);
              MergeWithRemoval(rpReportGroup, newGroup);
            }
          }
        }
      }
    }
    
    private void MergeWithRemoval(RPReportGroup group, ProtoRPReportGroupType newGroup)
    {
      if (group == null || newGroup == null)
        return;

      // A null report list leaves the group's reports unchanged, unlike the tree level, where a
      // null group list clears everything.
      if (newGroup.reports != null)
      {
        {
          // Matches each report's Id against a protocol guid, ignoring case. A match updates the
          // existing report object from one built on the new definition; no match removes the
          // report locally without an event.
          foreach (var childReport in group.Reports)
          {
            ProtoRPPredefinedReportType newChildReport = null;

            if (childReport != null && childReport.Id != null)
            {
              newChildReport = (from ng in newGroup.reports
                                where ng != null && string.Compare(ng.guid, childReport.Id, StringComparison.OrdinalIgnoreCase) == 0
                                select ng).FirstOrDefault();
            }

            if (newChildReport != null)
            {
              childReport.Update(new RPPredefinedReport(newChildReport));
            }
            else
              group.DeleteReportLocally(childReport, false);
          }
        }

        {
          // Uses a snapshot taken after the removals; protocol reports with no matching Id are
          // added without an event.
          var arrReports = group.Reports;
          foreach (var newChildReport in newGroup.reports)
          {
            RPPredefinedReport thisChildReport = null;
            if (newChildReport != null && newChildReport.guid != null)
            {
              thisChildReport = (from g in arrReports
                                 where g != null && string.Compare(g.Id, newChildReport.guid, StringComparison.OrdinalIgnoreCase) == 0
                                 select g).FirstOrDefault();
            }
            if (thisChildReport == null)
            {
              group.AddReport(new RPPredefinedReport(newChildReport), false);
            }
          }
        }
      }
    }

    // when we got new rp definitions don't merge them with old definitions but assign completely new set of reports
    public void AssignNewReports(ProtoRPSettingsTypeReports reports)
    {
      // Raises GroupDeleted on this tree for every group, even when reports is null.
      ClearGroups();

      if (reports != null)
      {
        // The new tree replaces this one in Reporting, and this tree is left empty but marked
        // initialized. Unlike MergeReports, no measure lookup is done here.
        ReportsTree reportsTree = new ReportsTree();
        reportsTree.Reporting = this.Reporting;

        if (reports.groups != null)
        {
          foreach (var group in reports.groups)
            reportsTree.AddGroup(new RPReportGroup(group, true));
        }

        reportsTree.predefinedReportsInitialized = true;
        predefinedReportsInitialized = true;
        this.Reporting.ReportsTree = reportsTree;
      }
    }
    #endregion

    #region Firing events
    
    private void FireGroupAddedEvent(RPReportGroup group)
    {
      // With no subscribers attached, no arguments object is created and nothing is called.
      if (GroupAdded != null)
      {
        GroupAdded(this, new ReportingEventArgs(group));
      }
    }
    
    private void FireGroupDeletedEvent(RPReportGroup group)
    {
      if (GroupDeleted != null)
      {
        GroupDeleted(this, new ReportingEventArgs(group));
      }
    }
    #endregion
  }
}
