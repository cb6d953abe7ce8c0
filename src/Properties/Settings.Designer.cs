namespace DcwsSampleCalcArea.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.4.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://calcservice.example/dcadmin/admin.asmx")]
        public string DcwsSampleCalcArea_DCAdmin_OBVILIO {
            get {
                return ((string)(this["DcwsSampleCalcArea_DCAdmin_OBVILIO"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://calcservice.example/dcws/dcservice.asmx")]
        public string DcwsSampleCalcArea_DCService_PRIVOTEC {
            get {
                return ((string)(this["DcwsSampleCalcArea_DCService_PRIVOTEC"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://calcservice.example/gcws/gcservice.asmx")]
        public string DcwsSampleCalcArea_GCService_BRAVEVIO {
            get {
                return ((string)(this["DcwsSampleCalcArea_GCService_BRAVEVIO"]));
            }
        }
    }
}
