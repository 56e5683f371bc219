using System;
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
  /// <summary>
  /// Represents the exclude options.
  /// </summary>
  public class DFExcludeOptions
  {
    /// <summary>
    /// Gets or sets the exclude items.
    /// </summary>
    public List<DFExcludeItem> Items { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFExcludeOptions"/> class.
    /// </summary>
    public DFExcludeOptions()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFExcludeOptions"/> class.
    /// </summary>
    /// <param name="items">The object being copied.</param>
    public DFExcludeOptions(ProtoDFSettingsTypeApplicationOptionsItem[] items)
    {
      // A null array throws here, so callers check for a missing section first.
      if (items == null) throw new ArgumentNullException("items");
      Items = new List<DFExcludeItem>();
      // Order is kept. A null element throws from the DFExcludeItem constructor.
      foreach (var exclItem in items)
        Items.Add(new DFExcludeItem(exclItem));
    }
  }
}
