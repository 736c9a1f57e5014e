/*
 * Holds the print configuration for one transaction type and series: printer and output choices,
 * copy, preview and dialog switches, and header, caption and footer texts. The last three values
 * control how invoice numbers are formatted for printing.
 */
namespace ServiceInvoice.BOL
{
    public class BOConfigPrintSettings
    {
        public int TransTypeNumber { get; set; }
        public int SeriesNumber { get; set; }

        public string PrinterName { get; set; }
        public byte PrintingMode { get; set; }
        public string PrintFileName { get; set; }
        public byte PrintItemCount { get; set; }
        public byte PrintItemCountLast { get; set; }
        public byte PrintCopies { get; set; }
        public byte PrintShowPreview { get; set; }
        public byte ShowPrintDialog { get; set; }
        public byte PrintSeriesWise { get; set; }
        public string PrintHeaderText { get; set; }
        public string PrintCaptionText { get; set; }
        public string PrintFooterText { get; set; }

        public string FormatPrintPrefix { get; set; }
        public byte FormatPrintDigits { get; set; }
        public string FormatPrintPostfix { get; set; }
    }
}
