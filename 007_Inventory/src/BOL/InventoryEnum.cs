namespace Inventory.BOL
{
    /// <summary>
    /// Error numbers the item price and sales detail rules record in objErr.
    /// </summary>
    public static class InventoryEnum
    {
        /// <summary>
        /// DNValidError: a step threw; DNEntryError: the entry broke a rule.
        /// </summary>
        public enum G : sbyte
        {
            DNValidError = -1,
            DNEntryError = 1
        }
    }
}
