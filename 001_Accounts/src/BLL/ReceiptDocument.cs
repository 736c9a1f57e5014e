/*
 * Pairs company details with a receipt header. Both start as new empty instances, so neither is
 * null unless assigned.
 */
namespace Accounts.BLL
{
    public class ReceiptDocument
    {
        private CompanyInfo objCom = new CompanyInfo();
        private BOReceiptHeader objRec = new BOReceiptHeader();
        public CompanyInfo Company { get { return objCom; } set { objCom=value; } }
        public BOReceiptHeader Header { get { return objRec; } set { objRec=value; } }
    }
}
