namespace Member.DAL
{
    /// <summary>
    /// Report types of the member list, as BLReportMember.ReportTypeLookup numbers them: the member
    /// list filtered by type, class, gender or area.
    /// </summary>
    public enum ReportDateTypes : long
    {
        MemberType = 1,
        MemberClass = 2,
        MemberGender = 3,
        MemberPlace = 4,
    }
}
