namespace Inventory
{
    /// <summary>
    /// Error numbers the counter submission and other inventory data classes record in objErr.
    /// </summary>
    public enum eErrorSource : int
    {
        OtherError = -1,
        TransProcess = -2
    }
}
