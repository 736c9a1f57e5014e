namespace Accounts.BOL.BOReportBasic
{
    /// <summary>
    /// Account report numbers as DAReportAccounts.ShowReport switches on them
    /// (Accounts.BOL.BOReportBasic.ReportType); the numbers are those of ReportNumbers and
    /// eRptGroups for the same reports, so one ReportNumber picks the same report in
    /// BLReportAccounts and DAReportAccounts.
    /// </summary>
    public enum ReportType : int
    {
        DayBook = 1, Ledger = 2, CashBook = 3, TrialBalance = 4, ProfitnLoss = 5, BalanceSheet = 6,
        LedgerSchedule = 8, AgeingAccounts = 9, Reconcile = 10, InvoicePending = 11, VoucherListing = 12,
        FundFlow = 13, CashSummary = 14, CashConsolidated = 15, LedgerBookWise = 16,
        CostCentreTrial = 21, CostCentreLedger = 24, CostCentreBook = 25, CostCentreScheduleIncome = 26,
        LedgerListView = 32, YearMonthLedger = 33, YearMonthTrialBalance = 34, YearMonthBook = 36,
        CustomerCreditSummary = 48, AssetLedger = 51, AssetRegister = 52, AssetValuation = 53, AssetItemList = 56,
        LedgerGroup = 62, LedgerMalayalam = 63, LedgerScheduleMalayalam = 64, JournalDifference = 65,
        MemberCreditSummary = 71
    }
}
