namespace Inventory.BOL
{
    /// <summary>
    /// Excel Header Import Options
    /// </summary>
    public enum eImpDataFoxpro : byte
    {
        //MASTER
        Item_Master = 1, Ledger_Master, Item_Groups, Opening_Stock, Ledger_Opening, Item_HSN_Code, Area_Code,

        //TRANSACTION
        Account_Receipt = 12, Account_Payment, Sales_Invoice = 16, Purchase_Invoice, Sales_Return, Purch_Return, Quotation
    }
}
