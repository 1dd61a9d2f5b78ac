namespace SpamBlazer.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://secure.softwarekey.com/solo/webservices/activationserver.asmx")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string SpamBlazer2007_com_softwarekey_secure_ActivationServer_ActivationServer {
            get {
                return ((string)(this["SpamBlazer2007_com_softwarekey_secure_ActivationServer_ActivationServer"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://secure.softwarekey.com/solo/webservices/licenseserver.asmx")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string SpamBlazer2007_com_softwarekey_secure_LicenseServer_LicenseServer {
            get {
                return ((string)(this["SpamBlazer2007_com_softwarekey_secure_LicenseServer_LicenseServer"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://secure.softwarekey.com/solo/webservices/XmlLicenseService.asmx")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string SpamBlazer2007_com_softwarekey_secure_XmlLicenseService_XmlLicenseService {
            get {
                return ((string)(this["SpamBlazer2007_com_softwarekey_secure_XmlLicenseService_XmlLicenseService"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://secure.softwarekey.com/solo/webservices/activationserver.asmx")]
        public string SpamBlazer_com_softwarekey_secure_ActivationServer {
            get {
                return ((string)(this["SpamBlazer_com_softwarekey_secure_ActivationServer"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://secure.softwarekey.com/solo/webservices/licenseserver.asmx")]
        public string SpamBlazer_com_softwarekey_secure_LicenseServer_LicenseServer {
            get {
                return ((string)(this["SpamBlazer_com_softwarekey_secure_LicenseServer_LicenseServer"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://secure.softwarekey.com/solo/webservices/XmlLicenseService.asmx")]
        public string SpamBlazer_com_softwarekey_secure_XMLicenseServer_XmlLicenseService {
            get {
                return ((string)(this["SpamBlazer_com_softwarekey_secure_XMLicenseServer_XmlLicenseService"]));
            }
        }
    }
}
