namespace GeneralTools.BOL
{
    /// <summary>
    /// Describes the state code master for the generic detail master code, under privilege 11102.
    /// </summary>
    public class BOMstrStateCode : MasterTools.BOL.BOMasterDetail
    {
        public override string MasterCaption // Returns the Detailed Master Name
        {
            get { return "STATECODE"; }
        }
        public override string MasterTableName // Returns the Master Table Name
        {
            get { return "MstrStateCode"; }
        }
        public override string KeyField // Returns the Field Name of Number Field
        {

            get { return "StateNumber"; }
        }
        public override string NameField // Returns the Field Name of Name Field
        {
            get { return "StateName"; }
        }
        public override string StatusField // Returns the Field Name of Status Field
        {
            get { return "StateStatus"; }
        }
        public override string CodeField  // Returns the Field Name of Code Field
        {
            get { return "StateCode"; }
        }
        public override string RemarkField  // Returns the Field Name of Remark Field
        {
            get { return "StateRemarks"; }
        }
        public override long PrivilegeNumber
        {
            get { return (long)eAppPrivileges.PRV_MST_GEN_StateCode; }
        }
        public BOMstrStateCode()
        {
            // Lists built for this master show enabled records only unless this flag is changed.
            this.ListEnabledOnly = true;
        }
        public int StateOrder {get; set;}
        public string StateType { get; set; }
        /// <summary>
        /// Always true. This is read by base-class code that is not shown here.
        /// </summary>
        public override bool ChangeEnableOnly
        {
            get { return true; }
        }
    }

    
}
