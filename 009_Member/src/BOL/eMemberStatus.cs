/*
 * Byte enums for member, marital and gender status, each starting at 1, so 0 matches no name.
 */
using System;

namespace Member.BOL
{
    public enum eMemberStatus:byte
    {
        Enabled=1,
        Cancelled=2,
        Removed=3
    }

    public enum eMaritalStatus : byte
    {
        Single = 1,
        Married = 2,
        Divorced = 3
    }

    public enum eGender : byte
    {
        Male = 1,
        Female = 2
    }
}
