namespace Inventory.BOL
{
    /// <summary>
    /// Working values of one price calculation: BLMstrPriceGroup derives the cost rate, margin,
    /// sales price or profit rate from the others in place. Rates are percentages.
    /// </summary>
    public class BOPriceCalculation
    {
        /// <summary>
        /// Calculation method: 1 markup on cost, 2 discount off MRP, 3 cost plus a share of the
        /// margin, 4 MRP minus a share of the margin.
        /// </summary>
        public byte PriceCalculation { get; set; }
        public double PurchasePrice { get; set; }
        public double ItemCostPrice { get; set; }
        public double CostRate { get; set; }
        public double MaxRetailPrice { get; set; }
        public double MarginAmount { get; set; }
        public double MarginRate { get; set; }
        public double ProfitRate { get; set; }
        public double ItemSalesPrice { get; set; }
    }
}
