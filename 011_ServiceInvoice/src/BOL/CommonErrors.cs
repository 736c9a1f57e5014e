namespace ServiceInvoice.BOL
{
    /// <summary>
    /// Error numbers the service layers record in objErr: a caught exception or failed statement
    /// (-1, as the other layers give it) and a refused entry that the user can correct.
    /// </summary>
    public enum CommonErrors : sbyte
    {
        DatabaseError = -1,
        WarningError = 1,
    }
}
