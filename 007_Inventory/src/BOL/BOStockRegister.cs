/*
 * Declares five plain row classes for stock reports, each with a long SlNumber and otherwise only
 * string and double auto-properties. None computes anything: opening, inward, outward, closing and
 * value columns are all stored as assigned. Any balance relation between them is left to the code
 * that fills the rows, and unassigned numbers read 0.
 */
namespace Inventory.BOL
{
    /// <summary>
    /// ClosingStock and ItemStockValue are stored values rather than derived ones. If a filler
    /// changes StockInward, it must also update ClosingStock and ItemStockValue, or the row becomes
    /// inconsistent.
    /// </summary>
    public class BOStockRegister
    {
        public long SlNumber { get; set; }
        public string TransactionDate { get; set; }
        public string TransTypeName { get; set; }
        public double OpeningStock { get; set; }
        public double StockInward { get; set; }
        public double StockOutward { get; set; }
        public double ClosingStock { get; set; }
        public double ItemUnitValue { get; set; }
        public double ItemStockValue { get; set; }
    }
    /// <summary>
    /// CurrentStock is not recomputed from the opening, inward and outward columns.
    /// </summary>
    public class BOStockLedger
    {
        public long SlNumber { get; set; }
        public string ItemName { get; set; }
        public double OpeningStock { get; set; }
        public double StockInward { get; set; }
        public double StockOutward { get; set; }
        public double CurrentStock { get; set; }
    }
    /// <summary>
    /// The eight value columns are independent doubles, and ValueClosing is never derived from the
    /// others.
    /// </summary>
    public class BOStockLiability
    {
        public long SlNumber { get; set; }
        public string TransDescription { get; set; }
        public double ValueOpening { get; set; }
        public double ValuePurchase { get; set; }
        public double ValuePurchReturn { get; set; }
        public double ValueSales { get; set; }
        public double ValueSalesReturn { get; set; }
        public double ValueOtherInward { get; set; }
        public double ValueOtherOutward { get; set; }
        public double ValueClosing { get; set; }
    }



    /// <summary>
    /// StockValue is not worked out as ItemStock times UnitValue. For a stock of 3 with a unit
    /// value of 2, it stays at whatever was assigned, not 6. MasterKeyNumber lets rows be matched
    /// by number rather than by MasterKeyName text.
    /// </summary>
    public class BOStockValuation
    {
        public long SlNumber { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public double ItemStock { get; set; }
        public double UnitValue { get; set; }
        public double StockValue { get; set; }
        public string MasterKeyName { get; set; }
        public long MasterKeyNumber { get; set; }
   }
    /// <summary>
    /// Quantity columns and price columns are kept apart, and StockValue is stored rather than
    /// computed from either.
    /// </summary>
    public class BOStockSummary
    {
        public long SlNumber { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public double UnitPrice { get; set; }
        public double StockOpening { get; set; }
        public double StockClosing { get; set; }
        public double PriceInward { get; set; }
        public double PriceOutward { get; set; }
        public double StockInward { get; set; }
        public double StockOutward { get; set; }
        public double StockValue { get; set; }
    }
}
