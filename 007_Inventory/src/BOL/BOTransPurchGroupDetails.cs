/*
 * Purchase category detail row that overrides TransactionName and carries four price objects: an
 * inward item price, current and previous transaction prices, and the last transaction price.
 */
namespace Inventory.BOL
{
    public class BOTransPurchGroupDetails : BOTransInventoryDetails
    {
        public override string TransactionName { get { return "PURCHASEDETAILSCATEGORY"; } }

        public BOInwardItemPrice boItemPrice { get; set; }
        public BOTransItemPrice boPriceCurrent { get; set; }
        public BOTransItemPrice boPricePrevious { get; set; }
        public BOLastTransPrice boLastPrice { get; set; }
        public BOTransPurchGroupDetails() { }
    }
}
