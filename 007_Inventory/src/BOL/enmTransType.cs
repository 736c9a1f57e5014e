/*
 * Lists the fourteen transaction types that keep column settings, valued by transaction type
 * number. There are no members for stock conversion, production or consumption, so casting
 * eAppScreen.ConvertStock, ProductionEntry or ConsumptionEntry to this type gives a value that
 * Enum.IsDefined rejects.
 */
using BasicTools.BOL;

namespace Inventory.BOL
{
    /// <summary>
    /// Transactions that keep column settings, numbered as their TransTypeNumber (eTransTypes).
    /// </summary>
    public enum enmTransType : int
    {
        Sales = eTransTypes.Sales,
        SalesReturn = eTransTypes.SalesReturn,
        SalesOrder = eTransTypes.SalesOrder,
        Quotation = eTransTypes.Quotation,
        DeliveryNote = eTransTypes.DeliveryChellan,
        Purchase = eTransTypes.Purchase,
        PurchaseReturn = eTransTypes.PurchaseReturn,
        PurchaseOrder = eTransTypes.PurchaseOrder,
        TransferInward = eTransTypes.TransferInward,
        TransferOutward = eTransTypes.TransferOutward,
        GoodsReceiveNote = eTransTypes.GoodsReceiveNote,
        PhysicalStock = eTransTypes.PhysicalStock,
        StockAdjust = eTransTypes.StockAdjust,
        DamageStock = eTransTypes.DamageStock
    }
}
