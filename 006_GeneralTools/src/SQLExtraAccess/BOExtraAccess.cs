namespace SQLExtraAccess.BOL
{
    /// <summary>
    /// The central (online) server and its database. The server comes from the CentralServer
    /// setting (GeneralTools.dll.config), which points at this machine.
    /// </summary>
    public static class BOExtraAccess
    {
        public static string ServerOnline
        {
            get { return GeneralTools.Properties.Settings.Default.CentralServer; }
        }

        public static string DatabaseOnline
        {
            get { return "DPXMain"; }
        }
    }
}
