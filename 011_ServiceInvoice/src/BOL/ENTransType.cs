/*
 * Gives the service transactions their own names for the shared eTransTypes numbers. Each member
 * equals its eTransTypes value, so a cast either way keeps the number.
 */
using BasicTools.BOL;

namespace ServiceInvoice.BOL
{
    /// <summary>
    /// Transaction types whose service lines DATransServiceHead.AssignTransTypeObject knows, by
    /// their eTransTypes numbers.
    /// </summary>
    public enum ENTransType : int
    {
        Purchase = eTransTypes.Purchase,
        Sales = eTransTypes.Sales,
        SalesReturn = eTransTypes.SalesReturn,
        PurchaseReturn = eTransTypes.PurchaseReturn,
        /// <summary>
        /// The stock transfer types keep their TransferInward and TransferOutward numbers under the
        /// names StockInward and StockOutward.
        /// </summary>
        StockInward = eTransTypes.TransferInward,
        StockOutward = eTransTypes.TransferOutward,
        Quotation = eTransTypes.Quotation,
        SalesOrder = eTransTypes.SalesOrder,
        PurchaseOrder = eTransTypes.PurchaseOrder,
        /// <summary>
        /// DeliveryNote carries the DeliveryChellan number.
        /// </summary>
        DeliveryNote = eTransTypes.DeliveryChellan,
        GoodsReceive = eTransTypes.GoodsReceiveNote,
        ServiceReceipt = eTransTypes.ServiceReceipt,
        ServicePayment = eTransTypes.ServicePayment,
        CreditNote = eTransTypes.ServiceCreditNote,
        DebitNote = eTransTypes.ServiceDebitNote,
        ServiceQuotation = eTransTypes.ServiceQuotation,
    }
}
