namespace Inventory.BOL
{
    /// <summary>
    /// Import Data From Excel File
    /// </summary>
    public enum eImpDataExcel : byte
    {
        /// <summary>
        /// Values 1 to 7 match the master members of eImpDataFoxpro.
        /// </summary>
        Item_Master = 1, Ledger_Master, Item_Groups, Opening_Stock, Ledger_Opening, Item_HSN_Code, Area_Code
    }
}
