/*
 * Describes the manufacturer master on MstrManufacture for BOMasterBasic, with fixed caption, key,
 * name and status columns and privilege number 11311. It keeps no state: every member is a
 * constant getter, so instances differ only in what the base class holds.
 */
using BasicTools.BOL;
using MasterTools.BOL;

namespace Inventory.BOL
{
    public class BOMstrManufacture : BOMasterBasic
    {
        #region Constructor ...
        public BOMstrManufacture() { }
        #endregion Constructor

        #region Declarations ...
        public override string MasterCaption
        {
            get { return "MANUFACTURE"; }
        }

        public override string MasterTableName
        {
            get { return "MstrManufacture"; }
        }

        public override string KeyField
        {
            get { return "ManufactureNumber"; }
        }

        public override string NameField
        {
            get { return "ManufactureName"; }
        }

        public override string StatusField
        {
            get { return "ManufactureStatus"; }
        }

        public override long PrivilegeNumber
        {
            get { return 11311; }
        }
        #endregion Declarations
    }
}
