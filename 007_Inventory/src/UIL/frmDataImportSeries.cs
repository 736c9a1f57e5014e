/*
 * Runs a sales import through one BLDataImporting object. Read loads the source's sales of the
 * chosen item series into the grid. Import writes that table, then renumbers transactions and
 * quotations into the chosen sales series. Delete removes that sales series' sales in the period.
 * Every action first calls SetImport so the object holds the current period and import kind.
 * Import is enabled only after a read returns rows, and it is disabled again after a successful
 * import.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using ExtraAccess.BOL;
using Inventory.BLL;

namespace Inventory.UIL
{
    /// <summary>
    /// Series-wise import of sales: the source's sales of one item series in the period are read
    /// and written here, then renumbered into a sales series of this database, or that series'
    /// sales of the period are deleted. The source is the extra connection the Data Importing
    /// screen set.
    /// </summary>
    public partial class frmDataImportSeries : Form
    {
        /// <summary>
        /// The one instance serves every button, and its objErr carries the error of the last
        /// failed step.
        /// </summary>
        private BLDataImporting blImport = new BLDataImporting();

        public frmDataImportSeries()
        {
            InitializeComponent();
            BLCommon.TakeTypedNumbers(this);    // for Mono, whose number boxes can drop a typed change
        }

        private void frmDataImportSeries_Load(object sender, EventArgs e)
        {
            try
            {
                // The server and database come from the static values on BOExtraAccess and are
                // only shown here.
                lblSource.Text = "Source: " + BOExtraAccess.ServerName + " / " + BOExtraAccess.DatabaseName;
                dtpStart.Value = BOGlobal.DateToday;
                dtpStop.Value = BOGlobal.DateToday;
                // This stays off until a read returns at least one row.
                btnWrite.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SetImport()
        {
            // The import kind is stored as a byte.
            blImport.AppsImport = (byte)GeneralTools.BOL.Params.AppsImport.Garsatro;
            // The time part is dropped, so a picker showing 14:30 gives midnight of that day for
            // both ends of the period.
            blImport.ImportDateStart = dtpStart.Value.Date;
            blImport.ImportDateStop = dtpStop.Value.Date;
            // This form has no progress bar, so the static progress-bar reference is set to null
            // before each call.
            BLDataImporting.tsPbrImport = null;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            DataTable dtRead;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SetImport();
                // The picker's decimal value is cast to int; its maximum of 999 keeps the cast in
                // range.
                dtRead = blImport.ReadDataSeriesItemSales((int)nudItemSeries.Value);
                dgvSales.DataSource = dtRead;
                btnWrite.Enabled = (dtRead != null && dtRead.Rows.Count > 0);
                // A null table counts as zero rows, so the status still reads "0 sales read".
                lblStatus.Text = (dtRead == null ? 0 : dtRead.Rows.Count) + " sales read";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Read", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            // The rows written are those of the last read, while SetImport takes the series and
            // dates shown now, so a change made after reading applies only to the dates.
            DataTable dtWrite = dgvSales.DataSource as DataTable;
            try
            {
                if (dtWrite == null) return;
                Cursor.Current = Cursors.WaitCursor;
                SetImport();
                // Because of the short-circuit &&, renumbering runs only if the write succeeded,
                // and the quotation step only if the transaction step did. Steps already done are
                // not reversed here, and Import stays enabled after a failure.
                if (blImport.WriteDataSeriesItemSales(dtWrite, (int)nudItemSeries.Value) && blImport.ChangeTransactionNumber((int)nudSalesSeries.Value) && blImport.ChangeQuotationNumber((int)nudSalesSeries.Value))
                {
                    btnWrite.Enabled = false;
                    MessageBox.Show("Sales imported successfully", "Import Sales", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(blImport.objErr.ErrorMessage, "Import Sales", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Import Sales", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The delete uses the sales series, not the item series, and runs only after the
                // user answers Yes.
                if (MessageBox.Show("Delete the sales of series " + nudSalesSeries.Value + " in the period?", "Delete Sales", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                SetImport();
                // A successful delete shows no message, and the grid is left unchanged.
                if (!blImport.DeleteSalesTransaction((int)nudSalesSeries.Value))
                {
                    MessageBox.Show(blImport.objErr.ErrorMessage, "Delete Sales", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete Sales", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
