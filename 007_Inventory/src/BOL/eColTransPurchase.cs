/*
 * Purchase grid columns start at 8, right after eColTransBasic's last column, ExpiryDate, at 7;
 * MRPrice 9 and Quantity 10 equal the indexes eColTransBasic takes from the sales grid.
 */
namespace Inventory.BOL
{
    /// <summary>Columns Index of Purchase Transaction</summary>
    public enum eColTransPurchase : int
    {
        PriceType = 8, MRPrice, Quantity, DiscQuantity, UnitPriceInc, UnitPriceExc, GrossAmount,
        DiscRate , DiscAmount,SpDiscRate, SpDiscAmount, NetAmount, GSTRate, GSTAmount, CessRate, CessAmount, 
        AddCessRate, AddCessAmount ,DiscAftTaxRate, DiscAftTaxAmount, TotalAmount, ItemCostRate, ItemCostAmount, 
        IGSTRate, IGSTAmount, CGSTRate, CGSTAmount, SGSTRate, SGSTAmount, WastageRate, WasQuantity, PackingRate, 
        /// <summary>
        /// DiscountRate is another name for DiscRate (15), not a new column; ItemNumber is 44.
        /// </summary>
        PackingAmount, OtherExpRate, OtherExpAmount,ItemSalesPrice, ItemNumber, DiscountRate = DiscRate
    }
}
