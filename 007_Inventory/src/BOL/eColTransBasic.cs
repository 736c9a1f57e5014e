namespace Inventory.BOL
{
    /// <summary>Columns Index of Transaction Basic Grid</summary>
    public enum eColTransBasic 
    {
        /// <summary>
        /// Indexes 0 to 7 are the shared leading columns. The purchase, sales and stock column
        /// enums start at 8, right after ExpiryDate.
        /// </summary>
        SlNumber = 0, ItemCode,  ItemName, ItemRemarks, BatchCode, UnitCode, HSNCode,ExpiryDate
    }
}
