/*
 * Byte values numbered 0 to 4 in declaration order, plus a report number enum.
 */
namespace Member.BOL
{
    public enum eColAccMember : byte
    {
        SlNumber = 0,

        MemberNumber,

        MemberName,

        ReceiptAmount,

        PaymentAmount
    }

    public enum ReportNumbers
    {
        MemberList = 1
    }
}
