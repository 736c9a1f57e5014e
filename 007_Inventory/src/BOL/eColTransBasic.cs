namespace Inventory.BOL
{
    /// <summary>Columns Index of Transaction Basic Grid</summary>
    public enum eColTransBasic 
    {
        /// <summary>
        /// Indexes 0 to 7 are the shared leading columns. The purchase, sales and stock column
        /// enums start at 8, right after ExpiryDate.
        /// </summary>
        SlNumber = 0, ItemCode,  ItemName, ItemRemarks, BatchCode, UnitCode, HSNCode,ExpiryDate,

        /// <summary>
        /// Names the sales and purchase screens use for columns they share: the item code column
        /// the cursor returns to, and the MRP and quantity columns (the same index in
        /// eColTransSales and eColTransPurchase).
        /// </summary>
        SRItemCode = ItemCode, ItemNumber = ItemCode,
        ItemMRP = eColTransSales.MRPrice, ItemQuantity = eColTransSales.Quantity, DisplayQuantity = eColTransSales.Quantity
    }
}
