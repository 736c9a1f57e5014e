/*
 * Byte-backed amount field keys numbered 1 to 8, from UnitPrice through TotalAmount in declaration
 * order.
 */
namespace Inventory.BOL
{
    public enum eAmtDecPoints : byte
    {
        UnitPrice = 1,
        GrossAmount = 2,
        DiscRate = 3,
        DiscAmount = 4,
        NetAmount = 5,
        TaxRate = 6,
        TaxAmount = 7,
        TotalAmount = 8
    }
}
