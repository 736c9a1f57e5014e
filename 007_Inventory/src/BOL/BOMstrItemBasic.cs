/*
 * Basic item layer over the batch layer, mapped to table MstrItems, adding HSN code, tax and cess
 * rates, basic unit and volume settings.
 */
namespace Inventory.BOL
{
    public class BOMstrItemBasic : BOMstrItemBatch
    {
        public override string MasterCaption { get { return "ITEM BASIC"; } }
        public override string MasterTableName { get { return "MstrItems"; } }
        public override string KeyField { get { return "ItemNumber"; } }
        public override string NameField { get { return "ItemName"; } }
        /// <summary>
        /// Replaces the 11302 of BOMstrItemBatch with 11301, which BOMstrItemCodes,
        /// BOMstrItemPrice, BOMstrItems and BOMstrItemDetails then inherit.
        /// </summary>
        public override long PrivilegeNumber { get { return 11301L; } }

        public long HSNNumber { get; set; }
        public string HSNCode { get; set; }
        public double GSTRate { get; set; }
        public double KFCRate { get; set; }
        public double CessRate { get; set; }
        public double AddCess { get; set; }
        public string ItemRemarks { get; set; }
        public int UnitNumberBasic { get; set; }
        public string UnitCodeBasic { get; set; }
        public double VolumeQuantity { get; set; }
        /// <summary>
        /// Hides BOUnitBasic.AvoidFraction; which value is read depends on the static type of the
        /// reference.
        /// </summary>
        public byte AvoidFraction { get; set; }
    }
}
