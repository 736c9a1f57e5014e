/*
 * Defines a detailed sales-register row that extends BOReportPrint from TransTools.BOL. It adds
 * transaction, document, customer, ledger, item, pricing, tax and cost fields, all as settable
 * auto-properties with no calculation, so gross, discount, net, tax and total amounts are stored
 * independently. The dates are strings, so any ordering by them is text ordering.
 */
using TransTools.BOL;

namespace Inventory.BOL
{
    public class BOReportSalesRegister:BOReportPrint
    {
        public long SlNumber { get; set; }
        public long TransHeadNumber { get; set; }
        public long TransactionNumber { get; set; }
        public string TransactionDate { get; set; }
        public string DocumentNumber { get; set; }
        public string DocumentDate { get; set; }
        /// <summary>
        /// DocumentAmount is separate from the item-level amounts, so a document total and the sum
        /// of its item lines can differ without any check here.
        /// </summary>
        public double DocumentAmount { get; set; }
        public string CostCentreName { get; set; }
        public string CustomerName { get; set; }
        public string LedgerName { get; set; }
        public string ItemName { get; set; }
        public double MaxRetailPrice { get; set; }
        public double ItemUnitPrice { get; set; }
        public double ItemQuantity { get; set; }
        public double DiscQuantity { get; set; }
        public double GrossAmount { get; set; }
        public double ItemDiscAmount { get; set; }
        public double ItemNetAmount { get; set; }
        public double SalesTaxAmount { get; set; }
        public double ItemTotalAmount { get; set; }
        /// <summary>
        /// The cost-side values are stored apart from the sales amounts, so any margin must be
        /// worked out by the code that reads the row.
        /// </summary>
        public double ItemCostAmount { get; set; }
        public double ItemSalesPrice { get; set; }
        public double MasterSalesPrice { get; set; }
        public double CostPriceRate { get; set; }
    }
}
