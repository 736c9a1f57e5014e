using System.Collections.Generic;
using TransTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// Wages paid for a period (TransactionStart to TransactionStop) to the employees of one ledger
    /// type, from the cash or credit ledger LedgerNumber; the employee lines are TransDetails.
    /// </summary>
    public class BOTransWagesHead : BOTransHead
    {
        public List<BOTransWagesDetails> TransDetails = new List<BOTransWagesDetails>();

        public BOTransWagesHead() : base((int)BasicTools.BOL.eTransTypes.EmployeeWages)
        {
        }

        public override string TransactionName { get { return "WAGESHEAD"; } }
        public override string TransactionTableName { get { return "TransWagesHead"; } }
        public override string TransDetailsTableName { get { return "TransWagesDetails"; } }
        public override string KeyColumnName { get { return "TransHeadNumber"; } }

        public int AccountType { get; set; }
        public int LedgerTypeNumber { get; set; }
        public long LedgerNumber { get; set; }
        public string TransactionStart { get; set; }
        public string TransactionStop { get; set; }
    }
}
