/*
 * Group codes 1 to 4, equal to eGroupType's ItemGroup, Category, PriceGroup and HSNCode.
 */
namespace Inventory.BOL
{
    public enum eGroupMain : int
    {
        ItemGroup = 1, Category, PriceGroup, HSNCode
    }
}
