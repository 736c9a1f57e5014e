/*
 * Unit layer of the item master chain, mapped to MstrItemUnits with ItemUnitNumber as key, holding
 * unit code, status, type and basic quantity. It sets privilege 11303, which BOMstrItemBatch then
 * replaces.
 */
namespace Inventory.BOL
{
    public class BOUnitBasic : BOItems
    {
        public override string MasterCaption { get { return "ITEMUNITS"; } }
        public override string MasterTableName { get { return "MstrItemUnits"; } }
        public override string KeyField { get { return "ItemUnitNumber"; } }
        public override long PrivilegeNumber { get { return 11303L; } }

        public int UnitNumber { get; set; }
        public string UnitName { get; set; }
        public byte UnitStatus { get; set; }
        public string UnitCode { get; set; }
        public string UnitRemarks { get; set; }
        public byte AvoidFraction { get; set; }
        public int UnitTypeNumber { get; set; }
        public double BasicQuantity { get; set; }

    }
}
