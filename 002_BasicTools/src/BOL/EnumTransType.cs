namespace BasicTools.BOL
{
    /// <summary>
    /// The inventory transactions that print settings are kept for. Each member copies its number
    /// from eTransTypes, so a TransTypeNumber compares with it directly.
    /// </summary>
    public enum EnumTransType : int
    {
        Purchase = eTransTypes.Purchase,
        Sales = eTransTypes.Sales,
        SalesReturn = eTransTypes.SalesReturn,
        PurchaseReturn = eTransTypes.PurchaseReturn,
        TransferInward = eTransTypes.TransferInward,
        TransferOutward = eTransTypes.TransferOutward,
        QuotationNote = eTransTypes.Quotation,
        SalesOrder = eTransTypes.SalesOrder,
        PurchaseOrder = eTransTypes.PurchaseOrder,
        DeliveryNote = eTransTypes.DeliveryChellan
    }
}
