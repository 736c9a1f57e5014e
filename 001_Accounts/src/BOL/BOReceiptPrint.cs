/*
 * Flat set of values for printing one receipt. Most fields, the amount included, are strings ready
 * for the report; only the ledger balance is also kept as a number, next to its display text.
 */
namespace Accounts.BOL
{
    public class BOReceiptPrint
    {
        public int TransactionNumber { get; set; }

        public string TransactionDate { get; set; }

        public string CustomerName { get; set; }

        public string TransactionAmount { get; set; }

        public string TransactionRemarks { get; set; }

        public string CostCentreName { get; set; }

        public string LedgerName { get; set; }

        public string LedgerCode { get; set; }

        public string MemberName { get; set; }

        public string MemberCode { get; set; }

        public string AmountInWords { get; set; }

        public string LedgerBalanceText { get; set; }

        public double LedgerBalanceValue { get; set; }
    }
}
