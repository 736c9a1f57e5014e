namespace GeneralTools.BOL
{
    /// <summary>
    /// Describes the area code master with basic fields only, so it has no code, remark or group
    /// field, under privilege 11103.
    /// </summary>
    public class BOMstrAreaCodes : MasterTools.BOL.BOMasterBasic
    {
        public override string MasterCaption // Returns the Detailed Master Name
        {
            get { return "AREACODES"; }
        }
        public override string MasterTableName // Returns the Master Table Name
        {
            get { return "MstrAreaCodes"; }
        }
        public override string KeyField // Returns the Field Name of Number Field
        {

            get { return "AreaCodeNumber"; }
        }
        public override string NameField // Returns the Field Name of Name Field
        {
            get { return "AreaCodeName"; }
        }
        public override string StatusField // Returns the Field Name of Status Field
        {
            get { return "AreaCodeStatus"; }
        }

        public override long PrivilegeNumber
        {
            get { return (11103); }
        }
    }
}
