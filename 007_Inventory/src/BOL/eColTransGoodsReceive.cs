/*
 * Columns run from 0 in declaration order to ItemNumber at 20; unlike in the purchase grid,
 * MRPrice is 6 and Quantity is 7.
 */
namespace Inventory.BOL
{
    /// <summary>Columns Index of Goods Received Note</summary>
    public enum eColTransGoodsReceive 
    {
        SlNumber = 0, ItemCode, ItemName, BatchCode ,BatchName, UnitCode, MRPrice, Quantity, UnitPrice,
        GrossAmount, DiscRate, DiscAmount , NetAmount ,GSTRate, GSTAmount, TotalAmount, CostRate, CostAmount,
        RetailPrice, DealerPrice, ItemNumber
    }
}
