namespace MRC.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PCAN")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::PortableSettingsProvider))]
        public string LastInterfaceUsed {
            get {
                return ((string)(this["LastInterfaceUsed"]));
            }
            set {
                this["LastInterfaceUsed"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::PortableSettingsProvider))]
        public string CanViewComPort {
            get {
                return ((string)(this["CanViewComPort"]));
            }
            set {
                this["CanViewComPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("172.31.18.254")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::PortableSettingsProvider))]
        public string GatewayIP {
            get {
                return ((string)(this["GatewayIP"]));
            }
            set {
                this["GatewayIP"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("true")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::PortableSettingsProvider))]
        public string WriteOnEdit {
            get {
                return ((string)(this["WriteOnEdit"]));
            }
            set {
                this["WriteOnEdit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Engineering")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::PortableSettingsProvider))]
        public string Profile {
            get {
                return ((string)(this["Profile"]));
            }
            set {
                this["Profile"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::PortableSettingsProvider))]
        public string PCGFirmware {
            get {
                return ((string)(this["PCGFirmware"]));
            }
            set {
                this["PCGFirmware"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::PortableSettingsProvider))]
        public string ECCFirmware {
            get {
                return ((string)(this["ECCFirmware"]));
            }
            set {
                this["ECCFirmware"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::PortableSettingsProvider))]
        public string MRUFile {
            get {
                return ((string)(this["MRUFile"]));
            }
            set {
                this["MRUFile"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("false")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::PortableSettingsProvider))]
        public string PollingEnabled {
            get {
                return ((string)(this["PollingEnabled"]));
            }
            set {
                this["PollingEnabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("250")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::PortableSettingsProvider))]
        public string PollInterval {
            get {
                return ((string)(this["PollInterval"]));
            }
            set {
                this["PollInterval"] = value;
            }
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
