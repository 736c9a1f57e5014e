using MasterTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// Ledger master on MstrLedger, grouped under a ledger group; the opening balance of the
    /// current year travels with it as OpeningType ("Debit"/"Credit") and OpeningBalance.
    /// </summary>
    public class BOMstrLedger : BOMasterGroup
    {
        public override string MasterCaption { get { return "LEDGER"; } }
        public override string MasterTableName { get { return "MstrLedger"; } }
        public override string KeyField { get { return "LedgerNumber"; } }
        public override string[] RelatedMasters { get { return new string[] { "TransLedgerOpening", "MstrLedgerDetails" }; } }
        public override string NameField { get { return "LedgerName"; } }
        public override string StatusField { get { return "LedgerStatus"; } }
        public override string CodeField { get { return "LedgerCode"; } }
        public override string RemarkField { get { return "LedgerRemarks"; } }
        public override string GroupField { get { return "LedgerGroupNumber"; } }

        public long LedgerGroupNumber { get; set; }
        public string OpeningType { get; set; }
        public double OpeningBalance { get; set; }
        public BOMstrLedgerOpening LedgerOpening { get; set; }
    }
}
