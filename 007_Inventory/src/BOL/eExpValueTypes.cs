/*
 * Byte-backed value kinds numbered 1 to 6, from DiscountRate to StockLevels.
 */
namespace Inventory.BOL
{
    public enum eExpValueTypes : byte
    {
        DiscountRate = 1,
        IncentiveRate,
        CommissionRate,
        ProfitRate,
        ExpenseValues,
        StockLevels
    }
}
