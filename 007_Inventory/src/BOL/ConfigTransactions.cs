namespace AccConfigApps.BOL
{
    /// <summary>
    /// Masters the data import reads from another package and writes here, numbered in the order
    /// they are imported (groups and units before the items and ledgers that use them).
    /// </summary>
    public enum ConfigTransactions
    {
        Category = 1, Group, Unit, Manufacture, Brand, HSNCode, AreaCode, GroupLedger, Accounts, AccOpening, Item, Batch, CompanyFinance, CreditCard
    }
}
