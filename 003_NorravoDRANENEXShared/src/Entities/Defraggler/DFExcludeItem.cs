using System;

namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
  /// <summary>
  /// Represents item to be excluded.
  /// </summary>
  public class DFExcludeItem
  {
    /// <summary>
    /// Gets or sets the exclusion mode.
    /// </summary>
    public DFExclusionMode ExclusionMode { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the exclusion should recurse subfolders or not.
    /// </summary>
    public bool RecurseSubfolders { get; set; }

    /// <summary>
    /// Gets or sets the extension mode.
    /// </summary>
    public ExtensionMode ExtensionMode { get; set; }

    /// <summary>
    /// Gets or sets the extensions for custom mode.
    /// </summary>
    public string Extensions { get; set; }

    /// <summary>
    /// Gets or sets the directory to operate on.
    /// </summary>
    public string DirectoryPath { get; set; }

    /// <summary>
    /// Gets or sets the file path to operate on.
    /// </summary>
    public string FilePath { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFExcludeItem"/> class.
    /// </summary>
    public DFExcludeItem()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFExcludeItem"/> class.
    /// </summary>
    /// <param name="item">The object being copied.</param>
    public DFExcludeItem(ProtoDFSettingsTypeApplicationOptionsItem item)
    {
      if (item == null) throw new ArgumentNullException("item");

      // Neither switch has a default case. An unrecognised exclusion or extension mode leaves its
      // property at the enum's default value instead of throwing.
      switch (item.exclusionMode)
      {
        case ProtoDFItemExclusionModeType.fromAllDrives:
          ExclusionMode = DFExclusionMode.FromAllDrives;
          break;
        case ProtoDFItemExclusionModeType.fromFolder:
          ExclusionMode = DFExclusionMode.FromFolder;
          break;
        case ProtoDFItemExclusionModeType.file:
          ExclusionMode = DFExclusionMode.File;
          break;
      }
      switch (item.extensionMode)
      {
        case ProtoExtensionModeType.all:
          ExtensionMode = ExtensionMode.All;
          break;
        case ProtoExtensionModeType.custom:
          ExtensionMode = ExtensionMode.Custom;
          break;
      }
      // Strings are copied as received. Extensions stays one unsplit string, unlike
      // DFMovementFileType, which splits its extensions on '|'.
      RecurseSubfolders = item.resurseSubfolders;
      Extensions = item.extensions;
      DirectoryPath = item.directoryPath;
      FilePath = item.filePath;
    }
  }
}
