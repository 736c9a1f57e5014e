/*
 * Member master records. BOMstrMember overrides the caption, table and column-name properties to
 * map a member to MstrMember, and it carries type, class, parent, address, contact, ledger and
 * customer fields. BOMstrMemberDetails extends it with nominee data. It changes only the caption
 * and repeats the same table and key, so it still maps to MstrMember.
 */
using MasterTools.BOL;

namespace Member.BOL
{
    public class BOMstrMember : BOMasterGroup
    {
        public override string MasterCaption { get { return "MEMBER"; } }
        public override string MasterTableName { get { return "MstrMember"; } }
        public override string KeyField { get { return "MemberNumber"; } }
        public override string NameField { get { return "MemberName"; } }
        public override string StatusField { get { return "MemberStatus"; } }
        public override string CodeField { get { return "MemberCode"; } }
        public override string RemarkField { get { return "MemberRemarks"; } }
        /// <summary>
        /// This matches the MemberTypeNumber property, which links a member to its type.
        /// </summary>
        public override string GroupField { get { return "MemberTypeNumber"; } }
        public BOMstrMember()
        {
            // A new member starts with a member type object as its Group, matching GroupField.
            Group = new BOMstrMemberType();
        }

        // Member Type
        public int MemberTypeNumber { get; set; }
        public string MemberTypeName { get; set; }
        // Member Class
        public int MemberClassNumber { get; set; }
        public string MemberClassName { get; set; }

        //Member Parent Details
        public int MemberNumberParent { get; set; }
        public string MemberNameParent { get; set; }
        public string MemberCodeParent { get; set; }

        /// <summary>
        /// Age is stored separately; nothing here derives it from MemberBirthDate.
        /// </summary>
        public int MemberAge { get; set; }
        public int MemberGender { get; set; }
        public int MaritalStatus { get; set; }

        //Member Birth Date
        public string MemberBirthDate { get; set; }

        // House Name
        public string HouseName { get; set; }

        // Member Place
        public string MemberPlace { get; set; }

        // Member Post
        public string MemberPost { get; set; }

        // Postal code
        public string PostalCode { get; set; }

        //MobileNumber
        public string PhoneNumber { get; set; }

        //Land LinePhone
        public string PhoneHome { get; set; }

        //Nearest LandMark
        public string LandMark { get; set; }

        // Identity card for Member
        public string IDCardNumber { get; set; }

        // Member EmailAddress
        public string EmailAddress { get; set; }

        //Member Account Ledger
        public int LedgerNumber { get; set; }
        public string LedgerName { get; set; }
        public string LedgerCode { get; set; }

        //Area Code Branch
        public int AreaCodeNumber { get; set; }

        //Customer Details
        public int CustomerNumber { get; set; }
        public string CustomerName { get; set; }
        public string CustomerCode { get; set; }

        /// <summary>
        /// BOMstrMemberType has the same property, but nothing in this class reads from it or
        /// writes to it.
        /// </summary>
        public int MemberCodeNext { get; set; }
    }

    public class BOMstrMemberDetails : BOMstrMember
    {
        /// <summary>
        /// Only the caption, table and key are overridden; the name, status, code, remark and group
        /// fields are inherited unchanged from BOMstrMember.
        /// </summary>
        public override string MasterCaption { get { return "MEMBERDETAILS"; } }
        public override string MasterTableName { get { return "MstrMember"; } }
        public override string KeyField { get { return "MemberNumber"; } }

        //Member Nominee
        public string NomineeName { get; set; }
        public int RelationNumberNominee { get; set; }

        //Member Document Details
        public string NomineeDocument { get; set; }
        public int DocTypeNumberNominee { get; set; }
    }
}
