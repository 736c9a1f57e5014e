/*
 * Carries a cost centre's text code, name and remarks, plus integer cost and ledger group values
 * and related caption, ledger and priority names.
 */
namespace Accounts.BOL
{
    public class BOCostCentreName
    {
        public string Caption { get; set; }
        public string CostCode { get; set; }
        public string CostName { get; set; }
        public string CostRemarks { get; set; }
        public int CostGroup { get; set; }
        public int LedgerGroup { get; set; }
        public string LedgerName { get; set; }
        public string PriorityName { get; set; }
    }
}
