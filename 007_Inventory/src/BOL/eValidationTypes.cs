namespace Inventory.BOL
{
    /// <summary>
    /// ValidationNumber of a transaction row (shown by EntryGridControl.RowValueState): 0 blocked,
    /// 2 allowed with a warning, 3 skipped (merged into another row).
    /// </summary>
    public enum eValidationTypes : byte
    {
        WarningAllow = 2, ErrorSkip = 3
    }
}
