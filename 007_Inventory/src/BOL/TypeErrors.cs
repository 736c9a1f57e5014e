namespace Inventory
{
    /// <summary>
    /// Error number the counter-wise sales report records in objErr when it fails.
    /// </summary>
    public enum TypeErrors : sbyte
    {
        IntCommonError = -1
    }
}
