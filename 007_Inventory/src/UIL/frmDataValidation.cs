using System;
using System.Data;

using System.Linq;
using System.Windows.Forms;
using BasicTools.BLL;

namespace Inventory.UIL
{
    /// <summary>
    /// Form to check data validation
    /// </summary>
    public partial class frmDataValidation : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="frmDataValidation"/> class.
        /// </summary>
        public frmDataValidation()
        {
            InitializeComponent();
            // Update starts disabled because the default choice, the summary, has Tag "0", and its
            // CheckedChanged handler is attached only after Checked is set, so the handler does
            // not run for the initial state.
            Clear();
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        private void Clear()
        {
            try
            {
                btnUpdate.Enabled = false;
            }
            catch (Exception ex)
            {
            }
        }

        #region events

        /// <summary>
        /// Handles the Click event of the btnValidate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnValidate_Click(object sender, EventArgs e)
        {
            int intSlNo = 1;
            string strErrorCode = "";
            DataTable dtbDataValidation = new DataTable();
            try
            {
                // Clearing the data source and the designer columns (Validation, Result) lets the
                // grid build its columns from the new table alone, without leftovers from the
                // previous check.
                dgvValidate.DataSource = null;
                dgvValidate.Columns.Clear();

                Cursor.Current = Cursors.WaitCursor;

                // The radio buttons share one panel, so only one branch runs. If none is checked,
                // the empty table still gets SlNo and the grid shows headers only.
                if (chkValidationSummary.Checked)
                {
                    //get a summary of all below validation to be checked
                    dtbDataValidation = new Inventory.BLL.BLDataValidation().ExecuteDataValidation();
                }
                else if (chkNoBasicUnit.Checked)
                {
                    //get items setup without basic unit
                    dtbDataValidation = new Inventory.BLL.BLDataValidation().CheckItemWithoutBasicUnit();
                }
                else if (chkSameBasicMultiple.Checked)
                {
                    //items setup with same unit for basic and mupltiple units
                    dtbDataValidation = new Inventory.BLL.BLDataValidation().CheckSameMultipleAndBasicUnit();
                }
                else if (chkSimilarMultiple.Checked)
                {
                    //units in multiple units are references 
                    dtbDataValidation = new Inventory.BLL.BLDataValidation().CheckItemWithSameMultipleUnits();
                }
                else if (chkPostingWithoutLedger.Checked)
                {
                    //accounting transaction without in master account heads and account books
                    //these will cause problem in accounting reports
                    dtbDataValidation = new Inventory.BLL.BLDataValidation().CheckAccTransWithoutLedgerMaster();
                }
                else if (chkSaleLedgerZero.Checked)
                {
                    //sales items with ledger zero
                    dtbDataValidation = new Inventory.BLL.BLDataValidation().CheckSalesLedgerNumberZero();
                }
                else if (chkVolumeQuantity.Checked)
                {
                    //items with volume quantity zero
                    dtbDataValidation = new Inventory.BLL.BLDataValidation().CheckItemVolumnQuantityZero();
                }
                else if (chkSalesCalculations.Checked)
                {
                    //sales item calculations
                    dtbDataValidation = new Inventory.BLL.BLDataValidation().CheckSalesItemCalculations(ref strErrorCode);
                }
                else if (chkPriceDuplication.Checked)
                {
                    //item batch price duplication
                    dtbDataValidation = new Inventory.BLL.BLDataValidation().CheckItemBatchPriceDuplication();
                }

                // SlNo goes to position 0, which pushes every returned column one place to the
                // right.
                dtbDataValidation.Columns.Add("SlNo", typeof(int)).SetOrdinal(0);
                // Numbers rows in table order from 1. The counter is local, so each click restarts
                // at 1; for example, three rows get 1, 2, 3.
                dtbDataValidation.Select().ToList().ForEach(rw => rw["SlNo"] = intSlNo++);

                //display results
                dgvValidate.DataSource = dtbDataValidation;
                if (chkValidationSummary.Checked)
                {
                    // Index 1 is the first returned column because SlNo now holds index 0.
                    dgvValidate.Columns[1].Width = 300;
                }
            }
            catch (Exception ex)
            {
                // On failure the grid stays empty, because it was cleared before the query ran.
                MessageBox.Show(ex.Message, "DataValidation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and on error alike, so the wait cursor never stays on.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// Handles the Click event of the btnUpdate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            bool blnUpdated = false;
            // Set only after the user answers Yes, so declining a prompt shows neither the success
            // nor the failure message.
            bool blnValid = false;
            try
            {
                //Parts that are used for data corrections
                if (chkVolumeQuantity.Checked)
                {
                    if (MessageBox.Show("Are you sure to Update ItemVolumnQuantityZero?", "DataUpdation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        blnValid = true;
                        blnUpdated = new Inventory.BLL.BLDataValidation().UpdateItemVolumnQuantityZero();
                    }
                }
                else if (chkPriceDuplication.Checked)
                {
                    // Deleting cannot be undone from this screen, so the prompt asks for a backup
                    // first.
                    if (MessageBox.Show("Are you sure to Delete ItemBatchPriceDuplication?\n(You are requested to take a backup before delete)", "DataUpdation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        blnValid = true;
                        blnUpdated = new Inventory.BLL.BLDataValidation().DeleteItemBatchPriceDuplication();
                    }
                }
                //Parts that are used for data corrections

                if (blnValid)
                {
                    if (blnUpdated)
                    {
                        MessageBox.Show("Data updation completed successfully", "DataUpdation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Can not complete data updation", "DataUpdation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkValidationSummary control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void chkValidationSummary_CheckedChanged(object sender, EventArgs e)
        {
            bool blnTemp = false;
            try
            {
                // All radio buttons share this handler. Only chkVolumeQuantity and
                // chkPriceDuplication carry Tag "1", which enables Update; these are the two
                // checks btnUpdate_Click can act on.
                blnTemp = BasicTools.BLL.BLCommon.CheckByteToBool(BLCommon.UnboxByte(((RadioButton)sender).Tag));
                btnUpdate.Enabled = blnTemp;
                // Reads chkPriceDuplication directly rather than the sender, so the caption is
                // right whichever button raised the event.
                if (chkPriceDuplication.Checked)
                {
                    btnUpdate.Text = "Delete";
                }
                else
                {
                    btnUpdate.Text = "Update";
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
