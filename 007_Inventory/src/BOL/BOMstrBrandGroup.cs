/*
 * Supplies the names a generic BOMasterDetail master needs for brand groups: the upper-case
 * caption, the table MstrBrandGroup and its key, name, status, code and remark columns, all
 * prefixed Brand. Each override returns a fixed string, so a renamed table column must be changed
 * here to match.
 */
using MasterTools.BOL;

namespace Inventory.BOL
{
    /// <summary>
    /// Brand group master of items, stored in MstrBrandGroup.
    /// </summary>
    public class BOMstrBrandGroup : BOMasterDetail
    {
        public override string MasterCaption
        {
            get { return "BRAND GROUPS"; }
        }

        public override string MasterTableName
        {
            get { return "MstrBrandGroup"; }
        }

        public override string KeyField
        {
            get { return "BrandNumber"; }
        }

        public override string NameField
        {
            get { return "BrandName"; }
        }

        public override string StatusField
        {
            get { return "BrandStatus"; }
        }

        public override string CodeField
        {
            get { return "BrandCode"; }
        }

        public override string RemarkField
        {
            get { return "BrandRemarks"; }
        }
    }
}
