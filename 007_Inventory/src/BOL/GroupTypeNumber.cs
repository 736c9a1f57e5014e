namespace Inventory
{
    /// <summary>
    /// Parent ledger groups of the profit and loss section: 5 holds the indirect expenses and 6
    /// the indirect incomes (3 and 4 are the trading ones).
    /// </summary>
    public enum GroupTypeNumber : short
    {
        pdgExpenses = 5,
        pdgIncome = 6
    }
}
