namespace TransTools.BOL
{
    /// <summary>
    /// The item price a sales line takes, numbered as ePriceType numbers them (the price type
    /// stored on a transaction and on a ledger).
    /// </summary>
    public enum eSalesPriceType : byte
    {
        PurchasePrice = Inventory.BOL.ePriceType.Purchase,
        ItemCost = Inventory.BOL.ePriceType.Cost,
        MaxRetailPrice = Inventory.BOL.ePriceType.MRP,
        RetailSalesPrice = Inventory.BOL.ePriceType.Retail,
        MemberSalesPrice = Inventory.BOL.ePriceType.Member,
        DealerSalesPrice = Inventory.BOL.ePriceType.Dealer,
        BranchSalesPrice = Inventory.BOL.ePriceType.Branch,
        MinOperatingPrice = Inventory.BOL.ePriceType.MOP
    }
}
