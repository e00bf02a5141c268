using System.Diagnostics;
using System.Configuration;

namespace EpNamer.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string FolderBrowserDefaultDir
        {
          get
          {
            return ((string)(this["FolderBrowserDefaultDir"]));
          }
          set
          {
            this["FolderBrowserDefaultDir"] = value;
          }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("625")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int EpNamerFormWidth
        {
          get {
            return ((int)(this["EpNamerFormWidth"]));
          }
          set {
            this["EpNamerFormWidth"] = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("430")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int EpNamerFormHeight {
            get {
                return ((int)(this["EpNamerFormHeight"]));
            }
            set {
                this["EpNamerFormHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("273")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int EpNamerFormColumnWidth1 {
            get {
                return ((int)(this["EpNamerFormColumnWidth1"]));
            }
            set {
                this["EpNamerFormColumnWidth1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("296")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int EpNamerFormColumnWidth2 {
            get {
                return ((int)(this["EpNamerFormColumnWidth2"]));
            }
            set {
                this["EpNamerFormColumnWidth2"] = value;
            }
        }
    }
}
