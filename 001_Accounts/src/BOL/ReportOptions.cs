namespace Accounts.BOL
{
    /// <summary>
    /// Layout choices of the account reports as BLReportAccounts names them. Transaction is the
    /// trial balance type that shows opening, movement and closing (eRptTrialBalance's
    /// Opening_Separate, which the trial balance query reads as 4); SummaryWise and GroupWise
    /// list the trial balance and balance sheet by ledger or by group.
    /// </summary>
    public enum eReportType : int { SummaryWise = 1, GroupWise = 2, Transaction = eRptTrialBalance.Opening_Separate }

    /// <summary>
    /// Ageing report mode: one line per ledger, or one per open transaction (the ageing query
    /// reads filter 2 as detailed).
    /// </summary>
    public enum eAccDues : int { Summary = 1, Detailed = 2 }

    /// <summary>
    /// Where a report takes its key from; ComboBox is the report's own drop-down list.
    /// </summary>
    public enum eReportSources : int { ComboBox = 1 }
}
