namespace Inventory.BOL
{
    /// <summary>
    /// What a stock recalculation does after it clears the type's TransItemStock rows
    /// (BOStockRecalculate.StockAction): REBUILD posts them again from the transactions.
    /// </summary>
    public enum StockAction : byte
    {
        REBUILD = 1
    }
}
