using MasterTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// Ledger group master on MstrLedgerGroup; Group holds the parent group.
    /// </summary>
    public class BOMstrLedgerGroup : BOMasterGroup
    {
        public override string MasterCaption { get { return "LEDGERGROUP"; } }
        public override string MasterTableName { get { return "MstrLedgerGroup"; } }
        public override string KeyField { get { return "LedgerGroupNumber"; } }
        public override string[] RelatedMasters { get { return new string[] { }; } }
        public override string NameField { get { return "LedgerGroupName"; } }
        public override string StatusField { get { return "LedgerGroupStatus"; } }
        public override string CodeField { get { return "LedgerGroupCode"; } }
        public override string RemarkField { get { return "LedgerGroupRemarks"; } }
        public override string GroupField { get { return "LedgerGroupNumberParent"; } }

        public int LedgerSortOrder { get; set; }
        /// <summary>
        /// Stored as LedgerNameDuplication: nonzero lets ledgers of the group share a name.
        /// </summary>
        public byte LedgerDuplication { get; set; }
    }
}
