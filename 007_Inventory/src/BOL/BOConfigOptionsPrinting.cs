/*
 * Master record for a print option. It ties a series and transaction type to a printer, counter,
 * print design, item count, copy list and dynamic paper heights. The overrides give BOMasterBasic
 * fixed names: the caption CONFIGOPTIONSPRINTING, the table ConfigOptionsPrinting, and its
 * OptionNumber, OptionName and OptionStatus columns.
 */
namespace Inventory.BOL
{
    public class BOConfigOptionsPrinting : MasterTools.BOL.BOMasterBasic
    {
        public override string MasterCaption
        {
            get { return "CONFIGOPTIONSPRINTING"; }
        }
        public override string MasterTableName
        {
            get { return "ConfigOptionsPrinting"; }
        }
        public override string KeyField
        {
            get { return "OptionNumber"; }
        }
        public override string NameField
        {
            get { return "OptionName"; }
        }
        public override string StatusField
        {
            get { return "OptionStatus"; }
        }

        public int SeriesNumber { get; set; }
        public int TransTypeNumber { get; set; }
        public byte PrintTypeNumber { get; set; }
        public byte PrintModeNumber { get; set; }
        public string PrinterName { get; set; }
        public string CounterName { get; set; }

        public string PrintDesignName { get; set; }
        public int PrintItemCount { get; set; }
        public int PrintCopyList { get; set; }

        /// <summary>
        /// InvoiceDocument has its own paper-size and height members. Values set here do not reach
        /// it unless code copies them across.
        /// </summary>
        public byte DynamicPaperSize { get; set; }
        public double DynamicPaperHight { get; set; }
        public double DynamicItemHeight { get; set; }
        public double DynamicTaxHeight { get; set; }
    } 
}
