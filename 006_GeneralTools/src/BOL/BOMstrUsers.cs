namespace GeneralTools.BOL
{
    using MasterTools.BOL;

    /// <summary>
    /// Application user for the generic group master code: MstrUsers, grouped by its user level
    /// (MstrUserLevels). Carries the login fields that the login, password and key screens fill.
    /// </summary>
    public class BOMstrUsers : BOMasterGroup
    {
        public override string MasterCaption
        {
            get { return "USER"; }
        }

        public override string MasterTableName
        {
            get { return "MstrUsers"; }
        }

        public override string KeyField
        {
            get { return "UserNumber"; }
        }

        public override string NameField
        {
            get { return "UserName"; }
        }

        public override string StatusField
        {
            get { return "UserStatus"; }
        }

        public override string GroupField
        {
            get { return "UserLevelNumber"; }
        }

        // Login values
        public string UserPassword { get; set; }
        public string NewPassward { get; set; }
        public string ReTypePassward { get; set; }
        public string KeyAuthentication { get; set; }
        public bool Validity { get; set; }

        // User level read back with the user (the level is the user's type number)
        public byte UserTypeNumber { get; set; }
        public string UserTypeName { get; set; }

        public BOMstrUsers()
        {
            this.Group = new BOMstrUserLevels();
        }
    }
}
