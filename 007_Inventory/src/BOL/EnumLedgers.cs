using BasicTools.BOL;

namespace Inventory.BOL
{
    /// <summary>
    /// Predefined ledgers the damage posting books: the cash book, and the damage entry's own
    /// ledger, numbered like every transaction ledger by its TransTypeNumber.
    /// </summary>
    public enum EnumLedgers : long
    {
        Cash_Account = Accounts.BOL.eAccLedgers.CashBook,
        Inventory_Damage_Expense = eTransTypes.DamageEntry
    }
}
