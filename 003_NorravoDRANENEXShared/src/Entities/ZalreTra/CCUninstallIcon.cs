using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace Norravo.DRANENEX.Shared.Entities.ZalreTra
{
  /// <summary>
  /// Represents the icon found within "Uninstall" section.
  /// </summary>
  public class CCUninstallIcon
  {
    private string base64Data;
    private Image icon;

    /// <summary>
    /// Gets or sets the id.
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// Gets the icon (lazy loaded).
    /// </summary>
    public Image Icon
    {
      get
      {
        // The icon is decoded on first read and then cached. Data that fails to decode leaves icon
        // null, so each later read tries again.
        if ((icon == null) && !string.IsNullOrWhiteSpace(base64Data))
        {
          try
          {
            // The stream is not disposed because an image loaded with Image.FromStream needs its
            // stream open for as long as the image is used.
            var ms = new MemoryStream(Convert.FromBase64String(base64Data));
            ms.Position = 0; 
            // Invalid image data makes Image.FromStream throw ArgumentException, which is caught
            // below.
            icon = Image.FromStream(ms, true, true);
          }
          // sometimes incoming binary data is incorrect, so we just ignore such icon
          catch (ArgumentException)
          {
            icon = null;
          }
          catch (FormatException)
          {
            icon = null;
          }
        }
        return icon;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCUninstallIcon"/> class.
    /// </summary>
    /// <param name="icon">The item being copied.</param>
    /// <exception cref="ArgumentNullException">If <paramref name="icon"/> is null.</exception>
    public CCUninstallIcon(ProtoZalreTraSettingsTypeUninstallItemsIcons icon)
    {
      if (icon == null) throw new ArgumentNullException("icon");

      Id = icon.guid;
      // The bytes hold base64 text in ASCII. Decoding to an image is deferred to the Icon getter.
      base64Data = Encoding.ASCII.GetString(icon.binaryData);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CCUninstallIcon"/> class.
    /// </summary>
    /// <param name="icon">The item being copied.</param>
    /// <exception cref="ArgumentNullException">If <paramref name="icon"/> is null.</exception>
    public CCUninstallIcon(ProtoIconType icon)
    {
      if (icon == null) throw new ArgumentNullException("icon");

      Id = icon.guid;
      base64Data = Encoding.ASCII.GetString(icon.data);
    }
  }
}
