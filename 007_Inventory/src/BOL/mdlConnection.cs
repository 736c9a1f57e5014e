namespace Inventory
{
    /// <summary>
    /// Error number the inventory data helpers record in objErr when a step throws.
    /// </summary>
    public static class mdlConnection
    {
        public const int EXCEPTION = -1;
    }
}
