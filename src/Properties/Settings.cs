/*
 * Keeps two user-scoped string settings, Setuper and Controler, that both default to empty, behind
 * one shared synchronized instance; changes stay in memory until Save writes them.
 */
namespace SELVERIA.Properties
{
    /// <summary>
    /// Пользовательские настройки программы (имена наладчика и контролера).
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is locked.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Controler
        {
            get
            {
                // The indexer key must equal the property name, because the base class looks the
                // setting up by that name.
                return ((string)(this["Controler"]));
            }
            set
            {
                this["Controler"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Setuper
        {
            get
            {
                return ((string)(this["Setuper"]));
            }
            set
            {
                this["Setuper"] = value;
            }
        }
    }
}
