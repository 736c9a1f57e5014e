/*
 * Inward price grid columns numbered from 0 in declaration order, ending with ItemNumber at 21, so
 * inserting a name shifts every later index.
 */
namespace Inventory.BOL
{
    /// <summary>Price Update in Inward Grid</summary>
    public enum eColPriceInward 
    {
        SlNumber = 0, ItemCode ,  ItemName, UnitName, InwardPrice, CostRate, CostAmount, MRPRate,  MaxPrice, RetailRate,  RetailPrice, MemberRate,  MemberPrice, DealerRate,  DealerPrice, BranchRate, BranchPrice, MOPRate, MinPrice, UpdatePrice, UnitQuantity, ItemNumber
    }
}
