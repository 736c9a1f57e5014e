namespace Member.DAL
{
    /// <summary>
    /// Error number the member report data layer records for a caught exception (-1, as
    /// elsewhere).
    /// </summary>
    public enum typError : sbyte
    {
        GeneralError = -1,
    }
}
