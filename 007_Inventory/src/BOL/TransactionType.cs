using BasicTools.BOL;

namespace Inventory
{
    /// <summary>
    /// Transaction type numbers that card payments (TransCardPayment.TransTypeNumber) are kept
    /// under: sales, sales orders, quotations and counter collections.
    /// </summary>
    public enum TransactionType : int
    {
        TransactionSales = eTransTypes.Sales,
        TransactionSalesOrder = eTransTypes.SalesOrder,
        TransactionQuotation = eTransTypes.Quotation,
        TransactionCollection = eTransTypes.CounterCollection
    }
}
