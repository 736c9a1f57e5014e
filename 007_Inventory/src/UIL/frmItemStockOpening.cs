using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BLL;
using Inventory.BOL;
using Inventory.DAL;

namespace Inventory.UIL
{
    /// <summary>
    /// Opening stock of one item in the current year (TransItemOpening): quantity and unit price,
    /// the total is their product. Saving a zero quantity clears the opening. Found through
    /// BLMstrItemOpening, saved as Item Details saves it (DAMstrItemDetails.SaveStockOpening); EAInventory.ItemStockOpening opens it as an MDI child.
    /// </summary>
    public class frmItemStockOpening : frmItemFields
    {
        private BOMstrItemOpening boMain = new BOMstrItemOpening();
        private BLMstrItemOpening blMain = new BLMstrItemOpening();
        private string strItemName = "";
        private TextBox txtQuantity = new TextBox();
        private TextBox txtUnitPrice = new TextBox();
        private TextBox txtTotalAmount = new TextBox();

        public frmItemStockOpening()
        {
            Name = "frmItemStockOpening";
            Text = "Opening Stock";
            FormBorderStyle = FormBorderStyle.FixedSingle;
            AddField("Quantity", txtQuantity, 49);
            AddField("Unit Price", txtUnitPrice, 83);
            AddField("Total", txtTotalAmount, 117);
            txtTotalAmount.ReadOnly = true;
            txtQuantity.Validated += new EventHandler(txtValue_Validated);
            txtUnitPrice.Validated += new EventHandler(txtValue_Validated);
        }

        private void ShowDetails()
        {
            txtItemName.Text = strItemName;
            txtQuantity.Text = boMain.ItemQuantity.ToString();
            txtUnitPrice.Text = BLCommon.AmountFormat(boMain.ItemUnitPrice);
            txtTotalAmount.Text = BLCommon.AmountFormat(boMain.ItemTotalAmount);
        }

        protected override void ItemFound(long lngItemNumber, string strName)
        {
            strItemName = strName;
            FindDetails(lngItemNumber);
        }

        public void FindDetails(long lngItemNumber)
        {
            boMain = blMain.FindDetails(lngItemNumber) ?? new BOMstrItemOpening();
            // An item without an opening comes back empty: it gets its number and the current year.
            boMain.ItemNumber = lngItemNumber;
            boMain.YearNumber = BOGlobal.YearNumber;
            ShowDetails();
            lblMessage.Text = "";
            txtQuantity.Focus();
        }

        private void CalculateTotal()
        {
            txtTotalAmount.Text = BLCommon.AmountFormat(BLCommon.UnboxDouble(txtQuantity.Text) * BLCommon.UnboxDouble(txtUnitPrice.Text));
        }

        protected override void SaveDetails()
        {
            if (boMain.ItemNumber == 0)
            {
                MessageBox.Show("Please find an item first", "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            boMain.ItemQuantity = BLCommon.UnboxDouble(txtQuantity.Text);
            boMain.ItemUnitPrice = BLCommon.UnboxDouble(txtUnitPrice.Text);
            boMain.ItemTotalAmount = boMain.ItemQuantity * boMain.ItemUnitPrice;
            // Item Details' path: the opening row and its stock row (TransItemStock), so the stock can be sold.
            if (new DAMstrItemDetails().SaveStockOpening(new BOMstrItemDetails() { ItemNumber = boMain.ItemNumber, EditMode = true, OpeningStock = boMain.ItemQuantity, OpeningPrice = boMain.ItemUnitPrice, OpeningCost = boMain.ItemUnitPrice }))
            {
                lblMessage.Text = "Opening stock of '" + strItemName + "' saved";
            }
            else
            {
                MessageBox.Show(MasterTools.DAL.DAMaster.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void txtValue_Validated(object sender, EventArgs e) { CalculateTotal(); }
    }
}
