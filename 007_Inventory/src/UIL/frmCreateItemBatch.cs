/*
 * Adds four batch boxes to the shared item-fields form and fills the ItemFound and SaveDetails
 * overrides. ItemFound records the chosen item in boMain, and SaveDetails copies the boxes into
 * boMain and saves it through BLMstrItemBatch. After a successful save, Clear swaps in a fresh
 * object that keeps the item number, so several batches of one item can be entered in a row.
 */
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Creates a batch of an item (MstrItemBatch with its MstrBatchDetails row): code, name,
    /// expiry and remarks, saved through BLMstrItemBatch. EAInventory.CreateItemBatch opens it as
    /// a dialog.
    /// </summary>
    public class frmCreateItemBatch : frmItemFields
    {
        /// <summary>
        /// Holds the chosen item between saves; each successful save replaces it.
        /// </summary>
        private BOMstrItemBatch boMain = new BOMstrItemBatch();
        private string strItemName = "";
        private TextBox txtBatchCode = new TextBox();
        private TextBox txtBatchName = new TextBox();
        private TextBox txtExpiry = new TextBox();
        private TextBox txtRemarks = new TextBox();

        public frmCreateItemBatch()
        {
            Name = "frmCreateItemBatch";
            Text = "Create Item Batch";
            ClientSize = new System.Drawing.Size(480, 260);
            btnFind.Text = "Find &Item";
            // The longer captions need a wider first column; the buttons and message move with it.
            intFieldLeft = 140;
            txtItemName.Left = 140;
            lblMessage.Width = 450;
            foreach (Control ctlButton in Controls)
                if (ctlButton is Button)
                    ctlButton.Left += 30;
            // The fields sit 34 pixels apart, at tops 49, 83, 117 and 151.
            AddField("Batch Code", txtBatchCode, 49);
            AddField("Batch Name", txtBatchName, 83);
            AddField("Expiry (MM/YY)", txtExpiry, 117);
            AddField("Remarks", txtRemarks, 151);
        }

        private void Clear()
        {
            // The item number is carried over so the next batch needs no new item search.
            long lngItemNumber = boMain.ItemNumber;
            boMain = new BOMstrItemBatch();
            boMain.ItemNumber = lngItemNumber;
            boMain.BatchStatus = 1;
            txtBatchCode.Text = "";
            txtBatchName.Text = "";
            txtExpiry.Text = "";
            txtRemarks.Text = "";
        }

        protected override void ItemFound(long lngItemNumber, string strName)
        {
            boMain.ItemNumber = lngItemNumber;
            strItemName = strName;
            txtItemName.Text = strItemName;
            lblMessage.Text = "";
            txtBatchCode.Focus();
        }

        protected override void SaveDetails()
        {
            // Code, name and expiry are trimmed before the length limit but remarks are not.
            // Expiry is kept as free text of up to 10 characters, with no date check here.
            boMain.BatchCode = BLCommon.UnboxString(txtBatchCode.Text.Trim(), 50);
            boMain.BatchName = BLCommon.UnboxString(txtBatchName.Text.Trim(), 250);
            boMain.ExpiryDateInfo = BLCommon.UnboxString(txtExpiry.Text.Trim(), 10);
            boMain.BatchRemarks = BLCommon.UnboxString(txtRemarks.Text, 250);
            boMain.BatchStatus = 1;
            if (new BLMstrItemBatch().SaveDetails(boMain))
            {
                // The message is built before Clear, because Clear replaces boMain and the batch
                // code would be gone.
                lblMessage.Text = "Batch '" + boMain.BatchCode + "' of '" + strItemName + "' saved";
                Clear();
                txtBatchCode.Focus();
            }
            else
            {
                // The boxes keep their text so the entry can be corrected and saved again.
                MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
