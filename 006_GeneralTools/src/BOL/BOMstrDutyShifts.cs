namespace GeneralTools.BOL
{
    /// <summary>
    /// Describes the duty shift master, under privilege 11121, using the detail master code and
    /// code and remark fields.
    /// </summary>
    public class BOMstrDutyShifts : MasterTools.BOL.BOMasterDetail
    {
        public override string MasterCaption // Returns the Detailed Master Name
        {
            get { return "DUTYSHIFTS"; }
        }
        public override string MasterTableName // Returns the Master Table Name
        {
            get { return "MstrDutyShifts"; }
        }
        public override string KeyField // Returns the Field Name of Number Field
        {
            get { return "DutyShiftNumber"; }
        }
        public override string NameField // Returns the Field Name of Name Field
        {
            get { return "DutyShiftName"; }
        }
        public override string StatusField // Returns the Field Name of Status Field
        {
            get { return "DutyShiftStatus"; }
        }
        public override string CodeField // Returns the Field Name of Code Field
        {
            get { return "DutyShiftCode"; }
        }
        public override string RemarkField  // Returns the Field Name of Remark Field
        {
            get { return "DutyShiftRemarks"; }
        }

        public override long PrivilegeNumber
        {
            get { return (11121); }
        }
    }
}
