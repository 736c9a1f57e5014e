namespace Inventory.BOL
{
    /// <summary>
    /// Ledger groups the sales screen filters its salesman and agent look-ups by; the numbers are
    /// the accounts groups Accounts.BOL.eAccGroups.Salesman (30) and Agents (29).
    /// </summary>
    public enum eLedgerGroup : byte
    {
        CommissionAgent = 29,
        PurchaseSalesRepresentative = 30
    }
}
