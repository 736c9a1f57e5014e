using MasterTools.BOL;

namespace Inventory.BOL
{
    /// <summary>
    /// Size group master of items, stored in MstrSizeGroup.
    /// </summary>
    public class BOMstrSizeGroup : BOMasterBasic
    {
        public override string MasterCaption
        {
            get { return "SIZE GROUPS"; }
        }

        public override string MasterTableName
        {
            get { return "MstrSizeGroup"; }
        }

        public override string KeyField
        {
            get { return "SizeNumber"; }
        }

        public override string NameField
        {
            get { return "SizeName"; }
        }

        public override string StatusField
        {
            get { return "SizeStatus"; }
        }
    }
}
