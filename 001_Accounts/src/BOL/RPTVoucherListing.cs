/*
 * Holds one voucher listing row: a date kept as text, book and head ledger names, remarks, and a
 * single transaction amount.
 */
namespace Accounts.BOL
{
    public class RPTVoucherListing 
    {   
        public long SlNumber { get; set; }
        public string TransactionDate { get; set; }
        public string LedgerNameBook { get; set; }
        public string LedgerNameHead { get; set; }
        public string TransactionRemarks { get; set; }
        public double TransactionAmount { get; set; }
    }
}
