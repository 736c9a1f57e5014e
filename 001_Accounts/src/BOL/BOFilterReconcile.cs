namespace Accounts.BOL
{
    /// <summary>
    /// Filter of the bank reconciliation list: one book (and optionally one head) of one voucher
    /// type between two "dd/MMM/yyyy" dates. SearchDateNumber picks the date column (1 transaction,
    /// 2 cheque, 3 reconcile date) and SearchReconcile the rows (1 all, 2 not passed, 3 passed),
    /// as eSearchDate and eSearchReconcile number them.
    /// </summary>
    public class BOFilterReconcile
    {
        public int TransTypeNumber { get; set; }
        public string StartDate { get; set; }
        public string StopDate { get; set; }
        public long LedgerNumberBook { get; set; }
        public long LedgerNumberHead { get; set; }
        public byte SearchDateNumber { get; set; }
        public byte SearchReconcile { get; set; }
    }
}
