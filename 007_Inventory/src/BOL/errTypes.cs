namespace Inventory
{
    /// <summary>
    /// Error number the scheme and group category data classes record in objErr when a step fails.
    /// </summary>
    public enum errTypes : sbyte
    {
        Error = -1
    }
}
