namespace Accounts.UIL
{
    /// <summary>
    /// Collection receipts of the day from customers into one account book (the many-line book voucher under its own type).
    /// </summary>
    public class frmCollectionReceipts : frmBookEntry
    {
        public frmCollectionReceipts() : base((int)BasicTools.BOL.eTransTypes.CollectionReceipt)
        {
        }
    }
}
