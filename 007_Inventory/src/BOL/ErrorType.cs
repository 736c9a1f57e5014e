namespace Inventory
{
    /// <summary>
    /// Error number the counter remittance data class records in objErr when a step fails.
    /// </summary>
    public enum ErrorType : sbyte
    {
        Common = -1
    }
}
