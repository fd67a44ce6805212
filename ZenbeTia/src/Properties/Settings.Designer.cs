namespace ZenbeTia.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        ///   注册状态："0" 试用版，注册后为 "1"
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TUTOR_INFO_IS_REG {
            get {
                return ((string)(this["TUTOR_INFO_IS_REG"]));
            }
            set {
                this["TUTOR_INFO_IS_REG"] = value;
            }
        }
    }
}
