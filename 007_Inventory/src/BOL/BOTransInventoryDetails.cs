/*
 * Extends the stock detail row with the discount, tax, expense, incentive and commission amounts
 * of an inventory line, plus option flags and formula strings; the class holds no logic. The three
 * constructors forward the type and head numbers to BOTransStockDetails. TransactionName is
 * overridden here, and the purchase and sales category rows override it again.
 */
namespace Inventory.BOL
{
    public class BOTransInventoryDetails : BOTransStockDetails
    {
        public BOTransInventoryDetails() { }
        public BOTransInventoryDetails(int TypeNumber) : base(TypeNumber) { }
        public BOTransInventoryDetails(int TypeNumber, long HeadNumber) : base(TypeNumber, HeadNumber) { }
        public override string TransactionName { get { return "INVENTORYDETAILSMAIN"; } }

        /// <summary>
        /// DiscQuantity is held apart from ItemQuantity, which comes from the stock row.
        /// </summary>
        public double DiscQuantity { get; set; }

        public double ItemDiscRate { get; set; }
        public double ItemDiscAmount { get; set; }
        public double SpecialDiscRate { get; set; }
        public double SpecialDiscAmount { get; set; }
        public double TotalDiscAmount { get; set; }
        public double ItemNetAmount { get; set; }
        public double SalesTaxAmount { get; set; }

        public double ItemCessAmount { get; set; }
        public double ItemKFCAmount { get; set; }
        public double AddCessAmount { get; set; }

        public double DiscRateAfterTax { get; set; }
        public double DiscAmountAfterTax { get; set; }
        public double ItemTotalAmount { get; set; }

        public double ItemIncenRate { get; set; }
        public double ItemIncenAmount { get; set; }
        public double ItemCommRate { get; set; }
        public double ItemCommAmount { get; set; }

        public double ServiceRate { get; set; }
        public double ServiceAmount { get; set; }
        public double SalesExpRate { get; set; }
        public double SalesExpAmount { get; set; }

        /// <summary>
        /// IGST, CGST and SGST each get their own rate and amount pair, and this class does not
        /// compute any of them.
        /// </summary>
        public double IGSTRate { get; set; }
        public double IGSTAmount { get; set; }
        public double CGSTRate { get; set; }
        public double CGSTAmount { get; set; }
        public double SGSTRate { get; set; }
        public double SGSTAmount { get; set; }

        //Local
        public double WastageQuantity { get; set; }
        public double PackingExpAmount { get; set; }
        public double OtherExpAmount { get; set; }
        public double ItemSalesPrice { get; set; }

        /// <summary>
        /// These are per-line option flags. OptBatchCount is a byte, so it holds values from 0 to
        /// 255.
        /// </summary>
        public bool OptItmCostLess { get; set; }
        public bool OptItmMRPGreater { get; set; }
        public bool OptItmMOPLess { get; set; }
        public bool OptItmUnderStock { get; set; }
        public bool OptDiscByAmount { get; set; }
        public bool OptBatchEnabled { get; set; }
        public byte OptBatchCount { get; set; }

        //To get Formulas
        public string DiscountFormula { get; set; }
        public string ExpenseFormula { get; set; }
        public string QuantityFormula { get; set; }

        /// <summary>
        /// These are static, so one ledger number and code are shared by every instance in the
        /// process rather than stored per row.
        /// </summary>
        public static long LedgerNumberAuto { get; set; }
        public static string LedgerCodeAuto { get; set; }

    }
}
