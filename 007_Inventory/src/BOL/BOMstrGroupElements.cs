/*
 * Describes the group elements master on MstrGroupElements, a grouped master whose parent is a
 * group type. The constructor sets Group to a BOMstrGroupTypes, and GroupField names
 * GroupTypeNumber, the same column BOMstrGroupTypes uses as its key. There is no PrivilegeNumber
 * override, so the inherited value applies.
 */
using BasicTools.BOL;
using MasterTools.BOL;

namespace Inventory.BOL
{
    public class BOMstrGroupElements : BOMasterGroup
    {
        #region Constructor ...
        public BOMstrGroupElements() 
        {
            this.Group = new BOMstrGroupTypes();
        }
        #endregion Constructor

        #region Declarations ...
        public override string MasterCaption
        {
            get { return "GROUPELEMENTS"; }
        }

        public override string MasterTableName
        {
            get { return "MstrGroupElements"; }
        }

        public override string KeyField
        {
            get { return "GroupElementNumber"; }
        }

        public override string NameField
        {
            get { return "GroupElementName"; }
        }

        public override string StatusField
        {
            get { return "GroupElementStatus"; }
        }

        public override string CodeField
        {
            get { return "GroupElementCode"; }
        }

        public override string RemarkField
        {
            get { return "GroupElementRemarks"; }
        }

        public override string GroupField
        {
            get { return "GroupTypeNumber"; }
        }

        /// <summary>
        /// Holds the parent group type number as a value; GroupField only names that column.
        /// </summary>
        public int GroupTypeNumber { get; set; }

        public long CompSizeQtyColour { get; set; }
        #endregion Declarations
    }
}
