/*
 * Group kind codes in which some names share values: ItemBoxes equals SizeGroup (25), ItemStatus
 * equals ColourGroup (26), and GSTRate equals ItemGroupType (31).
 */
namespace Inventory.BOL
{
    public enum eGroupType : int
    {
        ItemGroup = 1, Category, PriceGroup, CategoryGroup = 35, HSNCode = 4, SizeGroup = 25, ColourGroup, BrandGroup, CreditCard = 14,
        Manufacture = 8, Series, Supplier, AreaCode, StateCode, ItemBoxes=25, ItemStatus, GSTRate = 31, ItemGroupType=31, ItemGroupElements , StockPoint=112
    }
}
