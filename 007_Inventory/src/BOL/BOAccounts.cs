namespace Inventory.BOL
{
    /// <summary>
    /// Accounts values the Excel ledger import writes into a ledger: the opening balance side,
    /// whose name (DEBIT or CREDIT) is stored as the ledger's OpeningType.
    /// </summary>
    public class BOAccounts
    {
        public enum eOPENING_TYPE
        {
            DEBIT = 1,
            CREDIT = 2
        }
    }
}
