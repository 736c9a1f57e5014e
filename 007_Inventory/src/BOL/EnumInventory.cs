using BasicTools.BOL;

namespace Inventory.BOL
{
    /// <summary>
    /// Inventory numbers under the names the textile batch rules use: the batch type option
    /// (eBatchType) and the transaction types, where a load-in receipt is the goods receive note
    /// that a purchase imports.
    /// </summary>
    public static class EnumInventory
    {
        public enum ItemBatchType : int
        {
            Textile = eBatchType.Textile
        }

        public enum TransactionType : int
        {
            MPurchase = eTransTypes.Purchase,
            MRecLoadIn = eTransTypes.GoodsReceiveNote
        }
    }
}
