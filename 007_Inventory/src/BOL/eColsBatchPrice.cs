namespace Inventory.BOL
{
    /// <summary>Columns Index of Batch Price</summary>
    public enum eColsBatchPrice : int
    {
        /// <summary>
        /// Indexes run from 0 to 10, where EANCode is 10.
        /// </summary>
        SlNumber = 0, ItemCode, ItemName, Quantity, MRPrice, UnitPrice, CostPrice,
        ExpiryDate, PackCode, BatchCode, EANCode
    }
}
