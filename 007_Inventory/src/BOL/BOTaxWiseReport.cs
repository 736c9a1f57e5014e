/*
 * Defines a tax-wise invoice row: identity and customer text, a trans-number range, overall sums,
 * and sets of taxable, CGST, SGST and IGST amounts keyed by a suffix. All members are settable
 * auto-properties with no calculation, so the overall sums and the suffixed sets are filled and
 * kept consistent by the caller. Unassigned amounts read 0.
 */
namespace Inventory.BOL
{
    public class BOTaxWiseReport
    {
        public long SlNumber { get; set; }
        /// <summary>
        /// InvoiceNumber is a string, unlike the long transaction numbers in other rows, so it may
        /// hold non-numeric text and sorts as text.
        /// </summary>
        public string InvoiceNumber { get; set; }
        public string TransactionDate { get; set; }
        public string SeriesName { get; set; }
        public string GSTNumber { get; set; }
        public string CustomerInfo { get; set; }
        public string CustomerName { get; set; }
        public string CustomerState { get; set; }
        /// <summary>
        /// These are a pair of long bounds, and nothing checks that the minimum is not above the
        /// maximum.
        /// </summary>
        public long MinOfTransNumber { get; set; }
        public long MaxOfTransNumber { get; set; }
        public double SumOfItemQuantity { get; set; }
        /// <summary>
        /// The unsuffixed sums are separate stored values, and nothing adds up the suffixed sets
        /// into them.
        /// </summary>
        public double SumOfItemNetAmount { get; set; }
        public double SumOfSalesTaxAmount { get; set; }
        public double SumOfKFCAmount { get; set; }
        public double SumOfCGSTAmount { get; set; }
        public double SumOfIGSTAmount { get; set; }
        public double SumOfSGSTAmount { get; set; }
        public double SumOfItemTotalAmount { get; set; }
        /// <summary>
        /// Suffix 0 has only a taxable amount, with no CGST, SGST or IGST member. The suffixes 1,
        /// 5, 12, 18, 28 and 025 each have all four members.
        /// </summary>
        public double SumOfTaxableAmount0 { get; set; }

        public double SumOfTaxableAmount1 { get; set; }
        public double SumOfCGSTAmount1 { get; set; }
        public double SumOfSGSTAmount1 { get; set; }
        public double SumOfIGSTAmount1 { get; set; }

        public double SumOfTaxableAmount5 { get; set; }
        public double SumOfCGSTAmount5 { get; set; }
        public double SumOfSGSTAmount5 { get; set; }
        public double SumOfIGSTAmount5 { get; set; }

        public double SumOfTaxableAmount12 { get; set; }
        public double SumOfCGSTAmount12 { get; set; }
        public double SumOfSGSTAmount12 { get; set; }
        public double SumOfIGSTAmount12 { get; set; }

        public double SumOfTaxableAmount18 { get; set; }
        public double SumOfCGSTAmount18 { get; set; }
        public double SumOfSGSTAmount18 { get; set; }
        public double SumOfIGSTAmount18 { get; set; }

        public double SumOfTaxableAmount28 { get; set; }
        public double SumOfCGSTAmount28 { get; set; }
        public double SumOfSGSTAmount28 { get; set; }
        public double SumOfIGSTAmount28 { get; set; }

        /// <summary>
        /// The 025 set follows the same four-member pattern as the others, and a row can hold
        /// values in several suffix sets at once.
        /// </summary>
        public double SumOfTaxableAmount025 { get; set; }
        public double SumOfCGSTAmount025 { get; set; }
        public double SumOfSGSTAmount025 { get; set; }
        public double SumOfIGSTAmount025 { get; set; }
    }
}
