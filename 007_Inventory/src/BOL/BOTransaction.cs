using BasicTools.BOL;

namespace Inventory.BOL
{
    /// <summary>
    /// Transaction type numbers under the names that the report tables and the main menu use;
    /// each copies its TransTypeNumber from eTransTypes.
    /// </summary>
    public class BOTransaction
    {
        /// <summary>
        /// Report transaction types. The inward and outward adjustments and the packing material
        /// outward are the transactions kept in the stock tables here (physical stock, stock
        /// adjust and damage stock), so AssignReportTables takes their tables from
        /// DATransStockHead.
        /// </summary>
        public enum TransactionType : int
        {
            STOCK_SALES_INVOICE = eTransTypes.Sales,
            STOCK_INWARD_ADJUSTMENT = eTransTypes.PhysicalStock,
            STOCK_OUTWARD_ADJUSTMENT = eTransTypes.StockAdjust,
            PACKING_MATERIAL_OUTWARD = eTransTypes.DamageStock,
            STOCK_CONVERSION = eTransTypes.StockConvertion,
            FIXED_ASSET_CAPITALIZATION = eTransTypes.AssetPurchase,
            EVENT_WORK_ORDER = eTransTypes.EventBooking,
            EVENT_CHECK_OUT = eTransTypes.EventInvoice,
            EVENT_QUOTATION = eTransTypes.EventQuotation
        }

        /// <summary>
        /// Transaction types that the main menu opens.
        /// </summary>
        public enum eTransactionType : long
        {
            ttPurchaseInvoice = eTransTypes.Purchase,
            ttPurchaseGoods = eTransTypes.GoodsReceiveNote,
            ttCollectionReceipt = eTransTypes.CollectionReceipt,
            ttAssetPurchase = eTransTypes.AssetPurchase,
            ttAssetDonation = eTransTypes.AssetDonation,
            ttAssetDisposal = eTransTypes.AssetDisposal,
            ttMarkAttendance = eTransTypes.MarkAttendance,
            ttDamageEntry = eTransTypes.DamageEntry,
            ttDamageIssue = eTransTypes.DamageIssue,
            ttDamageReturn = eTransTypes.DamageReturn,
            ttDamageDisposal = eTransTypes.DamageDispose,
            ttStoreIssue = eTransTypes.MakeStoreIssue,
            ttStoreReturn = eTransTypes.MakeStoreReturn,
            // eTransTypes has no TDS types: these take Accounts' TDS ledger numbers, the numbers
            // the menu items' privilege tags 21409 and 21410 carry.
            ttTDSDeducted = Accounts.BOL.eAccLedgers.TDSByDebtors,
            ttTDSCollected = Accounts.BOL.eAccLedgers.TDSFromCreditors
        }
    }
}
