namespace Inventory.BOL
{

    /// <summary>
    /// What type of data to export to excel
    /// </summary>
    public enum eExpDataExcel : byte
    {
        /// <summary>
        /// The three members after Create_Stock_Item take 2 to 4 implicitly.
        /// </summary>
        Create_Stock_Item = 1,
        Create_Ledger ,
        Purchase_Invoices,
        Sales_Invoices
    }
}
