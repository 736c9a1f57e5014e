/*
 * Item code layer mapped to MstrItemCodes with CodeNumber as key, adding a code type and BAR, EAN
 * and PLU codes to the basic item fields.
 */
namespace Inventory.BOL
{
    public class BOMstrItemCodes : BOMstrItemBasic
    {
        public override string MasterCaption { get { return "ITEMCODES"; } }
        public override string MasterTableName { get { return "MstrItemCodes"; } }
        public override string KeyField { get { return "CodeNumber"; } }
        public long CodeNumber { get; set; }
        public int CodeType { get; set; }
        public string BARCode { get; set; }
        public string EANCode { get; set; }
        public string PLUCode { get; set; }
    }
}
