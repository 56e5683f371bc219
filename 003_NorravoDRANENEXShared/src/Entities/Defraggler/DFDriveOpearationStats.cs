namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
  /// <summary>
  /// Represents the status of a drive analysis/defrag operation.
  /// </summary>
  public class DFDriveOpearationStats
  {
    /// <summary>
    /// Gets or sets the operation status.
    /// </summary>
    public DFDriveOperationStatus Status { get; set; }

    /// <summary>
    /// Gets or sets the percentage of done part for drive analysis/defrag operation.
    /// </summary>
    public float PercentDone { get; set; }

    /// <summary>
    /// Gets or sets the analysis statistics.
    /// </summary>
    public DFDriveFragmentationStats AnalysisStats { get; set; }

    /// <summary>
    /// Gets or sets the defrag statistics.
    /// </summary>
    public DFDriveFragmentationStats DefragStats { get; set; }

    /// <summary>
    /// Gets or sets the item which is currently analyzed or defragmented.
    /// </summary>
    public string CurrentlyProcessedItem { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="Norravo.DRANENEX.Shared.Entities.Defraggler.DFDriveOpearationStats"/> class.
    /// </summary>
    public DFDriveOpearationStats()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFDriveOpearationStats"/> class.
    /// </summary>
    /// <param name="status">The status being copied.</param>
    public DFDriveOpearationStats(ProtoDFDriveOperationStatsType status)
    {
      // The argument must not be null because it is dereferenced without a check.
      // ToDFDriveOperationStatus maps the status value.
      Status = status.status.ToDFDriveOperationStatus();
      PercentDone = status.percentDone;
      // Either statistics object stays null when its section is absent. This constructor never
      // sets CurrentlyProcessedItem, so it stays null.
      if (status.analysisStats != null)
        AnalysisStats = new DFDriveFragmentationStats(status.analysisStats);
      if (status.defragStats != null)
        DefragStats = new DFDriveFragmentationStats(status.defragStats);
    }
  }
}
