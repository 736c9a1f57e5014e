namespace Accounts.BOL
{
    /// <summary>
    /// Opening balance of one ledger for one year (MstrLedgerOpening).
    /// </summary>
    public class BOMstrLedgerOpening
    {
        public long LedgerNumber { get; set; }
        public int YearNumber { get; set; }
        public double DebitAmount { get; set; }
        public double CreditAmount { get; set; }
    }
}
