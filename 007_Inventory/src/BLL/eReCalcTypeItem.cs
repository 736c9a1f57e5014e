/*
 * Defines four named item values, numbered explicitly from 1 to 4.
 */
namespace Inventory.BLL
{
    public enum eReCalcTypeItem
    {
        SeriesType = 1,
        PriceType = 2,
        InterState = 3,
        KFCEnable = 4
    }
}
