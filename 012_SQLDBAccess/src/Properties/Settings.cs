using System.Configuration;

namespace SQLDBAccess.Properties
{
    /// <summary>
    /// Application settings. CentralServer is the central (online) server for licences, design
    /// files, updates and online data; by default 127.0.0.2, where nothing listens on this machine.
    /// The logins for its update files and its online item search are settings as well.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("127.0.0.2")]
        public string CentralServer
        {
            get { return (string)this["CentralServer"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("updateuser")]
        public string UpdateServerUser
        {
            get { return (string)this["UpdateServerUser"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("<password>")]
        public string UpdateServerPassword
        {
            get { return (string)this["UpdateServerPassword"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("<user>")]
        public string ItemServerUser
        {
            get { return (string)this["ItemServerUser"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("<password>")]
        public string ItemServerPassword
        {
            get { return (string)this["ItemServerPassword"]; }
        }
    }
}
