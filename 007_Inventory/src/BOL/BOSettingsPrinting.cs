/*
 * Holds the printing settings for one transaction type and series number. They cover the printer
 * and mode, the output file, copy counts, preview and dialog switches, header, caption and footer
 * text, number formatting, paper size, and which extra details to print. Almost every switch is a
 * byte rather than a bool. The class has no logic, so each value is used exactly as stored.
 */
namespace Inventory.BOL
{
    public class BOSettingsPrinting
    {
        public int TransTypeNumber { get; set; }
        public int SeriesNumber { get; set; }

        public string PrinterName { get; set; }
        public byte PrintingMode { get; set; }

        public string CounterName { get; set; }
        public string PrintFileName { get; set; }

        public byte PrintItemCount { get; set; }
        public byte PrintItemCountLast { get; set; }
        public byte PrintCopies { get; set; }
        /// <summary>
        /// PrintCopyList and PrintCopyCaptions are ints, unlike the byte PrintCopies, so they can
        /// hold values wider than 255.
        /// </summary>
        public int PrintCopyList { get; set; }
        public byte PrintShowPreview { get; set; }
        public byte ShowPrintDialog { get; set; }
        public byte PrintSeriesWise { get; set; }
        public byte PrintCounterWise { get; set; }

        public string PrintHeaderText { get; set; }
        public string PrintCaptionText { get; set; }
        public string PrintFooterText { get; set; }
        /// <summary>
        /// The prefix, digit count and postfix are stored as three separate parts, and nothing here
        /// joins them.
        /// </summary>
        public string FormatPrintPrefix { get; set; }
        public byte FormatPrintDigits { get; set; }
        public string FormatPrintPostfix { get; set; }
        public byte DynamicPaperSize { get; set; }
        public byte PrintGSTogether { get; set; }

        /// <summary>
        /// The paper size and the two dynamic heights are strings, not numbers.
        /// </summary>
        public string DefaultPaperSize { get; set; }
        public string DynamicHeightItem { get; set; }
        public string DynamicHeightTax { get; set; }
        public byte PrintServiceItem { get; set; }
        public byte PrintHSNSummary { get; set; }

        public byte PrintWithoutAsk { get; set; }
        public byte NeverPrintAndAsk { get; set; }
        public byte PrintLedgerBalance { get; set; }
        public byte PrintReceiptAmount { get; set; }
        public byte PrintPackingSlip { get; set; }
        public byte BestConsumeDesign { get; set; }
        public byte PrintPaymentMethods { get; set; }

        /// <summary>
        /// The DOS layout values are ints: the page width, the lines to skip and the lines to
        /// reverse.
        /// </summary>
        public int DOSPageWidth { get; set; }
        public int DOSSkipLines { get; set; }
        public int DOSReverseLines { get; set; }
        public int PrintCopyCaptions { get; set; }
        public byte PrintJoinInvSalesman { get; set; }
        public byte PrintJoinInvAreacode { get; set; }
        public byte PrintJoinItmSupplier { get; set; }
        public byte PrintJoinItmManufact { get; set; }
        public byte PrintJoinItmBrandGrp { get; set; }
    }

}
