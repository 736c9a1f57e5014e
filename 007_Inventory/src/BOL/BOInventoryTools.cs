/*
 * Plain property containers with no methods of their own: a base class holds a transaction type
 * number and a start and stop date, three subclasses add fields for stock, invoice and tax
 * recalculation, and a separate class holds an invoice's amounts.
 */
using System;

namespace Inventory.BOL
{
    public class BOInventoryTools
    {
        public int TransTypeNumber { get; set; }
        /// <summary>
        /// Dates are kept as strings, so no date format or start-before-stop order is enforced
        /// here.
        /// </summary>
        public string TransDateStart { get; set; }
        public string TransDateStop { get; set; }
    }

    public class BOStockRecalculate : BOInventoryTools
    {
        public byte StockAction { get; set; }
    }

    public class BOInvoiceRecalculate : BOInventoryTools
    {
        public int SeriesNumber { get; set; }
        public int AccountType { get; set; }
        public double GSTRate { get; set; }
        public int GroupTypeNumber { get; set; }
        public int GroupItemNumber { get; set; }
        public int PriceTypeNumber { get; set; }
        public double DiscountRate { get; set; }
        public double NetAmount { get; set; }
    }

    public class BOTaxRecalculate : BOInventoryTools
    {
        public int SeriesNumber { get; set; }
        public int EntryTypeValue { get; set; }
        public double TaxRateOld { get; set; }
        public double TaxRateNew { get; set; }
        public Boolean CheckTaxRate { get; set; }
    }

    /// <summary>
    /// Does not derive from BOInventoryTools, so it carries no transaction type or date range.
    /// </summary>
    public class BOInvoiceCurrentValue
    {
        public double GrossAmount { get; set; }
        public double NetAmount { get; set; }
        public double TaxAmount { get; set; }
        public double CessAmount { get; set; }
        public double TotalAmount { get; set; }
    }
}
