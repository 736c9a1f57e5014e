namespace SQLExtraAccess.BOL
{
    /// <summary>
    /// The central (online) server and its database. The server comes from the CentralServer
    /// setting (SQLDBAccess.Properties.Settings).
    /// </summary>
    public static class BOExtraAccess
    {
        public static string ServerOnline
        {
            get { return SQLDBAccess.Properties.Settings.Default.CentralServer; }
        }

        public static string DatabaseOnline
        {
            get { return "DPXMain"; }
        }
    }
}
