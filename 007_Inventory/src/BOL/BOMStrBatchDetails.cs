/*
 * Batch detail record for table MstrBatchDetails, linking a batch to colour, size and brand
 * numbers. Its caption, table and key names are fixed getters.
 */
namespace Inventory.BOL
{
    public class BOMstrBatchDetails
    {
        public string MasterCaption { get { return "BATCHDETAILS"; } }
        public string MasterTableName { get { return "MstrBatchDetails"; } }
        public string KeyField { get { return "BatchDetailsNumber"; } }
        public bool EditMode { get; set; }
        public long BatchNumber { get; set; }
        public string BatchName { get; set; }
        public string BatchCode { get; set; }

        public int ColourNumber { get; set; }
        public int SizeNumber { get; set; }
        public int BrandNumber { get; set; }
    }
}
