/*
 * Maps the village master to table MstrVillage by overriding the caption, table, key, name and
 * status names only; it adds no properties of its own.
 */
using MasterTools.BOL;
namespace Member.BOL
{
    public class BOMstrVillage : BOMasterBasic
    {
        public override string MasterCaption
        {
            get { return "VILLAGE"; }
        }

        public override string MasterTableName
        {
            get { return "MstrVillage"; }
        }

        public override string KeyField
        {
            get { return "VillageNumber"; }
        }
        public override string NameField
        {
            get { return "VillageName"; }
        }
        public override string StatusField
        {
            get { return "VillageStatus"; }
        }
    }
}
