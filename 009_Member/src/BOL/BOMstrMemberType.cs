/*
 * Maps the member type master to MstrMemberType and names its key, name, status, code and remark
 * columns. It also carries the charges attached to a type.
 */
using MasterTools.BOL;
namespace Member.BOL
{
    public class BOMstrMemberType : BOMasterDetail
    {
        public override string MasterCaption { get { return "MEMBERTYPE"; } }
        public override string MasterTableName { get { return "MstrMemberType"; } }
        public override string KeyField { get { return "MemberTypeNumber"; } }
        public override string NameField { get { return "MemberTypeName"; } }
        public override string StatusField { get { return "MemberTypeStatus"; } }
        public override string CodeField { get { return "MemberTypeCode"; } }
        public override string RemarkField { get { return "MemberTypeRemarks"; } }
        /// <summary>
        /// The amounts are doubles, and this class computes no totals from them.
        /// </summary>
        public double ApplicationFee { get; set; }
        public double MembershipAmount { get; set; }
        public double SubscriptionAmount { get; set; }
        public double WorkingFund { get; set; }
        public double DepositAmount { get; set; }
        public double OtherCharges { get; set; }
        /// <summary>
        /// The next code number and the prefix are held as separate values; nothing here combines
        /// them into a member code.
        /// </summary>
        public int MemberCodeNext { get; set; }
        public string MemberCodePrefix { get; set; }
    }
}
