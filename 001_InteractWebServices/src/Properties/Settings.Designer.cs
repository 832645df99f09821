namespace Interact.WebServices.Properties {
    
    
    /// <summary>
    /// The part's settings. User-scoped values are the HTTP proxy choice; the application-scoped
    /// values are the addresses of the web services, by default on this machine. All are kept by
    /// Interact.WebServices.SettingsProvider, which reads a value from its settings file before
    /// falling back to the default here.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Interact.WebServices.SettingsProvider))]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CallUpgrade {
            get {
                return ((bool)(this["CallUpgrade"]));
            }
            set {
                this["CallUpgrade"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ProxySettings {
            get {
                return ((int)(this["ProxySettings"]));
            }
            set {
                this["ProxySettings"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomProxyURI {
            get {
                return ((string)(this["CustomProxyURI"]));
            }
            set {
                this["CustomProxyURI"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8080")]
        public int CustomProxyPort {
            get {
                return ((int)(this["CustomProxyPort"]));
            }
            set {
                this["CustomProxyPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int CustomProxyCredentials {
            get {
                return ((int)(this["CustomProxyCredentials"]));
            }
            set {
                this["CustomProxyCredentials"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomProxyUsername {
            get {
                return ((string)(this["CustomProxyUsername"]));
            }
            set {
                this["CustomProxyUsername"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomProxyPassword {
            get {
                return ((string)(this["CustomProxyPassword"]));
            }
            set {
                this["CustomProxyPassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomProxyDomain {
            get {
                return ((string)(this["CustomProxyDomain"]));
            }
            set {
                this["CustomProxyDomain"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/APOWS/ActionPointOnlineWebService.asmx")]
        public string Interact_WebServices_APOWS_ActionPointOnlineWebService {
            get {
                return ((string)(this["Interact_WebServices_APOWS_ActionPointOnlineWebService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/LorvatorOnline/LorvatorOnlineService.svc")]
        public string Interact_WebServices_com_drabevik_services_LorvatorOnline {
            get {
                return ((string)(this["Interact_WebServices_com_drabevik_services_LorvatorOnline"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/LorvatorOnlineWS/v1_0/LorvatorOnlineWebService.asmx")]
        public string Interact_WebServices_LorvatorOnlineWS_LorvatorOnlineWebService {
            get {
                return ((string)(this["Interact_WebServices_LorvatorOnlineWS_LorvatorOnlineWebService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/AMWS/")]
        public string Interact_WebServices_ActivityManagerWS_LorvatorActivityManagerWebService {
            get {
                return ((string)(this["Interact_WebServices_ActivityManagerWS_LorvatorActivityManagerWebService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/mmws/")]
        public string Interact_WebServices_MediaManagerWS_LorvatorMediaManagerWebService {
            get {
                return ((string)(this["Interact_WebServices_MediaManagerWS_LorvatorMediaManagerWebService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/LorvatorOnlineWS/v1_0/VirtualRemote.asmx")]
        public string Interact_WebServices_VirtualPresentation_VirtualRemote {
            get {
                return ((string)(this["Interact_WebServices_VirtualPresentation_VirtualRemote"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/ContentSearch/LorvatorOnlineContent.svc")]
        public string Interact_WebServices_ContentSearch_LorvatorOnlineContent {
            get {
                return ((string)(this["Interact_WebServices_ContentSearch_LorvatorOnlineContent"]));
            }
        }
    }
}
