namespace Inventory
{
    /// <summary>
    /// Error number the damage and dashboard rules record in objErr when a step fails.
    /// </summary>
    public enum EnumBasic : sbyte
    {
        Error = -1
    }
}
