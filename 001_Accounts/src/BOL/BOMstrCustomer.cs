/*
 * Holds one customer for the BOMasterDetail base, naming MstrCustomer and its key, name, status,
 * code and remark columns. Unlike the other masters here, it leaves RelatedMasters to the base
 * class.
 */
using MasterTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// Customer master on MstrCustomer, whose customers keep sub-ledgers under a ledger.
    /// </summary>
    public class BOMstrCustomer : BOMasterDetail
    {
        public override string MasterCaption { get { return "CUSTOMER"; } }
        public override string MasterTableName { get { return "MstrCustomer"; } }
        public override string KeyField { get { return "CustomerNumber"; } }
        public override string NameField { get { return "CustomerName"; } }
        public override string StatusField { get { return "CustomerStatus"; } }
        public override string CodeField { get { return "CustomerCode"; } }
        public override string RemarkField { get { return "CustomerRemarks"; } }
    }
}
