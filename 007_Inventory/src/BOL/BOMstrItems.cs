namespace Inventory.BOL
{
    /// <summary>
    /// Full item record on the MstrItems table. Every name, status, code and remark field maps to
    /// an Item column here.
    /// </summary>
    public class BOMstrItems : BOMstrItemPrice
    {
        public override string MasterCaption { get { return "ITEMS"; } }
        public override string MasterTableName { get { return "MstrItems"; } }
        public override string KeyField { get { return "ItemNumber"; } }
        public override string NameField { get { return "ItemName"; } }
        public override string StatusField { get { return "ItemStatus"; } }
        public override string CodeField { get { return "ItemCode"; } }
        public override string RemarkField { get { return "ItemRemarks"; } }
        /// <summary>
        /// CategoryNumber, ItemGroupNumber and BrandNumber hold group numbers rather than names.
        /// </summary>
        public int CategoryNumber { get; set; }
        public int ItemGroupNumber { get; set; }
        public int BrandNumber { get; set; }

        public string PrintName { get; set; }
        public string BarPrintName { get; set; }
        
    }
}
