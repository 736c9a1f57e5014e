namespace Accounts.BOL
{
    /// <summary>
    /// Account report numbers as BLReportAccounts reads them; the numbers are those of
    /// ReportNumbers, and Accounts (1) is the report group that the drill-down handlers read as
    /// the accounts group. The "Open" variants are the opening-balance forms of the same reports.
    /// </summary>
    public enum eRptGroups : int
    {
        Accounts = 1,
        DayBook = 1, Ledger = 2, BookLedger = 3, TrialBalance = 4, TradingProfitLoss = 5, BalanceSheet = 6,
        LedgerSchedule = 8, AgeingReport = 9, BookReconcile = 10, InvoicePending = 11, VoucherListing = 12,
        FundFlow = 13, BookSummary = 14, BookMonthly = 15, LedgerBookWise = 16,
        CostCentreSummary = 21, CustomerLedgerOpen = 25, MemberLedgerOpen = 26, CostCentreDetailed = 24,
        SubLedger = 31, AccountsLedger = 32, JalnevelLedger = 33, CustomerSchedule = 48,
        AssetLedger = 51, AssetRegister = 52, AssetValuation = 53, AssetItemList = 56, GroupLedger = 62,
        LedgerOpen = 63, LedgerScheduleOpen = 64, JournalDifference = 65, MemberSchedule = 71,
        TrialBalanceOpen = 72
    }
}
