namespace Inventory.BOL
{
    /// <summary>Columns Index of Sales Transaction</summary>

    public enum eColTransSales : int
    {
        /// <summary>
        /// Starts at 8, after the shared columns. TotalAmount is 28 and ItemNumber is 39. Inserting
        /// a member shifts every index that follows it.
        /// </summary>
        PriceType = 8, MRPrice, Quantity, DiscQuantity,UnitPriceInc, UnitPriceExc, ExtraPrice,
        NetUnitPrice, GrossAmount,DiscRate , DiscAmount,SpDiscRate,SpDiscAmount, NetAmount, GSTRate, GSTAmount, CessRate, CessAmount,
        AddCessRate, AddCessAmount, TotalAmount, ItemCostAmount, ItemIncenRate, ItemCommRate,
        LedgerName, IGSTRate, IGSTAmount,CGSTRate, CGSTAmount, SGSTRate, SGSTAmount,
        ItemNumber,
        /// <summary>Name the totals use for the TotalAmount column.</summary>
        ItemTotalAmount = TotalAmount
    }
}
