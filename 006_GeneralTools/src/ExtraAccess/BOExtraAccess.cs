namespace ExtraAccess.BOL
{
    /// <summary>
    /// Server, database and SQL login of the extra (second) SQL Server connection. Static and
    /// shared: setting them repoints every later ExtraAccess call in the process.
    /// </summary>
    public static class BOExtraAccess
    {
        public static string ServerName { get; set; }
        public static string DatabaseName { get; set; }
        public static string UserName { get; set; }
        public static string Password { get; set; }
    }
}
