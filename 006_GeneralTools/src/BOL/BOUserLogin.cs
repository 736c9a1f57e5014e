namespace GeneralTools.BOL
{
    /// <summary>
    /// Result of a user authentication: whether it succeeded and which user, of which type,
    /// authenticated.
    /// </summary>
    public class BOUserLogin
    {
        public bool LoginSuccess { get; set; }
        public long UserNumber { get; set; }
        public string UserName { get; set; }
        public byte UserTypeNumber { get; set; }
    }
}
