using System.IO;
using System.Reflection;

namespace Norravo.DRANENEX.ServiceConfigTool.Helpers {
  /// <summary>
  /// Holds the current culture and the shared string table. Language packs load from the Lang
  /// folder beside the executable.
  /// </summary>
  internal static class CultureManager {
    public const string LangDirName = "Lang";

    public static event System.EventHandler CultureChanged;

    // supported languages
    private static readonly TRStrings strings;
    // current language
    static System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfo("en-US");

    public static TRStrings Strings {
      get { return strings; }
    }

    public static System.Globalization.CultureInfo Culture {
      get { return culture; }
      // Strings switch before the event fires, so handlers already read the new text. Only the
      // calling thread's cultures change. An unsupported culture keeps the previous string set.
      set {
        culture = value;
        Strings.SetCulture(culture);
        System.Threading.Thread.CurrentThread.CurrentCulture = value;
        System.Threading.Thread.CurrentThread.CurrentUICulture = value;
        // raise event
        if (CultureChanged != null) {
          CultureChanged(null, System.EventArgs.Empty);
        }
      }
    }

    public static System.Globalization.CultureInfo[] ExistingCultures {
      get { return Strings.ExistingCultures; }
    }

    static CultureManager() {
      // The culture field initializer runs first, so en-US becomes the default and fallback set.
      strings = new TRStrings(Culture, Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), LangDirName));
    }
  }
}
