namespace Inventory.BOL
{
    /// <summary>
    /// Report groups a report row's drill-down is sent by: the accounts reports (1) and the
    /// inventory reports (2, as BLReportInventory sets it).
    /// </summary>
    public enum eReportGroup : int
    {
        ACCOUNTS = 1,
        INVENTORY = 2
    }
}
