/*
 * Holds one cost centre for the BOMasterDetail base, whose overrides point at MstrCostCentres and
 * its key, name, status, code and remark columns; the properties add its group, priority and
 * parent ledger.
 */
using MasterTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// Cost centre master on MstrCostCentres, optionally tied to a parent ledger.
    /// </summary>
    public class BOMstrCostCentres : BOMasterDetail
    {
        public override string MasterCaption { get { return "COSTCENTRES"; } }
        public override string MasterTableName { get { return "MstrCostCentres"; } }
        public override string KeyField { get { return "CostCentreNumber"; } }
        public override string[] RelatedMasters { get { return new string[] { }; } }
        public override string NameField { get { return "CostCentreName"; } }
        public override string StatusField { get { return "CostCentreStatus"; } }
        public override string CodeField { get { return "CostCentreCode"; } }
        public override string RemarkField { get { return "CostCentreRemarks"; } }

        public int CostGroupNumber { get; set; }
        public int CostCentrePriority { get; set; }
        /// <summary>
        /// The parent ledger is kept as a number and a name side by side, and nothing here keeps
        /// the two in step.
        /// </summary>
        public long LedgerNumberParent { get; set; }
        public string LedgerNameParent { get; set; }
    }
}
