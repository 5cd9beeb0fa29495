namespace OutlookReports.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Scope
        {
            get { return ((int)(this["Scope"])); }
            set { this["Scope"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int GroupBy
        {
            get { return ((int)(this["GroupBy"])); }
            set { this["GroupBy"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FilterBy
        {
            get { return ((int)(this["FilterBy"])); }
            set { this["FilterBy"] = value; }
        }
    }
}
