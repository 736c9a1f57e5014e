namespace Inventory
{
    /// <summary>
    /// Error number of a save that the series and recalculation rules refuse.
    /// </summary>
    public enum SaveErrorType : sbyte
    {
        Warning = 1
    }
}
