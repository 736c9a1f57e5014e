/*
 * Byte-backed scheme grid columns numbered from 0 in declaration order; Description is the last,
 * at 15.
 */
namespace Inventory.BOL
{
    /// <summary>Spread Columns Index of Scheme Master</summary>
    public enum eColsScheme : byte
    {
        SlNumber = 0, ItemCode, ItemName, MaxPrice, SalePrice,
        ItemGroup, MinQuantity, MaxQuantity, MinInvAmount, MaxInvAmount, OfferItem,
        ItemDiscRate, DiscountPrice, DiscQuantity, TransDiscRate, Description
    }

}
