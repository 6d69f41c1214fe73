using Strings = Manipulation;

namespace Diy3D.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.8.1.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        public static Settings Default {
            get {
                return SettingsAccessor.GetDefault();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool NotifyWhatisNew {
            get {
                return SettingsAccessor.GetNotifyWhatisNew(this);
            }
            set {
                SettingsAccessor.SetNotifyWhatisNew(this, value);
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool NotifyVersion {
            get {
                return SettingsAccessor.GetNotifyVersion(this);
            }
            set {
                SettingsAccessor.SetNotifyVersion(this, value);
            }
        }
        
        public Settings() {
        }
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
        
        internal class SettingsAccessor {

            /// <summary>Initializes a new instance of the <see cref="SettingsAccessor"/> class.</summary>
            public SettingsAccessor() {
            }

            internal static Settings GetDefault() {
                return defaultInstance;
            }

            internal static bool GetNotifyWhatisNew(object settings) {
                return ((bool)(((global::System.Configuration.SettingsBase)settings)[(string)Strings.EmbeddedStrings.ReadTextSegment167()]));
            }

            internal static void SetNotifyWhatisNew(object settings, bool value) {
                ((global::System.Configuration.SettingsBase)settings)[(string)Strings.EmbeddedStrings.ReadTextSegment167()] = ((object)(value));
            }

            internal static bool GetNotifyVersion(object settings) {
                return ((bool)(((global::System.Configuration.SettingsBase)settings)[(string)Strings.EmbeddedStrings.ReadTextSegment166()]));
            }

            internal static void SetNotifyVersion(object settings, bool value) {
                ((global::System.Configuration.SettingsBase)settings)[(string)Strings.EmbeddedStrings.ReadTextSegment166()] = ((object)(value));
            }
        }
    }
}
