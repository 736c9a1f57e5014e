using System.Configuration;

namespace GeneralTools.Properties
{
    /// <summary>
    /// Application settings of the general tools. CentralServer is the central (online) server
    /// for licences, design files and online data; it points at this machine by default.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("127.0.0.1")]
        public string CentralServer
        {
            get { return (string)this["CentralServer"]; }
        }
    }
}
