namespace TransTools.BOL
{
    /// <summary>
    /// Error numbers the transaction data layer records in objErr; a caught exception is eNormal,
    /// the -1 that the other layers give exceptions.
    /// </summary>
    public enum enumErrors : sbyte
    {
        eNormal = -1
    }
}
