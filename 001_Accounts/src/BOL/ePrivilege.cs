/*
 * Numbers the account report privileges as a long enum, mostly by taking the value of the matching
 * eAppPrivileges member, so a check through either name tests the same number.
 */
namespace Accounts.BOL
{
    /// <summary>
    /// Privilege numbers of the account reports as BLReportAccounts names them; where
    /// eAppPrivileges holds the same report its number is used.
    /// </summary>
    public enum ePrivilege : long
    {
        AccountReportAbstract = eAppPrivileges.PRV_RPT_ACC_DayBook,
        AccountReportLedger = eAppPrivileges.PRV_RPT_ACC_Ledger,
        AccountReportBookLedger = eAppPrivileges.PRV_RPT_ACC_AccountBooks,
        AccountReportTrialBalance = eAppPrivileges.PRV_RPT_ACC_TrialBalance,
        AccountReportBalSheet = eAppPrivileges.PRV_RPT_ACC_BalanceSheet,
        AccountReportTradingAndPL = eAppPrivileges.PRV_RPT_ACC_ProfitAndLoss,
        AccountReportVchLst = eAppPrivileges.PRV_RPT_ACC_VoucherListing,
        AccountReportSchedule = eAppPrivileges.PRV_RPT_ACC_AccountSummery,
        ReportMstrCustomerList = eAppPrivileges.PRV_RPT_ACC_CreditSummery,
        AccountReportAgeing = eAppPrivileges.PRV_RPT_ACC_AgeingReport,
        /// <summary>
        /// Shares its number with the Cost Centre Report menu item, which MDIMain enables through
        /// eAppPrivileges.PRV_RPT_ACC_CostCentreReport.
        /// </summary>
        AccountReportCCSummary = eAppPrivileges.PRV_RPT_ACC_CostCentreReport,
        AccountReportReconcileUn = eAppPrivileges.PRV_RPT_ACC_BankReconciliation,
        AccountReportInvPending = eAppPrivileges.PRV_RPT_ACC_InvoiceWisePending,
        AccSetupReportLedgerList = eAppPrivileges.PRV_RPT_ACC_ViewListLedgerMaster,
        AccountReportFundFlow = eAppPrivileges.PRV_RPT_ACC_FundFlowReport,
        AccountReportBookSummary = eAppPrivileges.PRV_RPT_ACC_BookSummaryReport,
        AccountReportMonthlySummary = eAppPrivileges.PRV_RPT_ACC_BookMonthlyStatement,
        /// <summary>
        /// The three stock report members have no eAppPrivileges counterpart here and carry their
        /// own fixed numbers instead.
        /// </summary>
        StockReportInventory = 31231,
        StockReportInventoryUn = 31232,
        StockReportValuationUn = 31233
    }
}
