namespace Member.DAL
{
    /// <summary>
    /// Group types of the member list, as BLReportMember.GroupTypeLookup numbers them (11 area
    /// code).
    /// </summary>
    public enum ReportGroupTypes : long
    {
        MemberPlace = 11,
    }
}
