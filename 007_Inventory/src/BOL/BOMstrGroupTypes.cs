/*
 * Describes the group types master on MstrGroupTypes with a caption and key, name and status
 * columns, and nothing else. It has no code or remark columns and no PrivilegeNumber override, so
 * inherited values apply. BOMstrGroupElements uses it as its Group.
 */
using BasicTools.BOL;
using MasterTools.BOL;

namespace Inventory.BOL
{
    public class BOMstrGroupTypes : BOMasterBasic
    {
        #region Constructor ...
        public BOMstrGroupTypes() { }
        #endregion Constructor

        #region Declarations ...
        public override string MasterCaption
        {
            get { return "GROUPTYPES"; }
        }

        public override string MasterTableName
        {
            get { return "MstrGroupTypes"; }
        }

        public override string KeyField
        {
            get { return "GroupTypeNumber"; }
        }

        public override string NameField
        {
            get { return "GroupTypeName"; }
        }

        public override string StatusField
        {
            get { return "GroupTypeStatus"; }
        }
        #endregion Declarations
    }
}
