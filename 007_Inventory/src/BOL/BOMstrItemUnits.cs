namespace Inventory.BOL
{
    /// <summary>
    /// One extra unit of an item, stored in MstrItemUnits: BasicQuantity of the basic unit make
    /// SecondQuantity of this unit.
    /// </summary>
    public class BOMstrItemUnits
    {
        /// <summary>
        /// True for rows read back from MstrItemUnits; saving such a list first deletes the item's
        /// stored units.
        /// </summary>
        public bool EditMode { get; set; }
        public long ItemUnitNumber { get; set; }
        public long ItemNumber { get; set; }
        public int UnitNumber { get; set; }
        public string UnitName { get; set; }
        public double BasicQuantity { get; set; }
        public double SecondQuantity { get; set; }
        public string ItemUnitCode { get; set; }
    }
}
