using System.IO;
using System.Reflection;

namespace Norravo.DRANENEX.Shared.Common {
  /// <summary>
  /// Holds the current culture and the shared string table. Language packs load from the Lang
  /// folder beside the executable. TKey is a program's enum of string keys (its TRS): the default
  /// strings are the "lang" resources embedded in that enum's assembly (base name: the assembly's
  /// name plus ".lang"). Each program's Helpers namespace has a CultureManager that derives from
  /// CultureManager&lt;TRS&gt;, so its code reads CultureManager.Strings[TRS.X].
  /// </summary>
  public class CultureManager<TKey> where TKey : struct, System.Enum {
    public const string LangDirName = "Lang";

    public static event System.EventHandler CultureChanged;

    // supported languages
    private static readonly TRStrings<TKey> strings;
    // current language
    static System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfo("en-US");

    public static TRStrings<TKey> Strings {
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

    /// <summary>
    /// Translate mode (a program's /translate switch): every string shows its key's number in
    /// front of its text.
    /// </summary>
    public static bool Translate { get; set; }

    static CultureManager() {
      // The culture field initializer runs first, so en-US becomes the default and fallback set.
      Assembly assembly = typeof(TKey).Assembly;
      strings = new TRStrings<TKey>(Culture, Path.Combine(Path.GetDirectoryName(assembly.Location), LangDirName), assembly.GetName().Name + ".lang", assembly);
    }
  }
}
