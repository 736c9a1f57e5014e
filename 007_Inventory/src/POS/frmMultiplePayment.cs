namespace Inventory.POS
{
    /// <summary>
    /// The split payment of the touch counter (POS) sale: the same screen as
    /// Inventory.UIL.frmMultiplePayment, drawn in a larger font for a touch screen.
    /// </summary>
    public class frmMultiplePayment : Inventory.UIL.frmMultiplePayment
    {
        public frmMultiplePayment()
        {
            Font = new System.Drawing.Font("Calibri", 12F);
            Text = "POS Payment";
        }
    }
}
