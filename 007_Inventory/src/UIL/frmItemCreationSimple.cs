namespace Inventory.UIL
{
    /// <summary>
    /// The simple item form that sales and purchase open (EAInventory.ItemCreation 1): the basic item
    /// form under this name.
    /// </summary>
    public class frmItemCreationSimple : frmItemCreationBasic
    {
        public frmItemCreationSimple()
        {
            this.Text = "Item Creation";
        }
    }
}
