namespace Inventory.BOL
{
    /// <summary>
    /// How is the commission to be calculated
    /// </summary>
    public enum eCommCalcBase : byte
    {
        /// <summary>Based on final Sales Price</summary>
        Sales_Price = 1,
        /// <summary>Based on item cost amount as per cost method</summary>
        Cost_Amount,
        /// <summary>Based on item profit</summary>
        Item_Profit
    }
}
