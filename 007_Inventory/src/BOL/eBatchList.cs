/*
 * Byte-backed batch list choice: Latest is 1, and Stock takes the next value, 2.
 */
namespace Inventory.BOL
{
    public enum eBatchList : byte
    {
        Latest = 1,
        Stock
    }
}
