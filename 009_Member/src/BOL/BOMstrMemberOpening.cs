/*
 * Opening balance of one member's ledger for a year and a location, with separate debit and credit
 * amounts.
 */
namespace Member.BOL
{
    public class BOMstrMemberOpening
    {
        public int YearNumber { get; set; }
        public long MemberNumber { get; set; }
        public long LedgerNumber { get; set; }
        // Amount Fields
        public double DebitAmount { get; set; }
        public double CreditAmount { get; set; }
        public int LocationNumber { get; set; }
    }
}
