/*
 * Holds one ledger row of a book statement, with opening, period and closing amounts each split
 * into separate debit and credit values.
 */
namespace Accounts.BOL
{
    public class BOBookStatement 
    {
        public long SlNumber { get; set; }
        public string LedgerName { get; set; }
        public double DebitOpening { get; set; }
        public double CreditOpening { get; set; }
        public double DebitAmount { get; set; }
        public double CreditAmount { get; set; }
        public double DebitClosing { get; set; }
        public double CreditClosing { get; set; }
    }
}
