/*
 * Group codes: ItemGroup is 22, Category takes the next value, 23, and CategoryGroup is 35.
 */
namespace Inventory.BOL
{
    public enum eGroupBasic : int
    {
        ItemGroup = 22, Category, CategoryGroup = 35
    }
}
