/*
 * Loads sales transactions that match a date range and filter choices into a grid, and saves each
 * edited row's payment reconciliation details. ShowDetails fills the shared dtItemList and binds
 * it to the grid, then locks the transaction-type combo until Clear unlocks it. Editing any cell
 * marks its row through the hidden UpdatePrice column, and ticking Received stamps or blanks the
 * reconcile date. SaveDetails then sends only the marked rows to SaveSalesReconciliation and, if
 * the user agrees, sends a text message for each row that saved.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using MasterTools.BLL;
using MasterTools.BOL;
using Inventory.BLL;
using Inventory.BOL;
using Accounts.BLL;
using BLMstrCreditCards = Accounts.BLL.BLMstrCreditCards;
using BLGeneral = BasicTools.BLL.BLGeneral;

namespace Inventory.UIL
{
    public partial class frmSalesReconciliation : Form, BasicTools.BLL.IWinChildReportTransaction
    {
        /// <summary>
        /// Read only in the Load handler to preselect the transaction type, so it must be set
        /// before the form loads.
        /// </summary>
        public int TransTypeNumber { get; set; }
        /// <summary>
        /// ShowDetails replaces this table and binds it to the grid, so clearing it in Clear also
        /// empties the grid.
        /// </summary>
        private DataTable dtItemList = new DataTable();

        public frmSalesReconciliation()
        {
            InitializeComponent();
        }

        private void frmSalesReconciliation_Load(object sender, EventArgs e)
        {
            try
            {
                // The data source is set before SelectedValue so that TransTypeNumber can match a
                // row of the enum table.
                cboTransType.DataSource = BLGeneral.EnumToDataTable(typeof(eTransReconcile));
                cboTransType.SelectedValue = TransTypeNumber;
                // Only the designer columns are shown, each bound by its DataPropertyName.
                dgvItemPrice.AutoGenerateColumns = false;
                dtpRptStart.Value = BOGlobal.DateReportStart;
                dtpRptStop.Value = BOGlobal.DateReportStop;
                cboSalesman.DataSource = new BLMstrLedger().ListAccountSalesman();
                cboAreaCode.DataSource = new BLMasterBasic().SearchDetails(new BOMstrAreaCodes());
                cboCreditCard.DataSource = new BLMstrCreditCards().SearchDetails();

                // The grid's Payment combo column shows card names but binds each row's
                // CreditCardNumber, which SaveDetails later reads from the row.
                cboCardName.DataSource = new BLMstrCreditCards().ListCreditCards();
                cboCardName.ValueMember = "CreditCardNumber";
                cboCardName.DisplayMember = "CreditCardName";
                cboCardName.DataPropertyName = "CreditCardNumber";
                // Clear runs after the filter combos are bound, so they start with no selection.
                Clear();
            }
            catch (Exception) { }
        }

        private void Clear()
        {
            try
            {
                dtItemList.Clear();
                // Unlocks the type combo that ShowDetails disables.
                cboTransType.Enabled = true;
                // Index -1 leaves SelectedValue empty, so ShowDetails gets no selected salesman,
                // area code or card.
                cboSalesman.SelectedIndex = -1;
                cboAreaCode.SelectedIndex = -1;
                cboCreditCard.SelectedIndex = -1;
            }
            catch (Exception) { }
        }

        public void NewDetails()
        {
            try
            {
                Clear();
                dtpRptStart.Focus();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves the rows marked as changed, one call per row, and reports a failed row on that row
        /// rather than stopping.
        /// </summary>
        public void SaveDetails()
        {
            bool blnRsltValue = false;
            BOCardPayment objMaster;
            int intSettings = 0;
            DataTable dtGridSource = new DataTable();
            BLTransSalesGroupHead objBLMaster = new BLTransSalesGroupHead();
            try
            {
                // Commits the cell being edited, so its value and the CellEndEdit mark reach the
                // row before the loop reads them.
                dgvItemPrice.EndEdit();
                if (MessageBox.Show("Are you sure to save the sales reconciliation?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    dtpRptStart.Focus();
                    return;
                }
                // Settings number 5 asks for a text message, and 0 means none is sent.
                if (MessageBox.Show("Send text message to customer?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    intSettings = 5;
                }
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                dtGridSource = (DataTable)dgvItemPrice.DataSource;
                for (int i = 0; i < dgvItemPrice.Rows.Count; i++)
                {
                    // Only rows that were marked by CellEndEdit through the hidden UpdatePrice
                    // column are saved.
                    if (BLCommon.UnboxByte(dgvItemPrice["UpdatePrice", i].Value) == 1)
                    {
                        objMaster = new BOCardPayment();
                        // The combo is locked after ShowDetails, so this type matches the loaded
                        // rows.
                        objMaster.TransTypeNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
                        // The table row is taken from the grid row itself, so any sort order of
                        // the grid still reads the row that is shown.
                        DataRow drRow = ((DataRowView)dgvItemPrice.Rows[i].DataBoundItem).Row;
                        objMaster.TransHeadNumber = BLCommon.UnboxInteger(drRow["TransHeadNumber"]);
                        objMaster.CreditCardNumber = BLCommon.UnboxInteger(drRow["CreditCardNumber"]);
                        objMaster.PaymentReference = BLCommon.UnboxString(drRow["PaymentReference"], 250);
                        objMaster.ReconcileDate = BLCommon.UnboxString(drRow["ReconcileDate"], 250);
                        blnRsltValue = objBLMaster.SaveSalesReconciliation(objMaster);
                        if (!blnRsltValue)
                        {
                            // A failed save leaves its error text on that row, and the loop goes
                            // on with the next row.
                            dgvItemPrice.Rows[i].ErrorText = BLMaster.objErr.ErrorMessage;
                            dgvItemPrice.ShowRowErrors = true;
                        }
                        else
                        {
                            if (intSettings != 0)
                            {
                                // Sent only after the row saves; the reconcile date is passed as
                                // the transaction date.
                                BLGeneralTools.SendTextMessage(new BOTextMessage
                                {
                                    SettingsNumber = intSettings,
                                    TransTypeNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue),
                                    CustomerName = BLCommon.UnboxString(drRow["CustomerName"], 250),
                                    CustomerPhone = BLCommon.UnboxString(drRow["CustomerPhone"], 250),
                                    TransactionNumber = BLCommon.UnboxString(drRow["TransactionNumber"], 250),
                                    TransactionDate = BLCommon.DateDataBoxing(drRow["ReconcileDate"]),
                                    TransactionAmount = BLCommon.AmountFormat(drRow["TransactionAmount"]),
                                });
                            }
                        }
                    }
                }
                MessageBox.Show("Sales reconciliation updated successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // An exception ends the loop, and rows already passed to SaveSalesReconciliation
                // are not undone here.
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the filter from the panel controls, loads the matching rows and locks the
        /// transaction type for the rows on show.
        /// </summary>
        public void ShowDetails()
        {
            BOFilterReconcile objMaster = new BOFilterReconcile();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The dates are passed as strings in the current culture's DateTime format.
                objMaster.StartDate = dtpRptStart.Value.ToString();
                objMaster.StopDate = dtpRptStop.Value.ToString();
                objMaster.PaymentPending = chkPending.Checked;
                objMaster.TypeNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
                objMaster.SalesmanNumber = BLCommon.UnboxInteger(cboSalesman.SelectedValue);
                objMaster.AreaCodeNumber = BLCommon.UnboxInteger(cboAreaCode.SelectedValue);
                objMaster.CreditCardNumber = BLCommon.UnboxInteger(cboCreditCard.SelectedValue);
                // The new table replaces the old one, and any unsaved grid edits are lost.
                dtItemList = new BLTransSalesGroupHead().ShowSalesReconciliation(objMaster);
                dgvItemPrice.DataSource = dtItemList;

                // Locked so that SaveDetails saves under the same type the rows were loaded with.
                cboTransType.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Search", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Printing and deleting do nothing on this form.
        /// </summary>
        public void PrintDetails(bool blnPView) { }

        public void DeleteDetails() { }
        /// <summary>
        /// Marks any row with an ended cell edit for saving, including Received and Payment edits.
        /// </summary>
        private void dgvItemPrice_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int iRowNo = 0;
            try
            {
                iRowNo = e.RowIndex;
                // Setting true on a column whose TrueValue is "1" makes SaveDetails pick up the
                // row.
                dgvItemPrice["UpdatePrice", iRowNo].Value = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Keeps ReconcileDate in step with Received: ticking it writes today's date as dd/MM/yyyy,
        /// and unticking writes DBNull.
        /// </summary>
        private void dgvItemPrice_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int iRowNo = 0;
            try
            {
                iRowNo = e.RowIndex;
                // The column is matched by its name, so other cells that change leave
                // ReconcileDate alone.
                if (dgvItemPrice.Columns[e.ColumnIndex].Name == "Received")
                {
                    if (BLCommon.UnboxInteger(dgvItemPrice["Received", iRowNo].Value) == 1)
                        dgvItemPrice["ReconcileDate", iRowNo].Value = BOGlobal.DateToday.ToString("dd/MM/yyyy");
                    else
                    dgvItemPrice["ReconcileDate", iRowNo].Value = DBNull.Value;
                }
            }
            catch (Exception) { }
        }
    }
}
