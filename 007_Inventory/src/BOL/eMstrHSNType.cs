namespace Inventory.BOL
{
    /// <summary>
    /// HSN master kinds (MstrHSNCode.HSNType): goods are 1, the number the item screens store for
    /// an HSN code made from an item line.
    /// </summary>
    public enum eMstrHSNType : byte
    {
        Goods = 1
    }
}
