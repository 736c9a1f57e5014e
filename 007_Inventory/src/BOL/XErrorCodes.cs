namespace Inventory
{
    /// <summary>
    /// Error numbers the item code data class records in objErr: an exception, or a code that already
    /// exists.
    /// </summary>
    public enum XErrorCodes : sbyte
    {
        eException = -1,
        eInformation = 1
    }
}
