namespace WeldeLio.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/ws/AgentUbezpieczeniowy.asmx")]
        public string WeldeLio_AgentUbezpieczeniowy_AgentUbezpieczeniowy {
            get {
                return ((string)(this["WeldeLio_AgentUbezpieczeniowy_AgentUbezpieczeniowy"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bank")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string BankName {
            get {
                return ((string)(this["BankName"]));
            }
            set {
                this["BankName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CreditValue")]
        public string CreditValue {
            get {
                return ((string)(this["CreditValue"]));
            }
            set {
                this["CreditValue"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("InterestValue")]
        public string InterestValue {
            get {
                return ((string)(this["InterestValue"]));
            }
            set {
                this["InterestValue"] = value;
            }
        }
    }
}
