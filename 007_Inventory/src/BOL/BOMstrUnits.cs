/*
 * Describes the units master on MstrUnits with fixed caption, key, name and status columns and
 * privilege number 11303. The code, remarks, fraction flag and unit type are plain properties
 * rather than column-name overrides. No constructor is declared, so the default one is used.
 */
using BasicTools.BOL;
using MasterTools.BOL;

namespace Inventory.BOL
{
    public class BOMstrUnits : BOMasterBasic
    {
        #region Declarations ...
        public override string MasterCaption
        {
            get { return "UNITS"; }
        }

        public override string MasterTableName
        {
            get { return "MstrUnits"; }
        }

        public override string KeyField
        {
            get { return "UnitNumber"; }
        }

        public override string NameField
        {
            get { return "UnitName"; }
        }

        public override string StatusField
        {
            get { return "UnitStatus"; }
        }

        public override long PrivilegeNumber
        {
            get { return 11303; }
        }

        public string UnitCode { get; set; }

        public string UnitRemarks { get; set; }

        public byte AvoidFraction { get; set; }

        public int UnitTypeNumber { get; set; }
        #endregion Declarations
    }
}
