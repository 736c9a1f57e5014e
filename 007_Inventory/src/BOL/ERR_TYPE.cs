namespace Inventory
{
    /// <summary>
    /// Error number the credit card rules record in objErr when a step fails.
    /// </summary>
    public enum ERR_TYPE : sbyte
    {
        ERR_CATCH = -1
    }
}
