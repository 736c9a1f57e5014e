namespace GeneralTools.BOL
{
    /// <summary>
    /// Describes the documents master with only number, name and status fields, and no
    /// PrivilegeNumber override.
    /// </summary>
    public class BOMstrDocuments : MasterTools.BOL.BOMasterBasic
    {
        public override string MasterCaption // Returns the Detailed Master Name
        {
            get { return "Document"; }
        }
        public override string MasterTableName // Returns the Master Table Name
        {
            get { return "MstrDocuments"; }
        }
        public override string KeyField // Returns the Field Name of Number Field
        {

            get { return "DocumentNumber"; }
        }
        public override string NameField // Returns the Field Name of Name Field
        {
            get { return "DocumentName"; }
        }
        public override string StatusField // Returns the Field Name of Status Field
        {
            get { return "DocumentStatus"; }
        }
    }
}
