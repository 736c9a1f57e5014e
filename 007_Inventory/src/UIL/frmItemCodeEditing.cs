using System;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Edits the four codes of an item's basic unit (item code, bar code, EAN code, PLU code)
    /// through BLItemCodeEditing. EAInventory.EditItemCode opens it as a dialog.
    /// </summary>
    public partial class frmItemCodeEditing : Form
    {
        private BOItemCodeEditing boMain = new BOItemCodeEditing();
        private BLItemCodeEditing blMain = new BLItemCodeEditing();

        public frmItemCodeEditing()
        {
            InitializeComponent();
        }

        private void ShowDetails()
        {
            txtItemName.Text = boMain.ItemName;
            txtItemCode.Text = boMain.ItemCode;
            txtBarCode.Text = boMain.BARCode;
            txtEANCode.Text = boMain.EANCode;
            txtPLUCode.Text = boMain.PLUCode;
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
            BOItemCodeEditing boFound = blMain.FindDetails(lngItemNumber);
            if (boFound != null && boFound.ItemNumber != 0)
            {
                boMain = boFound;
                boMain.EditMode = true;
                ShowDetails();
                lblMessage.Text = "";
                txtItemCode.Focus();
            }
        }

        public void SaveDetails()
        {
            try
            {
                if (!boMain.EditMode)
                {
                    MessageBox.Show("Please find an item first", "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                boMain.ItemCode = BLCommon.UnboxString(txtItemCode.Text.Trim(), 250);
                boMain.BARCode = BLCommon.UnboxString(txtBarCode.Text.Trim(), 250);
                boMain.EANCode = BLCommon.UnboxString(txtEANCode.Text.Trim(), 250);
                boMain.PLUCode = BLCommon.UnboxString(txtPLUCode.Text.Trim(), 250);
                if (blMain.SaveDetails(boMain))
                {
                    lblMessage.Text = "Codes of '" + boMain.ItemName + "' saved";
                }
                else
                {
                    MessageBox.Show(BLItemCodeEditing.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnFind_Click(object sender, EventArgs e) { SearchDetails(); }
        private void btnSave_Click(object sender, EventArgs e) { SaveDetails(); }
        private void btnClose_Click(object sender, EventArgs e) { Close(); }
    }
}
