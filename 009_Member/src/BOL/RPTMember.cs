/*
 * Flat row for member reports: a serial number plus the member's name, code, address, phone and
 * email, all as strings.
 */
namespace Member.BOL
{
    public class RPTMember
    {
        public int SlNumber { get; set; }
        public string MemberName { get; set; }
        public string MemberCode { get; set; }
        public string HouseName { get; set; }
        public string MemberPlace { get; set; }
        public string MemberPost { get; set; }
        public string PostalCode { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Named MemberEmail here, unlike EmailAddress on BOMstrMember.
        /// </summary>
        public string MemberEmail { get; set; }
    }
}
