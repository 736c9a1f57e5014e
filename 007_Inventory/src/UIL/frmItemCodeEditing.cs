/*
 * Lets the user change an item's codes once the inherited find step reports an item through
 * ItemFound. FindDetails loads the item's codes into boMain, marks it for editing and fills the
 * boxes. SaveDetails writes the trimmed boxes back through BLItemCodeEditing. Because boMain
 * starts as an empty object whose EditMode gates saving, Save only warns until an item has been
 * found.
 */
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
    public class frmItemCodeEditing : frmItemFields
    {
        /// <summary>
        /// This object is replaced on each successful find, and its EditMode flag decides whether
        /// saving is allowed.
        /// </summary>
        private BOItemCodeEditing boMain = new BOItemCodeEditing();
        private BLItemCodeEditing blMain = new BLItemCodeEditing();
        private TextBox txtItemCode = new TextBox();
        private TextBox txtBarCode = new TextBox();
        private TextBox txtEANCode = new TextBox();
        private TextBox txtPLUCode = new TextBox();

        public frmItemCodeEditing()
        {
            Name = "frmItemCodeEditing";
            Text = "Edit Item Codes";
            AddField("Item Code", txtItemCode, 49);
            AddField("Bar Code", txtBarCode, 83);
            AddField("EAN Code", txtEANCode, 117);
            AddField("PLU Code", txtPLUCode, 151);
        }

        private void ShowDetails()
        {
            txtItemName.Text = boMain.ItemName;
            txtItemCode.Text = boMain.ItemCode;
            txtBarCode.Text = boMain.BARCode;
            txtEANCode.Text = boMain.EANCode;
            txtPLUCode.Text = boMain.PLUCode;
        }

        protected override void ItemFound(long lngItemNumber, string strItemName)
        {
            FindDetails(lngItemNumber);
        }

        public void FindDetails(long lngItemNumber)
        {
            BOItemCodeEditing boFound = blMain.FindDetails(lngItemNumber);
            // When the result is null or has item number 0, the item loaded earlier and the screen
            // stay as they were.
            if (boFound != null && boFound.ItemNumber != 0)
            {
                boMain = boFound;
                boMain.EditMode = true;
                ShowDetails();
                lblMessage.Text = "";
                txtItemCode.Focus();
            }
        }

        protected override void SaveDetails()
        {
            if (!boMain.EditMode)
            {
                MessageBox.Show("Please find an item first", "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Each code is trimmed and limited to 250 characters, the same MaxLength that
            // frmItemFields.AddField puts on its text boxes.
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
                // The error is read from the static BLItemCodeEditing.objErr, not from the blMain
                // instance.
                MessageBox.Show(BLItemCodeEditing.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
