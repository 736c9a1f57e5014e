namespace Inventory
{
    /// <summary>
    /// Error numbers the last-price data class records in objErr.
    /// </summary>
    public enum ErrorIndication : sbyte
    {
        ProgramError = -1,
        ProgramTermination = -2
    }
}
