namespace Inventory
{
    /// <summary>
    /// Error number the data import and tax return classes record in objErr when a step fails.
    /// </summary>
    public enum HierarchyTypes : sbyte
    {
        Value = -1
    }
}
