namespace AccConfigApps.BOL
{
    /// <summary>
    /// The account vouchers (receipts and payments) of a data import; kept apart from the
    /// inventory transaction type numbers that share the import's table parameter.
    /// </summary>
    public enum TransactionOf
    {
        Accounts = 1
    }
}
