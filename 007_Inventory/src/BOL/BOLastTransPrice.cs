/*
 * Plain data holder keyed by transaction type, head, ledger and item. It carries two parallel sets
 * of five price figures, one set suffixed _Latest and one _Suplier; nothing here computes or
 * compares them.
 */
namespace Inventory.BOL
{
    public class BOLastTransPrice
    {
        public int TransTypeNumber { get; set; }
        public long TransHeadNumber { get; set; }
        public long LedgerNumber { get; set; }
        public long ItemNumber { get; set; }

        public double MRPrice_Latest { get; set; }
        public double Purchase_Latest { get; set; }
        public double ItemCost_Latest { get; set; }
        public double DiscRate_Latest { get; set; }
        public double SalesPrice_Latest { get; set; }

        public double MRPrice_Suplier { get; set; }
        public double Purchase_Suplier { get; set; }
        public double ItemCost_Suplier { get; set; }
        public double DiscRate_Suplier { get; set; }
        public double SalesPrice_Suplier { get; set; }
    }
}
