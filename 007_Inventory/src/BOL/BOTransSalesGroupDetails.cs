/*
 * Sales category detail row that only overrides TransactionName.
 */
namespace Inventory.BOL
{
    public class BOTransSalesGroupDetails : BOTransInventoryDetails
    {
        public override string TransactionName { get { return "SALESDETAILSCATEGORY"; } }
        public BOTransSalesGroupDetails() { }
    }
}
