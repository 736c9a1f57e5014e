namespace GeneralTools.BOL
{
    /// <summary>
    /// Describes the relation master with only number, name and status fields, and no
    /// PrivilegeNumber override.
    /// </summary>
    public class BOMstrRelation : MasterTools.BOL.BOMasterBasic
    {
        public override string MasterCaption // Returns the Detailed Master Name
        {
            get { return "RELATION"; }

        }
        public override string MasterTableName // Returns the Master Table Name
        {
            get { return "MstrRelation"; }
        }
        public override string KeyField // Returns the Field Name of Number Field
        {

            get { return "RelationNumber"; }
        }
        public override string NameField // Returns the Field Name of Name Field
        {
            get { return "RelationName"; }
        }
        public override string StatusField // Returns the Field Name of Status Field
        {
            get { return "RelationStatus"; }
        }
    }
}
