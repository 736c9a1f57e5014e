namespace Inventory.BOL
{
    /// <summary>
    /// Root of the item master hierarchy; each subclass overrides table, key field and privilege so
    /// shared master code can work on any level through these virtual members.
    /// </summary>
    public class BOItemStart
    {
        /// <summary>
        /// Get or Set Edit Mode
        /// (true) edit mode (false) add mode
        /// </summary>
        public bool EditMode { get; set; }

        /// <summary>
        /// Get or Set Whether to show delete confirmation
        /// </summary>
        public byte DelConfirmation { get; set; }
        public virtual string KeyField { get; set; }

        public virtual string NameField { get; set; }
        public virtual string StatusField { get; set; }

        public virtual string CodeField { get; set; }

        public virtual string RemarkField { get; set; }

        public virtual string MasterCaption { get; set; }
        public virtual string MasterTableName { get; set; }

        /// <summary>
        /// Default privilege 11301 is returned here, and BOMstrItemBasic repeats the same value.
        /// </summary>
        public virtual long PrivilegeNumber { get { return 11301L; } }

        public virtual string PrivilegeValue { get; set; }
       
    }
}
