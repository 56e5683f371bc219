/*
 * Resolves localized strings for an enum of keys from .NET resource sets, one per culture: the
 * program assembly supplies the default culture, and satellite lang.*.dll files in a folder add
 * more. The constructor loads the default and then the DLLs, SetCulture switches the active set,
 * and the indexer reads from it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using log4net;

namespace Norravo.DRANENEX.Shared.Common {
  /// <summary>
  /// String sets are keyed by LCID. A lookup tries the current set, then the default set, then
  /// falls back to an empty string. TKey is the program's enum of string keys (see CultureManager).
  /// </summary>
  public class TRStrings<TKey> where TKey : struct, System.Enum {
    private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    // read from resources
    public string this[TKey id] {
      get {
        // The enum member's name is the resource key.
        string key = id.ToString();
        try {
          string value = currentSet.GetString(key);
          if (value == null) {
            value = defaultSet.GetString(key);
          }
          if (value == null) {
            log.Error("String not found, ID: " + key);
            value = String.Empty;
          }
          // In translate mode each string is prefixed with the key's numeric value, e.g. "[42]
          // Save", and empty fallbacks get the prefix too.
          if (CultureManager<TKey>.Translate) {
            value = string.Format("[{0}] {1}", Convert.ToInt32(id).ToString(), value);
          }
          return value;
        }
        catch (Exception ex) {
          // An exception during lookup is logged and yields an empty string instead of propagating
          // to the caller.
          log.Error("String not found, ID: " + key, ex);
          return String.Empty;
        }
      }
    }

    private readonly List<CultureInfo> cultures;
    private readonly Dictionary<int, ResourceManager> managers;
    private readonly Dictionary<int, ResourceSet> sets;

    private ResourceSet currentSet;
    private readonly ResourceSet defaultSet;
    // base name of the embedded strings, e.g. "Norravo.DRANENEX.Windows.lang"
    private readonly string baseName;

    public CultureInfo[] ExistingCultures {
      get { return cultures.ToArray(); }
    }

    public TRStrings(CultureInfo defaultCulture, string dllPath, string baseName, Assembly assembly) {
      this.baseName = baseName;
      cultures = new List<CultureInfo>();
      managers = new Dictionary<int, ResourceManager>();
      sets = new Dictionary<int, ResourceSet>();

      // read default
      cultures.Add(defaultCulture);
      // The default strings are embedded in the program's assembly.
      managers[defaultCulture.LCID] = new ResourceManager(baseName, assembly);
      sets[defaultCulture.LCID] = managers[defaultCulture.LCID].GetResourceSet(defaultCulture, true, true);
      // read from DLL files
      ReadInDlls(dllPath);
      // set defaults
      currentSet = defaultSet = sets[defaultCulture.LCID];
    }

    public void SetCulture(CultureInfo ci) {
      // An LCID with no loaded set leaves the current set unchanged.
      if (sets.ContainsKey(ci.LCID)) {
        currentSet = sets[ci.LCID];
      }
    }

    public void ReadInDlls(string path) {
      try {
        if (!Directory.Exists(path))
          return;

        foreach (var dllPath in Directory.GetFiles(path, "lang.*.dll", SearchOption.TopDirectoryOnly)) {
          try {
            var dll = Assembly.LoadFrom(dllPath);
            var ci = dll.GetName().CultureInfo;
            // The DLL's culture name is appended to the base name, e.g. baseName.de-DE.
            var manager = new ResourceManager(string.Format("{0}.{1}", baseName, ci.Name), dll);
            var set = manager.GetResourceSet(ci, true, true);

            // A later DLL with an LCID already loaded overwrites its manager and set but still
            // adds another entry to cultures, so ExistingCultures can hold duplicates.
            cultures.Add(ci);
            managers[ci.LCID] = manager;
            sets[ci.LCID] = set;
          }
          catch (Exception err) {
            // A DLL that fails to load is logged and skipped, and the remaining files still load.
            log.Error("Could not load lang DLL: " + dllPath, err);
          }
        }
      }
      catch (Exception err) {
        log.Error("Could not load lang DLLs", err);
      }
    }
  }
}
