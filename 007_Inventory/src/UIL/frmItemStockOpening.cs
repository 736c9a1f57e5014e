using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Opening stock of one item in the current year (TransItemOpening): quantity and unit price,
    /// the total is their product. Saving a zero quantity clears the opening. Saved through
    /// BLMstrItemOpening; EAInventory.ItemStockOpening opens it as an MDI child.
    /// </summary>
    public partial class frmItemStockOpening : Form
    {
        private BOMstrItemOpening boMain = new BOMstrItemOpening();
        private BLMstrItemOpening blMain = new BLMstrItemOpening();
        private string strItemName = "";

        public frmItemStockOpening()
        {
            InitializeComponent();
        }

        private void ShowDetails()
        {
            txtItemName.Text = strItemName;
            txtQuantity.Text = boMain.ItemQuantity.ToString();
            txtUnitPrice.Text = BLCommon.AmountFormat(boMain.ItemUnitPrice);
            txtTotalAmount.Text = BLCommon.AmountFormat(boMain.ItemTotalAmount);
        }

        public void SearchDetails()
        {
            BasicTools.UIL.frmSearchPopup dlgSearch = new BasicTools.UIL.frmSearchPopup();
            try
            {
                dlgSearch.dtDataSearch = new BLMstrItems().SearchDetails();
                dlgSearch.ShowDialog();
                if (dlgSearch.lngMstrNumber != 0)
                {
                    strItemName = dlgSearch.strMstrString;
                    FindDetails(dlgSearch.lngMstrNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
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

        public void SaveDetails()
        {
            try
            {
                if (boMain.ItemNumber == 0)
                {
                    MessageBox.Show("Please find an item first", "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                boMain.ItemQuantity = BLCommon.UnboxDouble(txtQuantity.Text);
                boMain.ItemUnitPrice = BLCommon.UnboxDouble(txtUnitPrice.Text);
                boMain.ItemTotalAmount = boMain.ItemQuantity * boMain.ItemUnitPrice;
                if (blMain.SaveDetails(boMain, true))
                {
                    lblMessage.Text = "Opening stock of '" + strItemName + "' saved";
                }
                else
                {
                    MessageBox.Show(BLMstrItemOpening.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtValue_Validated(object sender, EventArgs e) { CalculateTotal(); }
        private void btnFind_Click(object sender, EventArgs e) { SearchDetails(); }
        private void btnSave_Click(object sender, EventArgs e) { SaveDetails(); }
        private void btnClose_Click(object sender, EventArgs e) { Close(); }
    }
}
