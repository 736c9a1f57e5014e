/*
 * Opening stock row for one item batch in a given year: quantity, unit price and total amount.
 */
namespace Inventory.BOL
{
    public class BOMstrItemOpening
    {
        public int YearNumber { get; set; }
        public long ItemNumber { get; set; }
        public long BatchNumber { get; set; }
        public double ItemQuantity { get; set; }
        public double ItemUnitPrice { get; set; }
        public double ItemTotalAmount { get; set; }
    }
}
