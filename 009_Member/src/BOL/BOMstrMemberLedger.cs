/*
 * Plain holder that pairs a member's number, name and code with its ledger's number, name and
 * code.
 */
using System;
using MasterTools.BOL;


namespace Member.BOL
{
    public class BOMstrMemberLedger
    {
        public Int64 MemberNumber { get; set; }
        public String MemberName { get; set; }
        public String MemberCode { get; set; }
        public Int64 LedgerNumber { get; set; }
        public String LedgerName { get; set; }
        public String LedgerCode { get; set; }
    }
}
