namespace Accounts
{
    /// <summary>
    /// Account type of a sales head (1 cash, 2 credit, 3 card, 4 counter), as TransTools'
    /// eAccTypeMain numbers it.
    /// </summary>
    public enum AccountType : byte
    {
        AccountTypeCounter = TransTools.BOL.eAccTypeMain.Counter
    }
}
