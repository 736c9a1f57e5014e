namespace Inventory.BOL
{
    /// <summary>
    /// Bounds of the account voucher types that EAAccounts.AccountTransaction opens: from the cash
    /// payment (11) to the opening stock special journal (24).
    /// </summary>
    public enum eAccTransactionType : int
    {
        CASHPAYMENT = 11,
        OPENINGSTOCK = 24
    }
}
