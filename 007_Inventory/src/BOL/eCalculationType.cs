namespace Inventory.BOL
{
    /// <summary>Grid whose amounts CalculateColumnTotal refreshes: 1 items, 2 services.</summary>
    public enum eCalculationType : byte
    {
        ItemValues = 1, ServiceAmounts = 2
    }
}
