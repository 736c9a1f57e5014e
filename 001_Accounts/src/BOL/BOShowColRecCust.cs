namespace Accounts.BOL
{
    /// <summary>
    /// Filter for the customers to collect from: those billed on TransactionDate, optionally of
    /// one salesman (LedgerNumberGroup) and one area.
    /// </summary>
    public class BOShowColRecCust
    {
        public string TransactionDate { get; set; }
        public long LedgerNumberGroup { get; set; }
        public long AreaCodeNumber { get; set; }
    }
}
