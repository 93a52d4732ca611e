namespace CYDAREL.OA.Models.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.;Initial Catalog=GWOA;Persist Security Info=True;User ID=sa;Password=" +
            "YOUR_PASSWORD")]
        public string GWOAConnectionString {
            get {
                return ((string)(this["GWOAConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.;Initial Catalog=GWOA;Persist Security Info=True;User ID=sa;Password=" +
            "YOUR_PASSWORD")]
        public string GWOAConnectionString1 {
            get {
                return ((string)(this["GWOAConnectionString1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=dbserver.example;Initial Catalog=Archive;Persist Security Info=True;User ID=dbus" +
            "er;Password=YOUR_PASSWORD")]
        public string ArchiveConnectionString {
            get {
                return ((string)(this["ArchiveConnectionString"]));
            }
        }
    }
}

namespace CYDAREL.OA.Models {
    
    public enum ImportantLevel
    {
        低 = 0,
        中 = 1,
        高 = 2,
    }
    public enum MailDealStatus
    {
        未处理 = 0,
        确认 = 1,
        回绝 = 2,
    }
    public enum MailFinishStatus
    {
        未执行 = 0,
        部分执行 = 1,
        完全执行 = 2,
    }
}
