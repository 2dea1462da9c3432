namespace RandomWebScreensaver {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class savedsettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static savedsettings defaultInstance = ((savedsettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new savedsettings())));
        
        public static savedsettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("googleimages")]
        public string engine {
            get {
                return ((string)(this["engine"]));
            }
            set {
                this["engine"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool gsafeimages {
            get {
                return ((bool)(this["gsafeimages"]));
            }
            set {
                this["gsafeimages"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool gmultiword {
            get {
                return ((bool)(this["gmultiword"]));
            }
            set {
                this["gmultiword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("search")]
        public string fsource {
            get {
                return ((string)(this["fsource"]));
            }
            set {
                this["fsource"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool fmultiword {
            get {
                return ((bool)(this["fmultiword"]));
            }
            set {
                this["fmultiword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool fthumbnails {
            get {
                return ((bool)(this["fthumbnails"]));
            }
            set {
                this["fthumbnails"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public int refreshtime {
            get {
                return ((int)(this["refreshtime"]));
            }
            set {
                this["refreshtime"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color backcolor {
            get {
                return ((global::System.Drawing.Color)(this["backcolor"]));
            }
            set {
                this["backcolor"] = value;
            }
        }
    }
}
