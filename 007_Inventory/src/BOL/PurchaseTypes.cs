namespace AccConfigApps.BOL
{
    /// <summary>
    /// Purchase-side transactions of a data import, numbered as their transaction types (eTransTypes).
    /// </summary>
    public enum PurchaseTypes
    {
        Purchase = 101, PurchaseReturn = 104
    }
}
