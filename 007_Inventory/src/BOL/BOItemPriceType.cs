namespace Inventory.BOL
{
    /// <summary>
    /// The sales price types of an item's price grid (PriceTypeNumber column of the item creation
    /// screen), numbered as ePriceType numbers them.
    /// </summary>
    public enum BOItemPriceType : int
    {
        MaximumRetailPrice = ePriceType.MRP,
        CustomerPrice = ePriceType.Retail,
        MemberPrice = ePriceType.Member,
        DealerPrice = ePriceType.Dealer,
        BranchPrice = ePriceType.Branch,
        MOP = ePriceType.MOP
    }
}
