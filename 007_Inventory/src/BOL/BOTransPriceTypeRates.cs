/*
 * Holds four figures for one price type: the unit price and its discount, commission and incentive
 * rates.
 */
namespace Inventory.BOL
{
    public class BOTransPriceTypeRates
    {
        public double UnitPrice { get; set; }
        public double DiscRate { get; set; }
        public double CommRate { get; set; }
        public double IncenRate { get; set; }
    }
}
