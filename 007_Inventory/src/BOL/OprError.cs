namespace Inventory
{
    /// <summary>
    /// Error number the report popup rules record in objErr when a step fails.
    /// </summary>
    public enum OprError : sbyte
    {
        Error = -1
    }
}
