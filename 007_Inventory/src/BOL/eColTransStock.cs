/*
 * Stock grid columns run from 8 to ItemNumber at 21; Quantity is 11 here, not 10 as in the sales
 * grid.
 */
namespace Inventory.BOL
{

    /// <summary>Columns Index of Stock Transaction</summary>
    public enum eColTransStock : int
    {
        MRPrice = 8, CurrentStock, PhysicalStock, Quantity, UnitPrice, GrossAmount, GSTRate,
        CessRate, WastageRate,PackingRate, OtherExpRate,
        ItemCostRate, ItemCostAmount, ItemNumber
    }
}
