namespace GeneralTools.BOL
{
    /// <summary>
    /// Describes the units master, under privilege 11108. Code and remarks are plain properties
    /// here, not field-name overrides.
    /// </summary>
    public class BOMstrUnits : MasterTools.BOL.BOMasterBasic
    {
        public override string MasterCaption  // Returns the Detailed Master Name
        {
            get { return "UNITS"; }
        }
        public override string MasterTableName // Returns the Master Table Name
        {
            get { return "MstrUnits"; }
        }
        public override string KeyField // Returns the Field Name of Number Field
        {

            get { return "UnitNumber"; }
        }
        public override string NameField // Returns the Field Name of Name Field
        {
            get { return "UnitName"; }
        }
        public override string StatusField // Returns the Field Name of Status Field
        {
            get { return "UnitStatus"; }
        }

        public override long PrivilegeNumber
        {
            get { return (long)eAppPrivileges.PRV_MST_GEN_ItemUnits; }
        }
        public string UnitCode { get; set; }
        public string UnitRemarks { get; set; }
        /// <summary>
        /// Stored as a byte flag.
        /// </summary>
        public byte AvoidFraction { get; set; }
        public int UnitTypeNumber { get; set; }
    }
}
