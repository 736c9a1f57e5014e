/*
 * Gives each screen that keeps options a value equal to its transaction type number, so an int
 * cast turns a screen into the number stored for its transactions and back again.
 */
using BasicTools.BOL;

namespace Inventory.BOL
{
    /// <summary>
    /// The inventory transaction screens that keep options, numbered as their TransTypeNumber
    /// (eTransTypes): Purchase 101 up to GoodsReceipt 120.
    /// </summary>
    public enum eAppScreen : int
    {
        Purchase = eTransTypes.Purchase,
        Sales = eTransTypes.Sales,
        SalesReturn = eTransTypes.SalesReturn,
        PurchaseReturn = eTransTypes.PurchaseReturn,
        /// <summary>
        /// Several names differ from their eTransTypes counterparts, such as StockInward for
        /// TransferInward and DeliveryNote for DeliveryChellan, so ToString gives this enum's own
        /// name and only the numbers line up between the two.
        /// </summary>
        StockInward = eTransTypes.TransferInward,
        StockOutward = eTransTypes.TransferOutward,
        PhysicalStock = eTransTypes.PhysicalStock,
        AdjustStock = eTransTypes.StockAdjust,
        ConvertStock = eTransTypes.StockConvertion,
        ProductionEntry = eTransTypes.Production,
        ConsumptionEntry = eTransTypes.Consumption,
        DamageEntry = eTransTypes.DamageStock,
        Quotation = eTransTypes.Quotation,
        SalesOrder = eTransTypes.SalesOrder,
        PurchaseOrder = eTransTypes.PurchaseOrder,
        DeliveryNote = eTransTypes.DeliveryChellan,
        GoodsReceipt = eTransTypes.GoodsReceiveNote
    }
}
