/*
 * Byte codes 1 to 7 for member master kinds; 0 is unused.
 */
namespace Member.BOL
{
    public enum eMasters : byte
    {
        MemberBasic = 1,
        MemberMaster = 2,
        MemberLedger = 3,
        MemberGroups = 4,
        MemberClasses = 5,
        MemberDetails = 6,
        MemberTypeBase = 7,
    }
}
