/*
 * Maps the taluk master to table MstrTaluk by overriding the caption, table, key, name and status
 * names; it adds no properties of its own.
 */
using MasterTools.BOL;
namespace Member.BOL
{
    public class BOMstrTaluk:BOMasterBasic
    {
        public override string MasterCaption
        {
            get { return "TALUK"; }
        }

        public override string MasterTableName
        {
            get { return "MstrTaluk"; }
        }

        public override string KeyField
        {
            get { return "TalukNumber"; }
        }
        public override string NameField
        {
            get { return "TalukName"; }
        }
        public override string StatusField
        {
            get { return "TalukStatus"; }
        }
    }
}
