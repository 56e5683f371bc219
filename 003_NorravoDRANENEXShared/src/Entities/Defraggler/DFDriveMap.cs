using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
  /// <summary>
  /// Defraggler drive map.
  /// </summary>
  public class DFDriveMap
  {
    /// <summary>
    /// Gets or sets the block count.
    /// </summary>
    public int BlockCount { get; set; }

    /// <summary>
    /// Gets or sets the blocks.
    /// </summary>
    public List<DFDriveMapBlock> Blocks { get; set; }
  }
}
