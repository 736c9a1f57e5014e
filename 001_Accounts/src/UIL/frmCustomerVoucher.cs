namespace Accounts.UIL
{
    /// <summary>
    /// Customer receipts and payments entered against one account book (the many-line book voucher under its own type).
    /// </summary>
    public class frmCustomerVoucher : frmBookEntry
    {
        public frmCustomerVoucher() : base((int)BasicTools.BOL.eTransTypes.CustomerVoucher)
        {
        }
    }
}
