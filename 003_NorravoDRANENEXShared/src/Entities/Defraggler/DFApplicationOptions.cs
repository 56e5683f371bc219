using System;

namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
  /// <summary>
  /// Represents the application options for Defraggler.
  /// </summary>
  public class DFApplicationOptions
  {
    /// <summary>
    /// Gets or sets the defragmentation options.
    /// </summary>
    public DFApplicationDefragOptions DefragOptions { get; set; }

    /// <summary>
    /// Gets or sets the quick defragmentation options.
    /// </summary>
    public DFQuickDefragOptions QuickDefragOptions { get; set; }

    /// <summary>
    /// Gets or sets the exclude options.
    /// </summary>
    public DFExcludeOptions ExcludeOptions { get; set; }

    /// <summary>
    /// Gets or sets the advanced options.
    /// </summary>
    public DFAdvancedOptions AdvancedOptions { get; set; }

    /// <summary>
    /// Gets or sets the process priority.
    /// </summary>
    public DFProcessPriority ProcessPriority { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFApplicationOptions"/> class.
    /// </summary>
    public DFApplicationOptions()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFApplicationOptions"/> class.
    /// </summary>
    /// <param name="options">The options being copied.</param>
    /// <exception cref="ArgumentNullException">If <paramref name="options"/> is null.</exception>
    public DFApplicationOptions(ProtoDFSettingsTypeApplicationOptions options)
    {
      if (options == null) throw new ArgumentNullException("options");

      // Every section is optional, and a missing one leaves its property null. The null checks are
      // needed because the section constructors shown here throw on a null argument.
      if (options.defrag != null)
        DefragOptions = new DFApplicationDefragOptions(options.defrag);
      if (options.quickDefrag != null)
        QuickDefragOptions = new DFQuickDefragOptions(options.quickDefrag);
      if (options.exclude != null)
        ExcludeOptions = new DFExcludeOptions(options.exclude);
      if (options.advanced != null)
        AdvancedOptions = new DFAdvancedOptions(options.advanced);

      // Any priority other than normal or background maps to Unknown, so unrecognised values are
      // kept rather than failing.
      switch (options.processPriority)
      {
        case ProtoDFSettingsTypeApplicationOptionsProcessPriority.normal:
          ProcessPriority = DFProcessPriority.Normal;
          break;
        case ProtoDFSettingsTypeApplicationOptionsProcessPriority.background:
          ProcessPriority = DFProcessPriority.Background;
          break;
        default:
          ProcessPriority = DFProcessPriority.Unknown;
          break;
      }
    }
  }
}
