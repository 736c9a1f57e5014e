namespace GeneralTools.BOL
{
    /// <summary>
    /// Describes the HSN code master, under privilege 11104, with tax rates carried as doubles.
    /// </summary>
    public class BOMstrHSNCode : MasterTools.BOL.BOMasterDetail
    {
        public override string MasterCaption // Returns the Detailed Master Name
        {
            get { return "HSNCODE"; }
        }
        public override string MasterTableName // Returns the Master Table Name
        {
            get { return "MstrHSNCode"; }
        }
        public override string KeyField // Returns the Field Name of Number Field
        {

            get { return "HSNNumber"; }
        }
        public override string NameField // Returns the Field Name of Name Field
        {
            get { return "HSNName"; }
        }
        public override string StatusField // Returns the Field Name of Status Field
        {
            get { return "HSNStatus"; }
        }
        public override string CodeField // Returns the Field Name of Code Field
        {
            get { return "HSNCode"; }
        }
        public override string RemarkField  // Returns the Field Name of Remark Field
        {
            get { return "HSNRemarks"; }
        }


        public override long PrivilegeNumber
        {
            get { return (11104); }
        }

        /// <summary>
        /// Rates are double, so sums of them can pick up floating-point rounding.
        /// </summary>
        public double GSTRate { get; set; }
        public double KFCRate { get; set; }
        public double CessRate { get; set; }
        public double AddCess { get; set; }
        public int HSNType { get; set; }
        public long ItemNumber { get; set; }
    }
}
