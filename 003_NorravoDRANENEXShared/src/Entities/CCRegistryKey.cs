namespace Norravo.DRANENEX.Shared.Entities
{
  using System;

  /// <summary>
  /// Entity representing a registry key across a hive that the
  /// registry setttings may exclude
  /// </summary>
  public class CCRegistryKey
  {
    #region Properties
    /// <summary>
    /// Gets or sets the Hive location of this key
    /// </summary>
    public RegistryHive Hive { get; set; }

    /// <summary>
    /// Gets or sets the path to this key from the hive
    /// </summary>
    public string Path { get; set; }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="CCRegistryKey"/> class.
    /// </summary>
    public CCRegistryKey()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCRegistryKey"/> class.
    /// </summary>
    /// <param name="key">
    /// Proto class from AC communication protocol
    /// </param>
    public CCRegistryKey(ProtoZalreTraSettingsTypeSettingsExcludeRegKey key)
    {
      // A null key throws.
      if (key == null)
      {
        throw new ArgumentNullException("key");
      }

      // The hive comes from the proto value via ToRegistryHive. Path is relative to that hive and
      // stored as sent.
      this.Hive = key.hive.ToRegistryHive();
      this.Path = key.path;
    }
    #endregion
  }
}
