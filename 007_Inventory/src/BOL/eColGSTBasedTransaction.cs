namespace Inventory.BOL
{
    /// <summary>
    /// Tax columns of the GST based purchase grid, by the index they take in eColTransPurchase
    /// (KFCRate is the tax rate column whose rate the F9 copy carries over).
    /// </summary>
    public enum eColGSTBasedTransaction : int
    {
        KFCRate = eColTransPurchase.GSTRate, CessRate = eColTransPurchase.CessRate,
        DiscRateAfterTax = eColTransPurchase.DiscAftTaxRate
    }
}
