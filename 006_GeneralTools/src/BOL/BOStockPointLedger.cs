namespace GeneralTools.BOL
{
    /// <summary>
    /// Describes ledgers as a group master keyed on LedgerNumber and grouped by LedgerGroupNumber.
    /// It has no PrivilegeNumber override, so whatever the base class defines applies.
    /// </summary>
    public class BOStockPointLedger : MasterTools.BOL.BOMasterGroup
    {
        public override string MasterCaption // Returns the Detailed Master Name
        {
            get { return "Ledger"; }

        }
        public override string MasterTableName // Returns the Master Table Name
        {
            get { return "MstrLedger"; }
        }
        public override string KeyField // Returns the Field Name of Number Field
        {

            get { return "LedgerNumber"; }
        }
        public override string CodeField  // Returns the Field Name of Code Field
        {
            get { return "LedgerCode"; }
        }
        public override string NameField // Returns the Field Name of Name Field
        {
            get { return "LedgerName"; }
        }
        public override string StatusField // Returns the Field Name of Status Field
        {
            get { return "LedgerStatus"; }
        }
        public override string RemarkField  // Returns the Field Name of Remark Field
        {
            get { return "LedgerRemarks"; }
        }
        public override string GroupField  // Returns the Field Name of Group Field
        {
            get { return "LedgerGroupNumber"; }
        }
    }
}
