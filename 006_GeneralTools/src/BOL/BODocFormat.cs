/*
 * Holds the pieces of a formatted document number: the number, print digit count, year and series
 * codes, and print prefix and postfix.
 */
namespace GeneralTools.BOL
{
    public class BODocFormat
    {
        public string InvoiceNumber { get; set; }
        public byte PrintDigits { get; set; }
        public string YearCode { get; set; }
        public string SeriesCode { get; set; }
        public string PrintPrefix { get; set; }
        public string PrintPostfix { get; set; }
    }
}
