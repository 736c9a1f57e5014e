using TransTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// One line of a ledger voucher (TransLedgerDetails): the book and head ledgers it moves an
    /// amount between, as a receipt or a payment of the book.
    /// </summary>
    public class BOTransLedgerDetails : BOTransDetails
    {
        public override string TransactionName { get { return "LEDGERDETAILS"; } }
        public override string TransactionTableName { get { return "TransLedgerHead"; } }
        public override string TransDetailsTableName { get { return "TransLedgerDetails"; } }
        public override string KeyColumnName { get { return "TransHeadNumber"; } }

        public int TransSerialNumber { get; set; }
        public string ReconcileDate { get; set; }
        public long LedgerNumberBook { get; set; }
        public long LedgerNumberHead { get; set; }
        public long CustomerNumber { get; set; }
        public long MemberNumber { get; set; }
        public string TransNarration { get; set; }
        public double ReceiptAmount { get; set; }
        public double PaymentAmount { get; set; }
    }
}
