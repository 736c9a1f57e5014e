using BasicTools.BOL;

namespace Inventory
{
    /// <summary>
    /// Transaction type numbers under the names the purchase costing and the transaction import
    /// use; each copies its TransTypeNumber from eTransTypes. Of the purchase kinds, the retail
    /// purchase is the purchase invoice, the head-office purchase is the stock inward from the
    /// head office, and the naked purchase (goods without a supplier bill) is the goods receive
    /// note.
    /// </summary>
    public static class TransType
    {
        public const int Sales = (int)eTransTypes.Sales;
        public const int SalesReturn = (int)eTransTypes.SalesReturn;
        public const int Purchase = (int)eTransTypes.Purchase;
        public const int PurchReturn = (int)eTransTypes.PurchaseReturn;

        public static class clsTransactionTypes
        {
            public const int tnRetailPurchase = (int)eTransTypes.Purchase;
            public const int tnHOPurchase = (int)eTransTypes.TransferInward;
            public const int tnRetailNakedPurchase = (int)eTransTypes.GoodsReceiveNote;
        }
    }
}
