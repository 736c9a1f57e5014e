/*
 * Describes one record kind through constant overrides of BOMasterDetail members and a fixed
 * privilege value. It then carries settable per-instance pricing, tax-rate, classification and
 * ledger fields, all starting at zero or null.
 */
using MasterTools.BOL;
using BasicTools.BOL;
using UserControls.BOL;

namespace ServiceInvoice.BOL
{
    public class BOServiceMaster : BOMasterDetail
    {
        public override string MasterCaption { get { return "SERVICE"; } }
        public override string MasterTableName { get { return "MstrService"; } }
        public override string KeyField { get { return "ServiceNumber"; } }
        public override string NameField { get { return "ServiceName"; } }
        public override string StatusField { get { return "ServiceStatus"; } }
        public override string CodeField { get { return "ServiceCode"; } }
        public override string RemarkField { get { return "ServiceRemarks"; } }
        public override long PrivilegeNumber { get { return 11402L; } }
        public double ServiceAmount { get; set; }
        public double DiscountRate { get; set; }
        public int UnitNumber { get; set; }
        /// <summary>
        /// HSNNumber and HSNCode are set independently, and nothing in this class keeps them in
        /// step with each other or with the rate fields below.
        /// </summary>
        public long HSNNumber { get; set; }
        public string HSNCode { get; set; }
        public double GSTRate { get; set; }
        public double CessRate { get; set; }
        public double KFCRate { get; set; }
        public int DaysRenewal { get; set; }
        public int ServiceTypeNumber { get; set; }
        public int ServiceGroupNumber { get; set; }
        /// <summary>
        /// The four ledger numbers are plain ints with no validation, and an unset one reads as 0.
        /// </summary>
        public int LedgerNumberTaxable { get; set; }
        public int LedgerNumberInter { get; set; }
        public int LedgerNumberCentre { get; set; }
        public int LedgerNumberState { get; set; }
    }
}
