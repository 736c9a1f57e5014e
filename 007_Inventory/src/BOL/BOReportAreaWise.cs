/*
 * Defines a row for area-wise item sales that extends BOReportPrint from TransTools.BOL, so each
 * row carries that base type's members plus its own customer, area, price, quantity and gross
 * fields.
 */
using TransTools.BOL;

namespace Inventory.BOL
{
    public class BOReportAreaWise:BOReportPrint
    {
        public long SlNumber { get; set; }
        public string TransactionDate { get; set; }
        public long TransactionNumber { get; set; }
        public string CustomerName { get; set; }
        public string CustomerPhone { get; set; }
        public string AreaCodeName { get; set; }
        public double ItemUnitPrice { get; set; }
        public string ItemName { get; set; }
        public double ItemQuantity { get; set; }
        public double GrossAmount { get; set; }
        /// <summary>
        /// The body is empty, so building a row does only what the parameterless base constructor
        /// does.
        /// </summary>
        public BOReportAreaWise()
            :base()
        {

        }
    }
}
