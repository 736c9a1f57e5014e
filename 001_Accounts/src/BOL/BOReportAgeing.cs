/*
 * Holds one ledger's row in an ageing report: its ageing days, total and balance amounts, a
 * remarks text, and a transaction date kept as a string.
 */
namespace Accounts.BOL
{
    public class BOReportAgeing
    {
        public long SlNumber { get; set; }
        public string LedgerName { get; set; }
        public int AgeingDays { get; set; }
        public double TotalAmount { get; set; }
        public double BalanceAmount { get; set; }
        public string AgeingRemarks { get; set; }
        public string TransactionDate { get; set; }
        /// <summary>
        /// Seven separate dues amounts, each named by a day band; this class neither fills them nor
        /// ties them to BalanceAmount.
        /// </summary>
        public double Dues15Days { get; set; }
        public double Dues30Days { get; set; }
        public double Dues45Days { get; set; }
        public double Dues60Days { get; set; }
        public double Dues75Days { get; set; }
        public double Dues90Days { get; set; }
        public double Dues90Above { get; set; }
    }
}
