/*
 * Plain property-only row types for service reports; each derives from BOServiceReports, so every
 * row carries a SlNumber beside its own columns, with no logic or validation.
 */
using UserControls;

namespace ServiceInvoice.BOL
{
    /// <summary>
    /// Base of the four row classes below; it adds only the SlNumber column.
    /// </summary>
    public class BOServiceReports
    {
        public int SlNumber { get; set; }
    }

    public class BOTransGeneral : BOServiceReports
    {
        public double TransactionNumber { get; set; }

        /// <summary>
        /// Dates are held as text, so these classes do no date parsing or formatting.
        /// </summary>
        public string TransactionDate { get; set; }

        public string CustomerName { get; set; }

        public double TransactionAmount { get; set; }
    }

    public class BOTransService : BOServiceReports
    {
        public double TransactionNumber { get; set; }

        public string TransactionDate { get; set; }

        public string ItemName { get; set; }

        public double ServiceAmount { get; set; }

        public double TaxAmount { get; set; }

        /// <summary>
        /// Stored exactly as assigned; nothing here derives it from ServiceAmount and TaxAmount.
        /// </summary>
        public double TotalAmount { get; set; }
    }

    public class BOServiceSummary : BOServiceReports
    {
        public string ItemName { get; set; }

        public double ServiceAmount { get; set; }

        public double TaxAmount { get; set; }

        public double TotalAmount { get; set; }
    }

    public class BOCustomerSummary : BOServiceReports
    {
        public string CustomerName { get; set; }

        public double TransactionAmount { get; set; }
    }
}
