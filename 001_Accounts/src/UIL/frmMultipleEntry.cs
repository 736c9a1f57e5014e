namespace Accounts.UIL
{
    /// <summary>
    /// Vouchers of several ledgers entered in one go against one account book (the many-line book voucher under its own type).
    /// </summary>
    public class frmMultipleEntry : frmBookEntry
    {
        public frmMultipleEntry() : base((int)BasicTools.BOL.eTransTypes.MultipleEntry)
        {
        }
    }
}
