/*
 * Same names and byte values as Member.BOL.eMasters, so a cast between them keeps the member.
 */
namespace Member.EAL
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
