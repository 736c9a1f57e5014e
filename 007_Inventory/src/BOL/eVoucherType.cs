namespace Inventory.BOL
{
    /// <summary>
    /// BOAccTransMatching.VoucherType: the side of the ledger a voucher is matched against
    /// (1 credit amounts, as a payment; 2 debit amounts, as a receipt).
    /// </summary>
    public enum eVoucherType : byte
    {
        Debit = 2
    }
}
