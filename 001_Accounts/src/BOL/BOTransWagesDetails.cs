using TransTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// One employee's wages line (TransWagesDetails): days at the daily wage, plus additions and
    /// less deductions, each as amount times units, giving WagesNetAmount.
    /// </summary>
    public class BOTransWagesDetails : BOTransDetails
    {
        public override string TransactionName { get { return "WAGESDETAILS"; } }
        public override string TransactionTableName { get { return "TransWagesHead"; } }
        public override string TransDetailsTableName { get { return "TransWagesDetails"; } }
        public override string KeyColumnName { get { return "TransHeadNumber"; } }

        public long LedgerNumber { get; set; }
        public string WagesRemarks { get; set; }
        public double DailyWages { get; set; }
        public double WorkingDays { get; set; }
        public double TotalWages { get; set; }
        public double AdditionAmount { get; set; }
        public double AdditionUnits { get; set; }
        public double AdditionTotal { get; set; }
        public double DeductionAmount { get; set; }
        public double DeductionUnits { get; set; }
        public double DeductionTotal { get; set; }
        public double WagesNetAmount { get; set; }
    }
}
