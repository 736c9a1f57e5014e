namespace Accounts.BOL
{
    /// <summary>
    /// Ledger groups whose ledgers are paid wages: day-rate employees (the Employees group of
    /// eAccGroups) and piece-rate employees, who are paid one day's wages per entry.
    /// </summary>
    public enum AtiLedgerGroup : int { Employees = eAccGroups.Employees, PieceRateEmployees = 46 }
}
