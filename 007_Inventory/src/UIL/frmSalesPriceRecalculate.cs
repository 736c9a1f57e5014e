/*
 * Lets the user choose sales or purchase invoices by date range, series and account type, mark
 * some of them, and have BLInvoiceRecalculate rewrite their prices. FormInitialize runs from the
 * constructor; it fills the three lists and sets both dates to today. Show builds a
 * BOInvoiceRecalculate, fetches the matching invoices into dtbInvoices and binds them to the grid,
 * leaving only UpdatePrice editable. Select All sets that column to 1 in every row. Recalculate
 * passes the whole table, with the price type, discount rate and sales/purchase choice, to
 * SavePriceRecalculate, and on success reruns Show to reload the list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using DataAccess.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Price recalculation of chosen sales or purchase invoices (BLInvoiceRecalculate): lists the
    /// invoices of a date range, series and account type; the ones marked in UpdatePrice take the
    /// master price of the chosen price type, or lose the discount rate.
    /// </summary>
    public partial class frmSalesPriceRecalculate : Form
    {
        /// <summary>
        /// Holds the last shown invoice list and serves as the grid's data source, so grid edits
        /// and Select All both change these rows, and Recalculate reads from them.
        /// </summary>
        private DataTable dtbInvoices = new DataTable();

        public frmSalesPriceRecalculate()
        {
            InitializeComponent();
            // Runs in the constructor rather than on Load, so the lists are filled before the form
            // is first shown.
            FormInitialize();
        }

        public void FormInitialize()
        {
            DataTable dtbAccType;
            try
            {
                cboSeriesName.DataSource = new GeneralTools.BLL.BLMstrSeries().SearchDetails();
                dtbAccType = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(TransTools.BOL.eAccType));
                cboAccountType.DataSource = dtbAccType;
                cboPriceType.DataSource = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(TransTools.BOL.eSalesPriceType));
                // Setting SelectedIndex to -1 after binding leaves every list with no item chosen
                // until the user picks one.
                cboSeriesName.SelectedIndex = -1;
                cboAccountType.SelectedIndex = -1;
                cboPriceType.SelectedIndex = -1;
                dtpDateStart.Value = BasicTools.BOL.BOGlobal.DateToday;
                dtpDateStop.Value = BasicTools.BOL.BOGlobal.DateToday;
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Form Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            BOInvoiceRecalculate boCalc = new BOInvoiceRecalculate();
            BLInvoiceRecalculate blCalc = new BLInvoiceRecalculate();
            try
            {
                // Both dates are formatted as dd/MMM/yyyy, which drops the time, and wrapped in
                // BLDataAccess.DateChar on each side, so they reach the business layer as
                // delimited text rather than DateTime values.
                boCalc.TransDateStart = BLDataAccess.DateChar + dtpDateStart.Value.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar;
                boCalc.TransDateStop = BLDataAccess.DateChar + dtpDateStop.Value.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar;
                boCalc.SeriesNumber = BLCommon.UnboxInteger(cboSeriesName.SelectedValue);
                boCalc.AccountType = BLCommon.UnboxInteger(cboAccountType.SelectedValue);
                // The radio choice decides which business method fills the list. Recalculate reads
                // the same choice again at its own time rather than storing it with the list.
                if (rdoSales.Checked)
                { dtbInvoices = blCalc.ShowSalesInvoices(boCalc); }
                else
                { dtbInvoices = blCalc.ShowPurchaseInvoices(boCalc); }
                dgvInvoices.DataSource = dtbInvoices;
                // When the result is null the grid has nothing bound, so the column loop is
                // skipped.
                if (dtbInvoices != null)
                {
                    // Only the UpdatePrice mark (1 = recalculate) is edited on the list.
                    foreach (DataGridViewColumn dgvCol in dgvInvoices.Columns)
                    { dgvCol.ReadOnly = (dgvCol.DataPropertyName != "UpdatePrice"); }
                }
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Show", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Before any Show, the table is the empty one from the field and the loop does
                // nothing; if Show returned null, this returns at once.
                if (dtbInvoices == null) { return; }
                foreach (DataRow drwInvoice in dtbInvoices.Rows)
                { drwInvoice["UpdatePrice"] = 1; }
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Select All", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BLInvoiceRecalculate blCalc = new BLInvoiceRecalculate();
            try
            {
                if (dtbInvoices == null || dtbInvoices.Rows.Count == 0)
                {
                    MessageBox.Show("Please show the invoices to recalculate", "Price Recalculation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // EndEdit commits any cell still being edited, so a mark the user has just set is
                // in dtbInvoices before saving.
                dgvInvoices.EndEdit();
                if (MessageBox.Show("Prices of the marked invoices will be recalculated, are you sure to continue?", "Price Recalculation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                { return; }
                Cursor.Current = Cursors.WaitCursor;
                // The whole table is sent, marked rows or not. The price type goes as a byte, the
                // discount text as a double, and rdoSales.Checked as the sales flag.
                if (blCalc.SavePriceRecalculate(dtbInvoices, BLCommon.UnboxByte(cboPriceType.SelectedValue), BLCommon.UnboxDouble(txtDiscountRate.Text), rdoSales.Checked))
                {
                    MessageBox.Show("Prices recalculated", "Price Recalculation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Reruns Show with the current filters, so the grid reloads after the save.
                    btnShow_Click(sender, e);
                }
                else
                {
                    // When the call returns false, the message comes from blCalc.objErr rather
                    // than from an exception.
                    MessageBox.Show(blCalc.objErr.ErrorMessage, "Price Recalculation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The designer also makes this button the CancelButton with DialogResult Cancel, so
            // Esc closes the form as well.
            this.Close();
        }
    }
}
