namespace Inventory.BOL
{
    /// <summary>
    /// Working values of one price adjustment on the price modification screen: the price in
    /// UnitSalesPrice is raised or lowered by ProfitRate (a percentage) from the base that
    /// ePriceAdjust selects (cost price, max retail price or the price itself).
    /// </summary>
    public class BOPriceAdjust
    {
        public double ProfitRate { get; set; }
        public double ItemCostPrice { get; set; }
        public double MaxRetailPrice { get; set; }
        public double UnitSalesPrice { get; set; }
    }
}
