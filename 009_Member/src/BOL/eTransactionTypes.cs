namespace Accounts.BOL
{
    /// <summary>
    /// Transaction type numbers of the member journals; EAMember opens frmMemberJournal with these
    /// numbers (44 receipt, 45 payment).
    /// </summary>
    public enum eTransactionTypes : int
    {
        MemberReceiptJournal = 44,
        MemberPaymentJournal = 45
    }
}
