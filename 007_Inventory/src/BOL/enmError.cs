namespace Inventory
{
    /// <summary>
    /// Error number the DPNT and Foxpro import classes record in objErr.
    /// </summary>
    public enum enmError : sbyte
    {
        UserDefined = 1
    }
}
