using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
  /// <summary>
  /// Represents the scheduler options.
  /// </summary>
  public class DFSchedulerOptions
  {
    /// <summary>
    /// Gets or sets the schedules.
    /// DriveGuid as a key; Schedule as a value.
    /// </summary>
    public Dictionary<string, DFDriveSchedule> Schedules { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFSchedulerOptions"/> class.
    /// </summary>
    public DFSchedulerOptions()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFSchedulerOptions"/> class.
    /// </summary>
    public DFSchedulerOptions(ProtoDFSettingsTypeDriveSchedule[] schedules)
      : this()
    {
      // Schedules is never null after this constructor, and a null array gives an empty
      // dictionary.
      Schedules = new Dictionary<string, DFDriveSchedule>();
      if (schedules != null)
      {
        // Entries are keyed by drive guid, and a repeated guid overwrites the earlier entry. A
        // null guid or a null schedule throws.
        foreach (var DFSchedule in schedules)
          Schedules[DFSchedule.driveGuid] = new DFDriveSchedule(DFSchedule.schedule);
      }
    }
  }
}
