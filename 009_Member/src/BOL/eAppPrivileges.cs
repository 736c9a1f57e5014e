/*
 * Privilege codes for the member module's masters, reports and other screens; values within each
 * group are consecutive, and the groups sit in separate ranges.
 */
namespace Member.BOL
{
    public enum eAppPrivileges
    {

        //Masters
        PRV_MST_MEM_MemberMaster = 11701,
        PRV_MST_MEM_MemberType = 11702,
        PRV_MST_MEM_MemberClass = 11703,
        PRV_MST_MEM_MemberLedger = 11704,

        //Reports
        PRV_RPT_MEM_InvoiceWise = 31701,
        PRV_RPT_MEM_ItemWise = 31702,
        PRV_RPT_MEM_InvoiceSummary = 31703,
        PRV_RPT_MEM_ItemSummary = 31704,
        PRV_RPT_MEM_MemberRegister = 31705,
        PRV_RPT_MEM_GroupWise = 31706,
        PRV_RPT_MEM_MemberWiseItem = 31707,

        //Others
        PRV_OTH_MEM_LedgerLinking = 51701
    }
    
}
