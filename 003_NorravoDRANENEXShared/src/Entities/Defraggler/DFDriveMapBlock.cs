namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
  /// <summary>
  /// Drive block map.
  /// </summary>
  public class DFDriveMapBlock
  {
    /// <summary>
    /// Gets or sets the type.
    /// </summary>
    public int Type { get; set; }
  }
}
