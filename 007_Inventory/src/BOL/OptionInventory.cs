/*
 * Holds one options object per transaction screen in static properties, so every screen of a type
 * reads the same instance and a change to its fields is seen by all of them. Each property stays
 * null until it is assigned, so a screen that reads its options before they are loaded gets null.
 */
namespace Inventory.BOL
{
    /// <summary>
    /// The inventory options of each transaction screen, loaded once from the options table by
    /// BLConfigOptionInventory.AssignOptionObject and shared by every screen of that type.
    /// </summary>
    public static class OptionInventory
    {
        /// <summary>
        /// The property names do not all match eAppScreen: StockAdjust, StockConvert, Production,
        /// Consumption, DamageStock and GoodsReceiveNote here stand against AdjustStock,
        /// ConvertStock, ProductionEntry, ConsumptionEntry, DamageEntry and GoodsReceipt there.
        /// </summary>
        public static BOInventoryOptions Purchase { get; set; }
        public static BOInventoryOptions Sales { get; set; }
        public static BOInventoryOptions PurchaseReturn { get; set; }
        public static BOInventoryOptions SalesReturn { get; set; }
        public static BOInventoryOptions StockInward { get; set; }
        public static BOInventoryOptions StockOutward { get; set; }
        public static BOInventoryOptions PhysicalStock { get; set; }
        public static BOInventoryOptions StockAdjust { get; set; }
        public static BOInventoryOptions StockConvert { get; set; }
        public static BOInventoryOptions Production { get; set; }
        public static BOInventoryOptions Consumption { get; set; }
        public static BOInventoryOptions DamageStock { get; set; }
        public static BOInventoryOptions PurchaseOrder { get; set; }
        public static BOInventoryOptions SalesOrder { get; set; }
        public static BOInventoryOptions Quotation { get; set; }
        public static BOInventoryOptions DeliveryNote { get; set; }
        public static BOInventoryOptions GoodsReceiveNote { get; set; }
    }
}
