namespace Inventory.UIL
{
    /// <summary>
    /// The item form for expense items (EAInventory.ItemCreation 3): the basic item form under this
    /// name.
    /// </summary>
    public class frmItemCreationExpense : frmItemCreationBasic
    {
        public frmItemCreationExpense()
        {
            this.Text = "Expense Item Creation";
        }
    }
}
