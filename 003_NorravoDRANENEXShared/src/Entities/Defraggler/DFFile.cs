using System.IO;

namespace Norravo.DRANENEX.Shared.Entities.Defraggler
{
  /// <summary>
  /// Represent the file being analyzed or defragmented.
  /// </summary>
  public class DFFile
  {
    /// <summary>
    /// Gets or sets the file identifier.
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// Gets or sets the file name.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets the number of fragments.
    /// </summary>
    public long Fragments { get; set; }

    /// <summary>
    /// Gets or sets the file size.
    /// </summary>
    public long Size { get; set; }

    /// <summary>
    /// Gets or sets the file path.
    /// </summary>
    public string Path { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFFile"/> class.
    /// </summary>
    public DFFile()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DFFile"/> class.
    /// </summary>
    /// <param name="file">The file being copied.</param>
    public DFFile(ProtoDFDataTypeResultsFile file)
    {
      // The argument must not be null because it is dereferenced without a check.
      Id = file.id;
      // The full path is split in two. For example, "C:\data\a.txt" gives Name "a.txt" and Path
      // "C:\data". A null path leaves both null.
      Name = System.IO.Path.GetFileName(file.path);
      Path = System.IO.Path.GetDirectoryName(file.path);
      Fragments = file.fragments;
      Size = file.size;
    }
  }
}
