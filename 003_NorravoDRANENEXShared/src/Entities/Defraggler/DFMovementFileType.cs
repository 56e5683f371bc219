using System;
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
  /// <summary>
  /// Represents the file type to be moved.
  /// </summary>
  public class DFMovementFileType
  {
    /// <summary>
    /// Gets or sets a value indicating whether this instance is selected or not.
    /// </summary>
    public bool IsSelected { get; set; }

    /// <summary>
    /// Gets or sets the category.
    /// </summary>
    public string Category { get; set; }

    /// <summary>
    /// Gets or sets the extensions.
    /// </summary>
    public List<string> Extensions { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFMovementFileType"/> class.
    /// </summary>
    public DFMovementFileType()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFMovementFileType"/> class.
    /// </summary>
    /// <param name="type">The object being copied.</param>
    public DFMovementFileType(ProtoDFSettingsTypeApplicationOptionsDefragMovementFileType type)
    {
      if (type == null) throw new ArgumentNullException("type");

      IsSelected = type.isSelected;
      Category = type.category;
      Extensions = new List<string>();
      // extensions is one '|'-separated string, so "avi|mkv|mp4" becomes three entries, none of
      // them trimmed. Extensions is empty, never null, when the message has none.
      if (type.extensions != null)
        Extensions.AddRange(type.extensions.Split('|'));
    }
  }
}
