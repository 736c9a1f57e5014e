namespace ServiceInvoice.DAL
{
    /// <summary>
    /// Error number the service data layer records for a caught exception (-1, as elsewhere).
    /// </summary>
    public enum BErrorCodes : sbyte
    {
        SystemException = -1,
    }
}
