/*
 * Each row pairs a debit-side ledger and a credit-side ledger with their amounts, and carries two
 * serial numbers plus separate debit and credit numbers.
 */
namespace Accounts.BOL
{
   public class BOReportProfitLoss
    {
        public long SlNumber { get; set; }
        public long SlNumber2 { get; set; }
        public long DebitNumber { get; set; }
        public long CreditNumber { get; set; }
        public string DebitLedger { get; set; }
        public string CreditLedger { get; set; }
        public double DebitAmount { get; set; }
        public double CreditAmount { get; set; }
    }
}
