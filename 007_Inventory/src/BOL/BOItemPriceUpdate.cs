/*
 * Carries the settings for a price update tied to one transaction and supplier ledger: which
 * transaction it is, whether it is in edit mode, and whether item rates, item prices or both are
 * to be updated.
 */
namespace Inventory.BOL
{
    public class BOItemPriceUpdate
    {
        public int TransTypeNumber { get; set; }
        public long TransHeadNumber { get; set; }
        public long LedgerNumber { get; set; }
        public string SupplierName { get; set; }
        public bool EditMode { get; set; }
        public bool UpdateItemRate { get; set; }
        public bool UpdateItemPrice { get; set; }
        public long TransactionNumber { get; set; }
        public string TransactionDate { get; set; }
    }
}
