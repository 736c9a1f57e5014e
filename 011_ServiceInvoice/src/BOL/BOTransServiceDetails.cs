using TransTools.BOL;

namespace ServiceInvoice.BOL
{
    /// <summary>
    /// One service line of a service transaction (and of the service part of sales and purchase
    /// bills): the service, quantity and rates, and the amounts BLTransServiceDetails works out
    /// from them (gross, discount, net, GST split, cess, flood cess, total).
    /// </summary>
    public class BOTransServiceDetails : BOTransDetails
    {
        public long ServiceNumber { get; set; }
        public string ServiceCode { get; set; }
        public string ServiceName { get; set; }
        public string HSNCode { get; set; }

        public double ItemQuantity { get; set; }
        /// <summary>
        /// Rate with tax (inclusive); ItemUnitRate is the rate without tax.
        /// </summary>
        public double ItemNetRate { get; set; }
        public double ItemUnitRate { get; set; }
        public double GrossAmount { get; set; }
        public double ItemDiscRate { get; set; }
        public double ItemDiscAmount { get; set; }
        public double ItemNetAmount { get; set; }
        /// <summary>
        /// GST rate and amount, stored in the SalesTaxRate and SalesTaxAmount columns.
        /// </summary>
        public double ItemTaxRate { get; set; }
        public double ItemTaxAmount { get; set; }
        public double ItemCessRate { get; set; }
        public double ItemCessAmount { get; set; }
        public double ItemKFCRate { get; set; }
        public double ItemKFCAmount { get; set; }
        public double ItemTotalAmount { get; set; }

        public double IGSTRate { get; set; }
        public double IGSTAmount { get; set; }
        public double CGSTRate { get; set; }
        public double CGSTAmount { get; set; }
        public double SGSTRate { get; set; }
        public double SGSTAmount { get; set; }

        /// <summary>
        /// The service master's rates, kept so that the calculation can zero the live rates (series
        /// type 2, flood cess off) and put them back.
        /// </summary>
        public double TaxRateCache { get; set; }
        public double CessRateCache { get; set; }
        public double KFCRateCache { get; set; }
        public double MasterCessRate { get; set; }
    }
}
