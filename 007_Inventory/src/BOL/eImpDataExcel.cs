namespace Inventory.BOL
{
    /// <summary>
    /// Import Data From Excel File
    /// </summary>
    public enum eImpDataExcel : byte
    {
        /// <summary>
        /// Values 1 to 7 match the master members of eImpDataFoxpro, 12, 16 and 17 its account
        /// receipt, sales and purchase invoices; the rest are Excel layouts of their own.
        /// </summary>
        Item = 1, Ledger, Item_Groups, StockOpening, LedgerOpening, HSN, AreaCode,
        AccTrans = 12, TranSales = 16, TranPurchase = 17, EPOSTransaction = 21, AndromedaSales, BizSoftSales, BizSoftPurchase
    }
}
