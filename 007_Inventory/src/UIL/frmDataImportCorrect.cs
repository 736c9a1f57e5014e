/*
 * Lets the user review imported item or ledger records that fail one of three checks (code
 * duplication, name duplication, HSN with different tax) and correct them. Changing the selected
 * check reruns the summary query, which fills the left grid with one row per offending value. Show
 * or double-click loads that value's records into the right grid, where Save and Delete act on one
 * record by its hidden key, and Merge asks the business layer to merge records sharing the value.
 * ImportData picks BLItemMasterExcel or BLLedgerMasterExcel for every call, and each method
 * re-reads the check from the radio buttons instead of storing it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using FileAccess.BOL;
using Inventory.BLL;
using BDO = Inventory.BOL.UserDefinedOrder;


namespace Inventory.UIL
{
    public partial class frmDataImportCorrect : Form
    {
        /// <summary>
        /// Copied onto the item business object before each item summary query; ledger queries do
        /// not use it.
        /// </summary>
        public bool LetCodeDuplicate { get; set; }

        /// <summary>
        /// Read in Load and by every query, so the caller sets it before the form is shown; if it
        /// is neither ITEM nor LEDGER, no business call is made and the grids are bound to an empty
        /// table.
        /// </summary>
        public eImpFileData ImportData { get; set; }
        private BLItemMasterExcel blImpItem = new BLItemMasterExcel();
        private BLLedgerMasterExcel blImpLedger = new BLLedgerMasterExcel();
        /// <summary>
        /// Set by MergeMasterValue when a merge returns false or throws; btnMerge_Click clears it
        /// before its loop and reads it afterwards to choose the closing message.
        /// </summary>
        private bool blnMergeFailed = false;

        public frmDataImportCorrect()
        {
            InitializeComponent();
        }

        private void frmDataImportCorrect_Load(object sender, EventArgs e)
        {
            try
            {
                // The HSN tax check is only offered for item imports.
                optHSNTax.Visible = (ImportData == eImpFileData.ITEM);
            }
            catch (Exception ex)
            { }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            int intValidation = 0;
            try
            {
                // Both buttons start disabled in the designer, so the first check change is what
                // enables them.
                btnMerge.Enabled = true;
                btnRefresh.Enabled = true;
                if (optValidCode.Checked)
                {
                    intValidation = (int)BDO.VALIDATION.CODE_DUPLICATION;
                }
                else if (optValidName.Checked)
                {
                    intValidation = (int)BDO.VALIDATION.NAME_DUPLICATION;
                }
                else if (optHSNTax.Checked)
                {
                    intValidation = (int)BDO.VALIDATION.HSN_WITH_DIFF_TAX;
                }
                ShowSummaryValidation(intValidation);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Wired to all three options, so any change reloads the summary for the newly selected
        /// check.
        /// </summary>
        private void optValidCode_CheckedChanged(object sender, EventArgs e)
        {
            btnRefresh_Click(sender, e);
        }

        /// <summary>
        /// A value of 0 means the check is taken from the radio buttons; callers that refresh after
        /// a merge or delete pass 0. The two spare detail columns are relabelled here, for example
        /// MRP and Cost for items and Place and Group for ledgers.
        /// </summary>
        private void ShowSummaryValidation(int intValidation)
        {
            DataTable dt = new DataTable();
            try
            {
                if (intValidation == 0)
                {
                    if (optValidCode.Checked)
                    {
                        intValidation = (int)BDO.VALIDATION.CODE_DUPLICATION;
                    }
                    else if (optValidName.Checked)
                    {
                        intValidation = (int)BDO.VALIDATION.NAME_DUPLICATION;
                    }
                    else if (optHSNTax.Checked)
                    {
                        intValidation = (int)BDO.VALIDATION.HSN_WITH_DIFF_TAX;
                    }
                }
                if (ImportData == eImpFileData.ITEM)
                {
                    blImpItem.LetCodeDuplicate = LetCodeDuplicate;
                    dt = blImpItem.ShowSummaryValidation(intValidation);
                    dgcValidItems.Columns["ItemPrice"].HeaderText = "MRP";
                    dgcValidItems.Columns["ItemCost"].HeaderText = "Cost";
                }
                else if (ImportData == eImpFileData.LEDGER)
                {
                    dt = blImpLedger.ShowSummaryValidation(intValidation);
                    dgcValidItems.Columns["ItemPrice"].HeaderText = "Place";
                    dgcValidItems.Columns["ItemCost"].HeaderText = "Group";
                }
                dgcSummary.DataSource = dt;
                // The grid is bound before the null check, so a null result clears the summary
                // grid and then shows the error.
                if (dt == null)
                {
                    MessageBox.Show("Validation summary could not be loaded", "Validation Summary", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Validation Summary", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgcSummary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int intRowIndex = 0;
            try
            {
                intRowIndex = e.RowIndex;
                // A double-click on the header gives row index -1, which makes the cell lookup in
                // ShowDetailsValidation throw, and that exception is swallowed there.
                ShowDetailsValidation(intRowIndex);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Takes the value from the chosen summary row's Value column, asks the business object for
        /// every record having that value under the current check, and binds the result to the
        /// detail grid.
        /// </summary>
        private void ShowDetailsValidation(int intRowIndex)
        {
            string strMasterCode = "";
            int intValidation = 0;
            DataTable dt = new DataTable();
            try
            {
                if (optValidCode.Checked)
                {
                    intValidation = (int)BDO.VALIDATION.CODE_DUPLICATION;
                }
                else if (optValidName.Checked)
                {
                    intValidation = (int)BDO.VALIDATION.NAME_DUPLICATION;
                }
                else if (optHSNTax.Checked)
                {
                    intValidation = (int)BDO.VALIDATION.HSN_WITH_DIFF_TAX;
                }
                // This cell holds the value shared by the records, bound from the summary table's
                // ItemCode column.
                strMasterCode = BLCommon.UnboxString(dgcSummary["dgvSumCode", intRowIndex].Value, 250);
                if (ImportData == eImpFileData.ITEM)
                {
                    dt = blImpItem.ShowDetailsValidation(intValidation, strMasterCode);
                }
                else if (ImportData == eImpFileData.LEDGER)
                {
                    dt = blImpLedger.ShowDetailsValidation(intValidation, strMasterCode);
                }
                dgcValidItems.DataSource = dt;
            }
            catch (Exception ex)
            { }
        }

        private void btnMerge_Click(object sender, EventArgs e)
        {
            int intRowIndex = 0;
            try
            {
                // Only a Yes answer runs the loop; the finally block restores the cursor either
                // way.
                if (MessageBox.Show("Are you sure to merge all items", "Merge All", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    blnMergeFailed = false;
                    // The summary grid is not rebound inside the loop, so the row count stays
                    // fixed and every row shown before the merge is visited once; the grid still
                    // shows the old rows when the loop ends.
                    for (intRowIndex = 0; intRowIndex < dgcSummary.Rows.Count; intRowIndex++)
                    {
                        // MergeMasterValue catches its own errors, so one failed row does not stop
                        // the remaining rows.
                        MergeMasterValue(intRowIndex);
                    }
                    if (blnMergeFailed)
                    {
                        MessageBox.Show("Merging records completed with errors", "Merge All", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("Merging records completed successfully", "Merge All", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void dgcSummary_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int intRowIndex = 0;
            int intColIndex = 0;
            try
            {
                intRowIndex = e.RowIndex;
                intColIndex = e.ColumnIndex;
                DataGridView dgv = (DataGridView)sender;
                // Filters out header clicks and text cells; the column names are compared
                // upper-cased, so they must match the designer names dgvSumMerge and dgvSumShow.
                if (dgv.Columns[intColIndex] is DataGridViewButtonColumn && intRowIndex >= 0)
                {
                    if (dgcSummary.Columns[intColIndex].Name.ToUpper() == "DGVSUMMERGE")
                    {
                        MergeMasterValue(intRowIndex);
                        // Passing 0 reloads the summary under the current check, so a merged value
                        // drops out of the list.
                        ShowSummaryValidation(0);
                    }
                    else if (dgcSummary.Columns[intColIndex].Name.ToUpper() == "DGVSUMSHOW")
                    {
                        ShowDetailsValidation(intRowIndex);
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Reports failure through blnMergeFailed instead of a return value; an exception also
        /// shows its message, so during Merge All each failing row raises its own dialog.
        /// </summary>
        private void MergeMasterValue(int intRowIndex)
        {
            string strMasterCode = "";
            int intValidation = 0;
            DataTable dt = new DataTable();
            try
            {
                strMasterCode = BLCommon.UnboxString(dgcSummary["dgvSumCode", intRowIndex].Value, 250);
                if (optValidCode.Checked)
                {
                    intValidation = (int)BDO.VALIDATION.CODE_DUPLICATION;
                }
                else if (optValidName.Checked)
                {
                    intValidation = (int)BDO.VALIDATION.NAME_DUPLICATION;
                }
                else if (optHSNTax.Checked)
                {
                    intValidation = (int)BDO.VALIDATION.HSN_WITH_DIFF_TAX;
                }
                if (ImportData == eImpFileData.ITEM)
                {
                    if (!blImpItem.MergeMasterValue(intValidation, strMasterCode)) { blnMergeFailed = true; }
                }
                else if (ImportData == eImpFileData.LEDGER)
                {
                    if (!blImpLedger.MergeMasterValue(intValidation, strMasterCode)) { blnMergeFailed = true; }
                }
            }
            catch (Exception ex)
            {
                blnMergeFailed = true;
                MessageBox.Show(ex.Message, "Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Save and Delete buttons act on a single detail record identified by its row.
        /// </summary>
        private void dgcValidItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int intRowIndex = 0;
            int intColIndex = 0;
            try
            {
                intRowIndex = e.RowIndex;
                intColIndex = e.ColumnIndex;
                DataGridView dgv = (DataGridView)sender;
                if (dgv.Columns[intColIndex] is DataGridViewButtonColumn && intRowIndex >= 0)
                {
                    if (dgcValidItems.Columns[intColIndex].Name.ToUpper() == "DGVSAVE")
                    {
                        UpdateMasterValue(intRowIndex);
                    }
                    else if (dgcValidItems.Columns[intColIndex].Name.ToUpper() == "DGVDELETE")
                    {
                        DeleteMasterValue(intRowIndex);
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Sends the edited Value cell together with the hidden key of that detail row, then
        /// reloads the details. Value, Price and Cost are the editable columns, but only Value is
        /// sent.
        /// </summary>
        private void UpdateMasterValue(int intRowIndex)
        {
            string strMasterCode = "";
            int intMasterKey = 0;
            int intValidation = 0;
            bool blnSaved = true;
            DataTable dt = new DataTable();
            try
            {
                strMasterCode = BLCommon.UnboxString(dgcValidItems["dgvValue", intRowIndex].Value, 250);
                // The hidden KeyNumber column identifies the record to change.
                intMasterKey = BLCommon.UnboxInteger(dgcValidItems["dgvKeyNumber", intRowIndex].Value);
                if (optValidCode.Checked)
                {
                    intValidation = (int)BDO.VALIDATION.CODE_DUPLICATION;
                }
                else if (optValidName.Checked)
                {
                    intValidation = (int)BDO.VALIDATION.NAME_DUPLICATION;
                }
                else if (optHSNTax.Checked)
                {
                    intValidation = (int)BDO.VALIDATION.HSN_WITH_DIFF_TAX;
                }
                if (ImportData == eImpFileData.ITEM)
                {
                    blnSaved = blImpItem.UpdateMasterValue(intValidation, strMasterCode, intMasterKey);
                }
                else if (ImportData == eImpFileData.LEDGER)
                {
                    blnSaved = blImpLedger.UpdateMasterValue(intValidation, strMasterCode, intMasterKey);
                }
                if (!blnSaved)
                {
                    MessageBox.Show("The correction could not be saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The parameter is reused: it now holds the selected summary row, so the details
                // reload for the same value; if no summary row is current this throws and the
                // error message is shown.
                intRowIndex = dgcSummary.CurrentRow.Index;
                ShowDetailsValidation(intRowIndex);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the record by its hidden key without asking for confirmation; the business
        /// call's result is not checked and exceptions are swallowed.
        /// </summary>
        private void DeleteMasterValue(int intRowIndex)
        {
            int intMasterKey = 0;
            DataTable dt = new DataTable();
            try
            {
                intMasterKey = BLCommon.UnboxInteger(dgcValidItems["dgvKeyNumber", intRowIndex].Value);
                if (ImportData == eImpFileData.ITEM)
                {
                    blImpItem.DeleteMasterValue(intMasterKey);
                }
                else if (ImportData == eImpFileData.LEDGER)
                {
                    blImpLedger.DeleteMasterValue(intMasterKey);
                }
                // Details are reloaded before the summary because rebinding the summary can change
                // its current row.
                intRowIndex = dgcSummary.CurrentRow.Index;
                ShowDetailsValidation(intRowIndex);
                // A deletion can change or remove a summary count, so the summary is reloaded too.
                ShowSummaryValidation(0);
            }
            catch (Exception ex)
            { }
        }
    }
}
