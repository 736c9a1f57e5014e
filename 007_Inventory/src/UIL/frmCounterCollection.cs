/*
 * Builds a counter collection receipt. The load handler binds the series and account type lists,
 * adds the grid columns and starts a blank receipt. Each invoice line edited in the grid is looked
 * up through blDetails, and when it is found and free it is filled with its amount, remarks and
 * head number. Every change to the lines or the tender recomputes the total and the change due.
 * Saving copies the header fields and the filled lines into boMain and hands it to blMain; on
 * success it advances the series number for a new receipt and starts over.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BOL;
using Inventory.BLL;

namespace Inventory.UIL
{
    /// <summary>
    /// Counter collection: the cashier collects the sales invoices (less the sales returns) that
    /// were billed at the counter, picked by series and invoice number; each line is looked up in
    /// the invoices and refused when another collection already holds it. The receipt is saved
    /// with its lines and posted to the accounts through BLTransCollectionHead.
    /// </summary>
    public partial class frmCounterCollection : Form
    {
        /// <summary>
        /// Transaction type numbers stored on each line; TypeNumber maps a grid row to one of them.
        /// </summary>
        private const int SALES = 102, SALES_RETURN = 103;
        /// <summary>
        /// The texts offered in the Type column; TypeNumber compares the cell against
        /// SALES_RETURN_NAME, so renaming it changes which rows are subtracted.
        /// </summary>
        private const string SALES_NAME = "Sales", SALES_RETURN_NAME = "Sales Return";

        /// <summary>
        /// The receipt being built, shared by every handler; NewDetails replaces it after each save
        /// or New, which drops EditMode and any lines.
        /// </summary>
        private BOTransCollectionHead boMain = new BOTransCollectionHead();
        private BLTransCollectionHead blMain = new BLTransCollectionHead();
        private BLTransCollectionDetails blDetails = new BLTransCollectionDetails();

        public frmCounterCollection()
        {
            InitializeComponent();
        }

        private void frmCounterCollection_Load(object sender, EventArgs e)
        {
            DataGridViewComboBoxColumn colType = new DataGridViewComboBoxColumn();
            try
            {
                // The series list is bound before NewDetails runs, because NewDetails and the
                // number lookup both read cboSeries.SelectedValue.
                cboSeries.DisplayMember = "NameColumn";
                cboSeries.ValueMember = "NumberColumn";
                cboSeries.DataSource = new GeneralTools.BLL.BLMstrSeries().SearchDetails();
                cboAccType.DisplayMember = "NameColumn";
                cboAccType.ValueMember = "NumberColumn";
                cboAccType.DataSource = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(eAccTypeCounter));

                // The cell holds the type's name; TypeNumber gives its transaction type.
                colType.Name = "TransTypeNumberMain";
                colType.HeaderText = "Type";
                colType.Items.AddRange(SALES_NAME, SALES_RETURN_NAME);
                colType.Width = 110;
                dgvDetails.Columns.Add(colType);
                dgvDetails.Columns.Add("TransactionNumber", "Invoice No.");
                dgvDetails.Columns.Add("TransactionAmount", "Amount");
                dgvDetails.Columns.Add("TransactionRemarks", "Remarks");
                // Hidden column holding the head number of the invoice found; 0 marks a line whose
                // lookup failed or never ran, and btnSave_Click skips such lines.
                dgvDetails.Columns.Add("TransHeadNumberMain", "");
                // Amount and remarks come only from the invoice lookup, so the user cannot type
                // them.
                dgvDetails.Columns["TransactionAmount"].ReadOnly = true;
                dgvDetails.Columns["TransactionAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetails.Columns["TransactionRemarks"].ReadOnly = true;
                dgvDetails.Columns["TransactionRemarks"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvDetails.Columns["TransHeadNumberMain"].Visible = false;

                // Called last, since it clears the grid rows and totals them by column name, which
                // needs the columns added above.
                NewDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void NewDetails()
        {
            // A fresh object drops the edit mode and lines left from the previous receipt.
            boMain = new BOTransCollectionHead();
            boMain.YearNumber = BOGlobal.YearNumber;
            boMain.SeriesNumber = BLCommon.UnboxInteger(cboSeries.SelectedValue);
            boMain.PrivilegeValue = GeneralTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(boMain.PrivilegeNumber);
            // The proposed number is only shown here; btnSave_Click reads it back from this text
            // box.
            txtTransNumber.Text = blMain.NextTransNumber(boMain).ToString();
            txtTransDate.Text = BOGlobal.DateToday.ToString("dd/MM/yyyy");
            txtCustomerName.Text = "";
            txtCustomerPhone.Text = "";
            txtTenderCash.Text = "";
            txtRemarks.Text = "";
            // Each new receipt starts as a cash collection.
            cboAccType.SelectedValue = (byte)eAccTypeCounter.Cash;
            dgvDetails.Rows.Clear();
            CalculateTotal();
            txtCustomerName.Focus();
        }

        /// <summary>
        /// Receipts are numbered within their series, so a new receipt takes the next number of
        /// the series chosen.
        /// </summary>
        private void cboSeries_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A receipt being edited keeps the number it was saved with.
            if (boMain.EditMode) return;
            boMain.SeriesNumber = BLCommon.UnboxInteger(cboSeries.SelectedValue);
            txtTransNumber.Text = blMain.NextTransNumber(boMain).ToString();
        }

        /// <summary>
        /// The receipt amount is the sales lines less the sales return lines.
        /// </summary>
        private double CalculateTotal()
        {
            double dblTotal = 0, dblAmount;
            foreach (DataGridViewRow dgrLine in dgvDetails.Rows)
            {
                // The grid's blank entry row holds no invoice.
                if (dgrLine.IsNewRow) continue;
                dblAmount = BLCommon.UnboxDouble(dgrLine.Cells["TransactionAmount"].Value);
                // Example: a Sales line of 500.00 and a Sales Return line of 120.00 give 500 - 120
                // = 380.00.
                dblTotal += (TypeNumber(dgrLine) == SALES_RETURN) ? -dblAmount : dblAmount;
            }
            txtTransAmount.Text = BLCommon.AmountFormat(dblTotal);
            // The change due depends on the total, so it is refreshed on every recount.
            ShowBalance();
            return dblTotal;
        }

        private static int TypeNumber(DataGridViewRow dgrLine)
        {
            // Any cell text other than the return name, including an empty cell, counts as a sale.
            return (Convert.ToString(dgrLine.Cells["TransTypeNumberMain"].Value) == SALES_RETURN_NAME) ? SALES_RETURN : SALES;
        }

        private void ShowBalance()
        {
            double dblTender = BLCommon.UnboxDouble(txtTenderCash.Text);
            // With no tender the balance stays blank; otherwise it is the tender less the receipt
            // amount, e.g. a tender of 500.00 on 380.00 shows 120.00.
            txtBalanceCash.Text = dblTender == 0 ? "" : BLCommon.AmountFormat(dblTender - BLCommon.UnboxDouble(txtTransAmount.Text));
        }

        /// <summary>
        /// A typed invoice number is looked up in the series chosen; an invoice not found, or
        /// found in another collection, leaves the line empty.
        /// </summary>
        private void dgvDetails_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dgrLine;
            BOTransCollectionDetails boItem = new BOTransCollectionDetails();
            try
            {
                dgrLine = dgvDetails.Rows[e.RowIndex];
                // A line whose type was never chosen defaults to Sales before the lookup uses it.
                if (dgrLine.Cells["TransTypeNumberMain"].Value == null) dgrLine.Cells["TransTypeNumberMain"].Value = SALES_NAME;
                // Only a change of invoice number or type needs a new lookup; edits to other cells
                // just recount.
                if (dgvDetails.Columns[e.ColumnIndex].Name == "TransactionNumber" || dgvDetails.Columns[e.ColumnIndex].Name == "TransTypeNumberMain")
                {
                    // The old result is cleared first, so a failed or refused lookup leaves the
                    // line empty with head number 0.
                    dgrLine.Cells["TransactionAmount"].Value = "";
                    dgrLine.Cells["TransactionRemarks"].Value = "";
                    dgrLine.Cells["TransHeadNumberMain"].Value = 0;
                    boItem.TransTypeNumberMain = TypeNumber(dgrLine);
                    boItem.TransactionNumber = BLCommon.UnboxLongInt(dgrLine.Cells["TransactionNumber"].Value);
                    // The current receipt's head number and edit mode go with the lookup.
                    boItem.TransHeadNumber = boMain.TransHeadNumber;
                    boItem.EditMode = boMain.EditMode;
                    // A blank or zero invoice number leaves the line empty without a lookup.
                    if (boItem.TransactionNumber != 0)
                    {
                        // The lookup runs in the series chosen on the form and fills boItem with
                        // the invoice's amount, remarks, head number and any collection already
                        // holding it; false means the invoice was not found.
                        if (!blDetails.CellEditCompleted(boItem, BLCommon.UnboxInteger(cboSeries.SelectedValue)))
                        {
                            MessageBox.Show("Invoice No. " + boItem.TransactionNumber + " not found", "Collection", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (boItem.CollectionExists)
                        {
                            MessageBox.Show(boItem.ExistsDetails, "Collection", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            dgrLine.Cells["TransactionAmount"].Value = BLCommon.AmountFormat(boItem.TransactionAmount);
                            dgrLine.Cells["TransactionRemarks"].Value = boItem.TransactionRemarks;
                            dgrLine.Cells["TransHeadNumberMain"].Value = boItem.TransHeadNumberMain;
                        }
                    }
                }
                // Runs for every edited cell, whether the lookup succeeded or not, so the total
                // always matches the grid.
                CalculateTotal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Collection", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvDetails_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Deleting a line changes the receipt total.
            CalculateTotal();
        }

        private void txtTenderCash_TextChanged(object sender, EventArgs e)
        {
            ShowBalance();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BOTransCollectionDetails boItem;
            try
            {
                boMain.SeriesNumber = BLCommon.UnboxInteger(cboSeries.SelectedValue);
                boMain.TransactionNumber = BLCommon.UnboxLongInt(txtTransNumber.Text);
                boMain.TransactionDate = BLCommon.UnboxDateString(txtTransDate.Text);
                boMain.TransactionTime = DateTime.Now.ToString("HH:mm:ss");
                boMain.CustomerName = BLCommon.UnboxString(txtCustomerName.Text.Trim(), 150);
                boMain.CustomerPhone = BLCommon.UnboxString(txtCustomerPhone.Text.Trim(), 50);
                boMain.AccountType = BLCommon.UnboxInteger(cboAccType.SelectedValue);
                boMain.TransactionRemarks = BLCommon.UnboxString(txtRemarks.Text.Trim(), 250);
                boMain.CounterName = BOGlobal.MachineName;
                // The amount is recomputed from the grid instead of being read from
                // txtTransAmount, so it matches the lines being saved.
                boMain.TransactionAmount = CalculateTotal();
                boMain.NetAmount = boMain.TransactionAmount;
                boMain.TenderCash = BLCommon.UnboxDouble(txtTenderCash.Text);
                // The balance is read back from its display box, so it is whatever ShowBalance
                // last showed.
                boMain.BalanceCash = BLCommon.UnboxDouble(txtBalanceCash.Text);
                // boMain survives a failed save, so its lines are cleared before being added
                // again; otherwise a retry would duplicate them.
                boMain.TransDetails.Clear();
                foreach (DataGridViewRow dgrLine in dgvDetails.Rows)
                {
                    // Lines without a head number were never matched to an invoice and are not
                    // saved.
                    if (dgrLine.IsNewRow || BLCommon.UnboxLongInt(dgrLine.Cells["TransHeadNumberMain"].Value) == 0) continue;
                    boItem = new BOTransCollectionDetails();
                    boItem.TransTypeNumberMain = TypeNumber(dgrLine);
                    boItem.TransactionNumber = BLCommon.UnboxLongInt(dgrLine.Cells["TransactionNumber"].Value);
                    boItem.TransHeadNumberMain = BLCommon.UnboxLongInt(dgrLine.Cells["TransHeadNumberMain"].Value);
                    boItem.TransactionAmount = BLCommon.UnboxDouble(dgrLine.Cells["TransactionAmount"].Value);
                    boItem.TransactionRemarks = BLCommon.UnboxString(dgrLine.Cells["TransactionRemarks"].Value, 250);
                    boMain.TransDetails.Add(boItem);
                }

                if (blMain.SaveDetails(boMain))
                {
                    // Only a new receipt advances the series number; an edited one keeps its own.
                    if (!boMain.EditMode) blMain.UpdateTransNumber(boMain);
                    // A successful save can still leave a message in objErr, which is appended to
                    // the confirmation.
                    MessageBox.Show("Receipt No. " + boMain.TransactionNumber + " saved" + (string.IsNullOrEmpty(blMain.objErr.ErrorMessage) ? "" : "\n" + blMain.objErr.ErrorMessage), "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Starts the next receipt, which replaces boMain.
                    NewDetails();
                }
                else
                {
                    MessageBox.Show(blMain.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            NewDetails();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
