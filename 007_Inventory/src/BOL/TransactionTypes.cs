namespace AccConfigApps.BOL
{
    /// <summary>
    /// Item stock transactions of a data import: the physical stock entries (eTransTypes.PhysicalStock).
    /// </summary>
    public enum TransactionTypes
    {
        TransactionItem = 107
    }
}
