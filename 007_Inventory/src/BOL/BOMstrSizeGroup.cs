/*
 * Supplies the names a generic BOMasterDetail master needs for size groups: the upper-case
 * caption, the table MstrSizeGroup and its key, name, status, code and remark columns, all
 * prefixed Size. Each override returns a fixed string, so a renamed table column must be changed
 * here to match.
 */
using MasterTools.BOL;

namespace Inventory.BOL
{
    /// <summary>
    /// Size group master of items, stored in MstrSizeGroup.
    /// </summary>
    public class BOMstrSizeGroup : BOMasterDetail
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

        public override string CodeField
        {
            get { return "SizeCode"; }
        }

        public override string RemarkField
        {
            get { return "SizeRemarks"; }
        }
    }
}
