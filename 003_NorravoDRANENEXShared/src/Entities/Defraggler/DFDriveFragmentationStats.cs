using System;

namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
  /// <summary>
  /// Represents the status of a drive fragmentation (analysis of defrag operation).
  /// </summary>
  public class DFDriveFragmentationStats
  {
    /// <summary>
    /// Gets or sets the number of fragmented files.
    /// </summary>
    public long FragmentedFiles { get; set; }

    /// <summary>
    /// Gets or sets the size of fragmented files.
    /// </summary>
    public long FragmentedFileSize { get; set; }

    /// <summary>
    /// Gets or sets the total number of fragments.
    /// </summary>
    public long TotalFragments { get; set; }

    /// <summary>
    /// Gets or sets the fragmentation (in percents).
    /// </summary>
    public float Fragmentation { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="Norravo.DRANENEX.Shared.Entities.Defraggler.DFDriveFragmentationStats"/> class.
    /// </summary>
    public DFDriveFragmentationStats()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFDriveFragmentationStats"/> class.
    /// </summary>
    /// <param name="stats">The stats being copied.</param>
    /// <exception cref="ArgumentNullException">If <paramref name="stats"/> is null.</exception>
    public DFDriveFragmentationStats(ProtoDFDriveFragmentationStatsType stats)
    {
      if (stats == null) throw new ArgumentNullException("stats");
      // Values are copied as they arrive, with no scaling or range check. Fragmentation keeps
      // whatever percent value the message carries, and the counts and sizes keep the message's
      // units.
      FragmentedFiles = stats.fragmentedFiles;
      FragmentedFileSize = stats.fragmentedFileSize;
      TotalFragments = stats.totalFragments;
      Fragmentation = stats.fragmentation;
    }
  }
}
