/*
 * Supplies the names a generic BOMasterDetail master needs for colour groups: the upper-case
 * caption, the table MstrColourGroup and its key, name, status, code and remark columns, all
 * prefixed Colour. Each override returns a fixed string, so a renamed table column must be changed
 * here to match.
 */
using MasterTools.BOL;

namespace Inventory.BOL
{
    /// <summary>
    /// Colour group master of items, stored in MstrColourGroup.
    /// </summary>
    public class BOMstrColourGroup : BOMasterDetail
    {
        public override string MasterCaption
        {
            get { return "COLOUR GROUPS"; }
        }

        public override string MasterTableName
        {
            get { return "MstrColourGroup"; }
        }

        public override string KeyField
        {
            get { return "ColourNumber"; }
        }

        public override string NameField
        {
            get { return "ColourName"; }
        }

        public override string StatusField
        {
            get { return "ColourStatus"; }
        }

        public override string CodeField
        {
            get { return "ColourCode"; }
        }

        public override string RemarkField
        {
            get { return "ColourRemarks"; }
        }
    }
}
