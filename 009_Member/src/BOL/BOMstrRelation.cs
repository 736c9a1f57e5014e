/*
 * Describes the relation master to the shared master base by overriding its members to return the
 * table name MstrRelation, the key, name and status column names, and the caption.
 */
namespace Member.BOL
{
    using MasterTools.BOL;

    public class BOMstrRelation : BOMasterBasic
    {
        /// <summary>
        /// RelationNumber is the key column for this master.
        /// </summary>
        public override string KeyField
        {
            get
            {
                return "RelationNumber";
            }
        }

        public override string MasterCaption
        {
            get
            {
                return "RELATION";
            }
        }

        public override string MasterTableName
        {
            get
            {
                return "MstrRelation";
            }
        }

        public override string NameField
        {
            get
            {
                return "RelationName";
            }
        }

        public override string StatusField
        {
            get
            {
                return "RelationStatus";
            }
        }
    }
}
