/*
 * Describes the member-accounts transaction head to the shared transaction base: it passes type
 * number 601 and names the head table TransAccMember, whose detail rows live in TransMemberDetails
 * and are matched on TransHeadNumber.
 */
namespace Member.BOL
{
    /// <summary>
    /// Business Object for the Member Transaction : Member Accounts
    /// </summary>
    public class BOTransAccMember : TransTools.BOL.BOTransHead
    {
        public BOTransAccMember()
            : base(601)
        { }

        #region Transaction Head Details
        public override string TransactionName { get { return "MEMBERACCOUNTS"; } }

        public override string TransactionTableName { get { return "TransAccMember"; } }

        public override string TransDetailsTableName { get { return "TransMemberDetails"; } }

        public override string KeyColumnName { get { return "TransHeadNumber"; } }
        #endregion

        public long LedgerNumberBook { get; set; }
        public long LedgerNumberHead { get; set; }
        public long MemberNumber { get; set; }
    }
}
