namespace BasicTools.BOL
{
    /// <summary>
    /// Transaction head tables an import writes into, numbered as the transaction type each one
    /// holds (eTransTypes).
    /// </summary>
    public class BOTable
    {
        public enum TableNumber
        {
            SalesReturnHead = (int)eTransTypes.SalesReturn,
            PurchaseReturnHead = (int)eTransTypes.PurchaseReturn,
            QuotationHead = (int)eTransTypes.Quotation
        }
    }
}
