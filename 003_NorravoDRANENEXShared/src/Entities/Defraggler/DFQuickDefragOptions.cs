using System;

namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
  /// <summary>
  /// Represents the options for quick defragmentation.
  /// </summary>
  public class DFQuickDefragOptions
  {
    /// <summary>
    /// Gets or sets the rules mode. 
    /// </summary>
    public RulesMode Mode { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether with fragments smaller than option is enabled or not.
    /// </summary>
    public bool WithFragmentsSmallerThanEnabled { get; set; }

    /// <summary>
    /// Gets or sets with fragments smaller than value.
    /// </summary>
    public int WithFragmentsSmallerThan { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether with fragments more value is enabled or not.
    /// </summary>
    public bool WithFragmentsMoreThanEnabled { get; set; }

    /// <summary>
    /// Gets or sets with fragments more value.
    /// </summary>
    public int WithFragmentsMoreThan { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether larger than option is enabled or not.
    /// </summary>
    public bool LargerThanEnabled { get; set; }

    /// <summary>
    /// Gets or sets the larger than value.
    /// </summary>
    public int LargerThan { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether smaller than option is enabled or not.
    /// </summary>
    public bool SmallerThanEnabled { get; set; }

    /// <summary>
    /// Gets or sets the smaller than value.
    /// </summary>
    public int SmallerThan { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFQuickDefragOptions"/> class.
    /// </summary>
    public DFQuickDefragOptions()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFQuickDefragOptions"/> class.
    /// </summary>
    /// <param name="options">The options being copied.</param>
    /// <exception cref="ArgumentNullException">If <paramref name="options"/> is null.</exception>
    public DFQuickDefragOptions(ProtoDFSettingsTypeApplicationOptionsQuickDefrag options)
    {
      if (options == null) throw new ArgumentNullException("options");

      // There is no default case, so an unrecognised mode leaves Mode at its enum's default value.
      switch (options.mode)
      {
        case ProtoRulesModeType.Default:
          Mode = RulesMode.Default;
          break;
        case ProtoRulesModeType.Custom:
          Mode = RulesMode.Custom;
          break;
      }
      // Each limit is paired with its own Enabled flag, and both are copied regardless. A disabled
      // limit can therefore still hold a nonzero value, and consumers must check the flag before
      // using the number. The message fields withMoreFragmentsThan and
      // withMoreFragmentsThanEnabled map onto the WithFragmentsMoreThan properties.
      WithFragmentsSmallerThanEnabled = options.withFragmentsSmallerThanEnabled;
      WithFragmentsSmallerThan = options.withFragmentsSmallerThan;
      WithFragmentsMoreThanEnabled = options.withMoreFragmentsThanEnabled;
      WithFragmentsMoreThan = options.withMoreFragmentsThan;
      LargerThanEnabled = options.largerThanEnabled;
      LargerThan = options.largerThan;
      SmallerThanEnabled = options.smallerThanEnabled;
      SmallerThan = options.smallerThan;
    }
  }
}
