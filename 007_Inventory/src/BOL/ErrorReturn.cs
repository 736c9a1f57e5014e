namespace Inventory
{
    /// <summary>
    /// Error number the inventory option rules record in objErr when a step fails.
    /// </summary>
    public enum ErrorReturn : sbyte
    {
        Error = -1
    }
}
