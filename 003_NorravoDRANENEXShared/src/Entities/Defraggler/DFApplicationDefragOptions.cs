using System;

namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
  /// <summary>
  /// Represents the defragmentation application options for Defraggler.
  /// </summary>
  public class DFApplicationDefragOptions
  {
    /// <summary>
    /// Gets or sets the movement options.
    /// </summary>
    public DFDefragMovementOptions MovementOptions { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFApplicationDefragOptions"/> class.
    /// </summary>
    public DFApplicationDefragOptions()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFApplicationDefragOptions"/> class.
    /// </summary>
    /// <param name="options">The options being copied.</param>
    /// <exception cref="ArgumentNullException">If <paramref name="options"/> is null.</exception>
    public DFApplicationDefragOptions(ProtoDFSettingsTypeApplicationOptionsDefrag options)
    {
      if (options == null) throw new ArgumentNullException("options");

      // MovementOptions stays null when the message has no movement section, so readers must check
      // it before use.
      if (options.movement != null)
        MovementOptions = new DFDefragMovementOptions(options.movement);
    }
  }
}
