/*
 * Sets the price group of one item batch. The caller may hand in the batch through BatchNumber,
 * BatchCode and BatchName. If it does not, Find picks an item and then one of that item's batches.
 * OK requires both a batch and a group. It saves them as a one-row batch table and sets
 * DialogResult OK, and only then is PriceGroupNumber filled for the caller to read.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Puts one batch into a price group (MstrItemBatch.PriceGroupNumber) through
    /// BLMstrItemBatch.SaveBatchGrouping. The purchase screen hands in the batch and reads
    /// PriceGroupNumber back after OK; opened without a batch, Find picks an item's batch.
    /// </summary>
    public partial class frmBatchGrouping : Form
    {
        /// <summary>
        /// Zero means no batch, and OK refuses to save.
        /// </summary>
        public long BatchNumber { get; set; }
        public string BatchCode { get; set; }
        public string BatchName { get; set; }
        /// <summary>
        /// Written only after a successful save. Any value it held before is not shown on the form.
        /// </summary>
        public int PriceGroupNumber { get; set; }

        public frmBatchGrouping()
        {
            InitializeComponent();
        }

        private void frmBatchGrouping_Load(object sender, EventArgs e)
        {
            try
            {
                cboPriceGroup.DataSource = new BLMstrPriceGroup().SearchDetails();
                // Starts with nothing selected, so the user must choose a group before OK accepts.
                cboPriceGroup.SelectedIndex = -1;
                ShowBatch();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowBatch()
        {
            txtBatchCode.Text = BatchCode;
            txtBatchName.Text = BatchName;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            BasicTools.UIL.frmSearchPopup dlgSearch = new BasicTools.UIL.frmSearchPopup();
            long lngItemNumber = 0;
            try
            {
                // The first search picks an item, and the second lists only that item's batches. A
                // zero number from either search stops without changing the current batch.
                dlgSearch.dtDataSearch = new BLMstrItems().SearchDetails();
                dlgSearch.ShowDialog();
                dlgSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                lngItemNumber = dlgSearch.lngMstrNumber;
                if (lngItemNumber == 0) return;

                dlgSearch = new BasicTools.UIL.frmSearchPopup();
                dlgSearch.dtDataSearch = new BLMstrItemBatch().SearchDetails(lngItemNumber);
                dlgSearch.ShowDialog();
                dlgSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                if (dlgSearch.lngMstrNumber == 0) return;

                // The batch fields are replaced only after both searches return a choice.
                BatchNumber = dlgSearch.lngMstrNumber;
                BatchName = dlgSearch.strMstrString;
                BatchCode = dlgSearch.strCodeString;
                ShowBatch();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            BOBatchGrouping boGrouping = new BOBatchGrouping();
            BLMstrItemBatch blBatch = new BLMstrItemBatch();
            try
            {
                if (BatchNumber == 0)
                {
                    MessageBox.Show("No batch selected", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (cboPriceGroup.SelectedIndex < 0)
                {
                    MessageBox.Show("No price group selected", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboPriceGroup.Focus();
                    return;
                }
                // SaveBatchGrouping takes a table of batch numbers. This form always sends a
                // single row.
                boGrouping.BatchNumbers = new DataTable();
                boGrouping.BatchNumbers.Columns.Add("BatchNumber", typeof(long));
                boGrouping.BatchNumbers.Rows.Add(BatchNumber);
                // Marks the group element as a price group, so GroupElementNumber holds a price
                // group number.
                boGrouping.GroupTypeNumber = (int)BasicTools.BOL.eMasterTypes.PriceGroup;
                boGrouping.GroupElementNumber = BLCommon.UnboxLongInt(cboPriceGroup.SelectedValue);
                if (blBatch.SaveBatchGrouping(boGrouping))
                {
                    PriceGroupNumber = (int)boGrouping.GroupElementNumber;
                    // OK tells a caller using ShowDialog that PriceGroupNumber now holds the saved
                    // group.
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    // A failed save reports the message held by BLMaster.objErr and leaves the
                    // form open.
                    MessageBox.Show(MasterTools.BLL.BLMaster.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller that nothing was saved.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
