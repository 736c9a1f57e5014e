using System;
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
    public partial class frmCreateItemBatch : Form
    {
        private BOMstrItemBatch boMain = new BOMstrItemBatch();
        private string strItemName = "";

        public frmCreateItemBatch()
        {
            InitializeComponent();
        }

        private void Clear()
        {
            long lngItemNumber = boMain.ItemNumber;
            boMain = new BOMstrItemBatch();
            boMain.ItemNumber = lngItemNumber;
            boMain.BatchStatus = 1;
            txtBatchCode.Text = "";
            txtBatchName.Text = "";
            txtExpiry.Text = "";
            txtRemarks.Text = "";
        }

        private void btnFindItem_Click(object sender, EventArgs e)
        {
            BasicTools.UIL.frmSearchPopup dlgSearch = new BasicTools.UIL.frmSearchPopup();
            try
            {
                dlgSearch.dtDataSearch = new BLMstrItems().SearchDetails();
                dlgSearch.ShowDialog();
                if (dlgSearch.lngMstrNumber != 0)
                {
                    boMain.ItemNumber = dlgSearch.lngMstrNumber;
                    strItemName = dlgSearch.strMstrString;
                    txtItemName.Text = strItemName;
                    lblMessage.Text = "";
                    txtBatchCode.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void SaveDetails()
        {
            try
            {
                boMain.BatchCode = BLCommon.UnboxString(txtBatchCode.Text.Trim(), 50);
                boMain.BatchName = BLCommon.UnboxString(txtBatchName.Text.Trim(), 250);
                boMain.ExpiryDateInfo = BLCommon.UnboxString(txtExpiry.Text.Trim(), 10);
                boMain.BatchRemarks = BLCommon.UnboxString(txtRemarks.Text, 250);
                boMain.BatchStatus = 1;
                if (new BLMstrItemBatch().SaveDetails(boMain))
                {
                    lblMessage.Text = "Batch '" + boMain.BatchCode + "' of '" + strItemName + "' saved";
                    Clear();
                    txtBatchCode.Focus();
                }
                else
                {
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e) { SaveDetails(); }
        private void btnClose_Click(object sender, EventArgs e) { Close(); }
    }
}
