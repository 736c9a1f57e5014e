/*
 * Byte-backed price grid columns from 0 to UpdatePrice at 18; ItemName is 1 and ItemCode is 2, the
 * reverse of eColPriceInward.
 */
namespace Inventory.BOL
{
    public enum eDgvColCalcPrice : byte
    {
        SlNumber = 0 , ItemName , ItemCode, UnitName, PurchPrice, CostPrice,
        MaximumRate, MaximumPrice, RetailRate, RetailPrice, MemberRate, MemberPrice,
        DealerRate, DealerPrice, BranchRate, BranchPrice, MinimumRate, MinimumPrice, 
        UpdatePrice,
    }
}
