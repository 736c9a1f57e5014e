/*
 * Lets the user pick one transaction type and a date range, asks for confirmation, and then calls
 * BLStockRecalculate.StockRecalculate with a rebuild action. It reports either success or the
 * error message from the business layer. The constructor fills the type list from the
 * eTransTypeRecalculate enum and defaults the range to the year start through today. The click
 * handler checks the selection, asks to confirm, and builds a BOStockRecalculate whose dates are
 * passed as formatted text.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using DataAccess.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Stock recalculation: clears the TransItemStock rows of one transaction type and posts them
    /// again from the transactions dated in the chosen range (BLStockRecalculate).
    /// </summary>
    public partial class frmStockRecalculation : Form
    {
        public frmStockRecalculation()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it sets the data source and picker
            // values of controls created there.
            FormInitialize();
        }

        public void FormInitialize()
        {
            try
            {
                // If anything here throws, the error is only shown in a message box, and the form
                // still opens with whatever values were set before the failure.
                cboTransType.DataSource = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(eTransTypeRecalculate));
                dtpDateStart.Value = BasicTools.BOL.BOGlobal.DateYearStart;
                dtpDateStop.Value = BasicTools.BOL.BOGlobal.DateToday;
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Form Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRecalculate_Click(object sender, EventArgs e)
        {
            BOStockRecalculate boStock = new BOStockRecalculate();
            BLStockRecalculate blStock = new BLStockRecalculate();
            try
            {
                // An empty selection unboxes to 0, and 0 means nothing was chosen, so the handler
                // stops before the confirmation prompt.
                boStock.TransTypeNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
                if (boStock.TransTypeNumber == 0)
                {
                    MessageBox.Show("Please select the transaction", "Stock Recalculation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboTransType.Focus();
                    return;
                }
                // No leaves the stock rows untouched; only Yes goes on to the rebuild.
                if (MessageBox.Show("Stock of the selected transaction will be rebuilt, are you sure to continue?", "Stock Recalculation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // Each date is written as day/abbreviated month/year text with
                // BLDataAccess.DateChar on both sides. The order of start and end is not checked
                // here.
                boStock.TransDateStart = BLDataAccess.DateChar + dtpDateStart.Value.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar;
                boStock.TransDateStop = BLDataAccess.DateChar + dtpDateStop.Value.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar;
                boStock.StockAction = (byte)StockAction.REBUILD;

                // The wait cursor is reset after the result message on both the success branch and
                // the failure branch.
                Cursor.Current = Cursors.WaitCursor;
                if (blStock.StockRecalculate(boStock))
                {
                    MessageBox.Show("Stock recalculated", "Stock Recalculation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Stock recalculation failed. " + blStock.objErr.ErrorMessage, "Stock Recalculation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Recalculate", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
