using System;

namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
  /// <summary>
  /// Represents the application options for Defraggler.
  /// </summary>
  public class DFSettings
  {
    /// <summary>
    /// Gets or sets the application options.
    /// </summary>
    public DFApplicationOptions ApplicationOptions { get; set; }

    /// <summary>
    /// Gets or sets the scheduler options.
    /// </summary>
    public DFSchedulerOptions SchedulerOptions { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFSettings"/> class.
    /// </summary>
    public DFSettings()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFSettings"/> class.
    /// </summary>
    /// <param name="settings">The settings being copied.</param>
    /// <exception cref="ArgumentNullException">If <paramref name="settings"/> is null.</exception>
    public DFSettings(DFSettings settings)
    {
      if (settings == null) throw new ArgumentNullException("settings");

      // This is a shallow copy. Both instances share the same option objects, so a change made
      // through one is visible through the other.
      ApplicationOptions = settings.ApplicationOptions;
      SchedulerOptions = settings.SchedulerOptions;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFSettings"/> class.
    /// </summary>
    /// <param name="settings">The settings being copied.</param>
    /// <exception cref="ArgumentNullException">If <paramref name="settings"/> is null.</exception>
    public DFSettings(ProtoDFSettingsType settings)
    {
      if (settings == null) throw new ArgumentNullException("settings");

      // Both sections are optional and stay null when absent from the message.
      if (settings.applicationOptions != null)
        ApplicationOptions = new DFApplicationOptions(settings.applicationOptions);
      if (settings.schedulerOptions != null)
        SchedulerOptions = new DFSchedulerOptions(settings.schedulerOptions);
    }
  }
}
