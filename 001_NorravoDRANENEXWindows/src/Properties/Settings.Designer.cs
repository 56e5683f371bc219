namespace Norravo.DRANENEX.Windows.Properties {
  
  
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
  internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
    
    private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
    
    public static Settings Default {
      get {
        return defaultInstance;
      }
    }
    
    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("en-US")]
    [global::System.Configuration.SettingsProvider(typeof(PFSettingsProvider))]
    public string Language {
      get {
        return ((string)(this["Language"]));
      }
      set {
        this["Language"] = value;
      }
    }
    
    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
    [global::System.Configuration.SettingsProvider(typeof(PFSettingsProvider))]
    public global::System.Collections.Generic.List<global::Norravo.DRANENEX.Windows.ApplicationSettings.AcServiceSettings> AcServices {
      get {
        return ((global::System.Collections.Generic.List<global::Norravo.DRANENEX.Windows.ApplicationSettings.AcServiceSettings>)(this["AcServices"]));
      }
      set {
        this["AcServices"] = value;
      }
    }
  }
}
