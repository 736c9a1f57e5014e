/*
 * Byte-backed counter account types: Cash is 1 and Card is 3, leaving 2 unassigned.
 */
namespace Inventory.BOL
{
    public enum eAccTypeCounter : byte
    {
        Cash = 1,
        Card = 3
    }
}
