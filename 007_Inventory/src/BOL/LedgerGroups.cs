namespace Inventory
{
    /// <summary>
    /// Ledger groups that the counter reports pick ledgers by: the cash counters are group 11.
    /// </summary>
    public enum LedgerGroups : int
    {
        Counters = 11
    }
}
