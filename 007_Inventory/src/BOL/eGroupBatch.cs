/*
 * Group codes; BrandGroup follows ColourGroup as 27, and Supplier follows PriceGroup as 29.
 */
namespace Inventory.BOL
{
   public enum eGroupBatch : int
    {
        ItemMaster= 21,  ColourGroup = 26, BrandGroup, SizeGroup = 25, PriceGroup = 28, Supplier , HSNCode = 6
    }
}
