using BasicTools.BOL;

namespace Inventory
{
    /// <summary>
    /// Inventory transaction types as the inventory screens, their entry points and the Garsatro
    /// import name them; each member copies its TransTypeNumber from eTransTypes. The import's
    /// stock return and stock transfer are the inward and outward transfers, and the packing job
    /// is product packing.
    /// </summary>
    public enum eTransType : int
    {
        PURCHASE = eTransTypes.Purchase,
        SALES = eTransTypes.Sales,
        SALESRETURN = eTransTypes.SalesReturn,
        PURCHASERETURN = eTransTypes.PurchaseReturn,
        STOCKINWARD = eTransTypes.TransferInward,
        STOCKOUTWARD = eTransTypes.TransferOutward,
        PHYSICALSTOCK = eTransTypes.PhysicalStock,
        STOCKADJUST = eTransTypes.StockAdjust,
        DAMAGEITEMS = eTransTypes.DamageStock,
        QUOTATION = eTransTypes.Quotation,
        SALESORDER = eTransTypes.SalesOrder,
        PURCHASEORDER = eTransTypes.PurchaseOrder,
        DELIVERYNOTE = eTransTypes.DeliveryChellan,
        GOODSRECEIVENOTE = eTransTypes.GoodsReceiveNote,
        DAMAGEENTRY = eTransTypes.DamageEntry,
        DAMAGEISSUE = eTransTypes.DamageIssue,
        DAMAGERETURN = eTransTypes.DamageReturn,
        DAMAGEDISPOSE = eTransTypes.DamageDispose,
        PurchaseInvoice = eTransTypes.Purchase,
        PurchaseReturn = eTransTypes.PurchaseReturn,
        PackJob = eTransTypes.MakeProductPacking,
        SALES_RETURN = eTransTypes.SalesReturn,
        PURCHASE_RETURN = eTransTypes.PurchaseReturn,
        STOCK_RETURN = eTransTypes.TransferInward,
        STOCK_TRANSFER = eTransTypes.TransferOutward,
        STOCK_PHYSICAL = eTransTypes.PhysicalStock,
        STOCK_ADJUST = eTransTypes.StockAdjust,
        STOCK_DAMAGE = eTransTypes.DamageStock
    }
}
