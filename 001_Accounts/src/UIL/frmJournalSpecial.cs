namespace Accounts.UIL
{
    /// <summary>
    /// Special journal (transfer, or opening stock) between two ledgers, on the voucher screen.
    /// </summary>
    public class frmJournalSpecial : frmVoucherEntry
    {
        public frmJournalSpecial(int TypeNumber) : base(TypeNumber)
        {
        }
    }
}
