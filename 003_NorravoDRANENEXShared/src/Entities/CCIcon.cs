namespace Norravo.DRANENEX.Shared.Entities
{
  using System;
  using System.Drawing;
  using System.IO;
  using System.Text;

  /// <summary>
  /// Entity representing a icon image that represents a CC Rule in the GUI
  /// </summary>
  public class CCIcon
  {
    #region Attributes
    /// <summary>
    /// img base64 data
    /// </summary>
    private string base64Data;

    /// <summary>
    /// The cached image
    /// </summary>
    private Image icon;
    #endregion

    #region Properties
    /// <summary>
    /// Gets or sets the id of the icon
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets the base64 encoded image data
    /// </summary>
    public string Base64Data
    {
      get
      {
        return base64Data;
      }

      set
      {
        // Going through the Icon setter disposes the cached image, so the next read decodes the
        // new data.
        base64Data = value;
        Icon = null;
      }
    }

    /// <summary>
    /// Gets or sets the img converted from the base64 encoded binary data of this CCIcon
    /// </summary>
    public Image Icon
    {
      get
      {
        // Decoded lazily once and cached. Null or whitespace-only data yields no image.
        if ((icon == null) && (!String.IsNullOrWhiteSpace(Base64Data)))
        {
          try
          {
            var byteArray = Convert.FromBase64String(Base64Data);
            // The stream is left open because GDI+ needs it for as long as the image exists.
            var imageStream = new System.IO.MemoryStream(byteArray);
            imageStream.Position = 0;
            icon = System.Drawing.Image.FromStream(imageStream, true, true);
          }
          catch (ArgumentException)
          {
            // Image.FromStream throws ArgumentException for bytes that are not an image, and that
            // leaves no icon.
            icon = null;
          }
          catch (FormatException)
          {
            icon = null;
          }
        }

        return icon;
      }

      set
      {
        // The replaced image is disposed, so callers must not keep using an Image they read
        // earlier.
        if (icon != null)
        {
          icon.Dispose();
        }

        icon = value;
      }
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="CCIcon"/> class.
    /// </summary>
    public CCIcon()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCIcon"/> class.
    /// </summary>
    /// <param name="icon">
    /// Proto representation of the icon of a ZalreTra Rule on the service side.
    /// </param>
    public CCIcon(ProtoZalreTraSettingsTypeIcon icon)
    {
      if (icon == null)
      {
        throw new ArgumentNullException("icon");
      }

      this.Id = icon.id;
      // The binary field holds base64 text, and base64 uses only ASCII characters, so ASCII
      // decoding yields the string.
      this.Base64Data = Encoding.ASCII.GetString(icon.binaryData);
    }
    #endregion
  }
}
