namespace Inventory.BOL
{
    /// <summary>
    /// An item's price group and calculation method as read from MstrItems and MstrPriceGroup.
    /// </summary>
    public class BOPriceCalcNumber
    {
        public long ItemNumber { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public int GroupNumber { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// The item's own calculation method; GroupCalculation is the one of its price group.
        /// </summary>
        public byte PriceCalculation { get; set; }
        public byte GroupCalculation { get; set; }
    }
}
