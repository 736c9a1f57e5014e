/*
 * Holds an item number with its old and new basic unit numbers.
 */
namespace Inventory.BOL
{
    public class BOItemBasicUnitEditing
    {
        public long ItemNumber { get; set; }
        public int UnitNumberOld { get; set; }
        public int UnitNumberNew { get; set; }
    }
}
