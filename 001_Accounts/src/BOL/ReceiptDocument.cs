/*
 * Groups company details and one receipt's header into a single object for receipt printing.
 * ReceiptDocument starts with empty instances of both, so Company and Header are not null unless a
 * caller assigns null.
 */
namespace Accounts.BOL
{
    public class CompanyInfo
    {
        public string CompanyName { get; set; }
        public string CompanyAddress { get; set; }
        public string CompanyPlace { get; set; }
        public string CompanyPost { get; set; }
        public string CompanyDistrict { get; set; }
        public string CompanyPhone { get; set; }
        public string CompanyPINCode { get; set; }
        public string CompanyEMail { get; set; }
        public string CompanyWebSite { get; set; }
    }

    public class BOReceiptHeader
    {
        public string TransactionNumber { get; set; }
        public string TransactionDate { get; set; }
        public string CustomerName { get; set; }
        /// <summary>
        /// Unlike BOReceiptPrint, the amount here is a number, so it is formatted wherever it is
        /// shown.
        /// </summary>
        public double TransactionAmount { get; set; }
        public string TransactionRemarks { get; set; }
        public string CostCentreName { get; set; }
        public string ReceiptCaption { get; set; }
        public string AmountInWords { get; set; }
        public string PrintFile { get; set; }
    }

    public class ReceiptDocument
    {
        /// <summary>
        /// Created up front so callers can set fields such as Company.CompanyName without building
        /// the objects first.
        /// </summary>
        private CompanyInfo objCom = new CompanyInfo();
        private BOReceiptHeader objRec = new BOReceiptHeader();
        public CompanyInfo Company
        {
            get { return objCom; }
            set { objCom = value; }
        }
        public BOReceiptHeader Header
        {
            get { return objRec; }
            set { objRec = value; }
        }
    }
}
