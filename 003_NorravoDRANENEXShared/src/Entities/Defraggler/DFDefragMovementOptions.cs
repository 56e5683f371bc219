using System;
using System.Collections.Generic;
using System.Linq;

namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
  /// <summary>
  /// Represents the defragmentation options related to files movements.
  /// </summary>
  public class DFDefragMovementOptions
  {
    /// <summary>
    /// Gets or sets a value indicating whether to move large files to the end of the drive or not.
    /// </summary>
    public bool MoveLargeFileToEnd { get; set; }

    /// <summary>
    /// Gets or sets the minimum size of the file to be moved.
    /// </summary>
    /// <remarks>Value is in MB.</remarks>
    public int MinimumFileSize { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to move specified file types to the end of the drive or not.
    /// </summary>
    public bool MoveSpecifiedFileTypes { get; set; }

    /// <summary>
    /// Gets or sets the list of file types to be moved.
    /// </summary>
    public List<DFMovementFileType> FileTypes { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to move large files while free space defragmentation or not.
    /// </summary>
    public bool MoveLargeFilesDuringFreespaceDefrag { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFDefragMovementOptions"/> class.
    /// </summary>
    public DFDefragMovementOptions()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFDefragMovementOptions"/> class.
    /// </summary>
    /// <param name="options">The options being copied.</param>
    /// <exception cref="ArgumentNullException">If <paramref name="options"/> is null.</exception>
    public DFDefragMovementOptions(ProtoDFSettingsTypeApplicationOptionsDefragMovement options)
    {
      // A null argument throws. The only caller shown passes this section only when the message
      // contains it.
      if (options == null) throw new ArgumentNullException("options");

      // Values are copied unchanged, and MinimumFileSize stays in MB, so 100 means 100 MB.
      MoveLargeFileToEnd = options.moveLargeFileToEnd;
      MinimumFileSize = options.minimumFileSize;
      MoveSpecifiedFileTypes = options.moveSpecifiedFileTypes;
      MoveLargeFilesDuringFreespaceDefrag = options.moveLargeFilesDuringFreespaceDefrag;
      // FileTypes is never null after this constructor and is empty when the message has no file
      // types. The parameterless constructor leaves it null. A null element in fileTypes throws
      // from the DFMovementFileType constructor.
      FileTypes = new List<DFMovementFileType>();
      if (options.fileTypes != null)
        FileTypes.AddRange(options.fileTypes.Select(ft => new DFMovementFileType(ft)));
    }
  }
}
