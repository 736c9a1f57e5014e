/*
 * Maps the member class master to MstrMemberClass and names its key, name and status columns; no
 * code or remark field is overridden here.
 */
using MasterTools.BOL;
namespace Member.BOL
{
    public class BOMstrMemberClass : BOMasterBasic
    {
        public override string MasterCaption { get { return "MEMBERCLASS"; } }
        public override string MasterTableName { get { return "MstrMemberClass"; } }
        public override string KeyField { get { return "MemberClassNumber"; } }
        public override string NameField { get { return "MemberClassName"; } }
        public override string StatusField { get { return "MemberClassStatus"; } }
    }
}
