/*
 * Lists sales orders for a date range and report type, lets the user tick orders, converts each
 * ticked order to a sales invoice through blMain, and can then print the new invoices. Show fills
 * the left grid. Entering a row fills the right grid with that order's items, except for
 * Item_Summary, where the right panel is collapsed. Convert needs the OrderNumber column and the
 * SaleInvoice check column that Show adds for type 1. It records a transaction number range in
 * fields, which PrintSalesInvoice passes with the series to the print dialog.
 */
using System;
using System.Windows.Forms;

using BasicTools.BLL;
using BasicTools.BOL;

using Inventory.BLL;
using Inventory.BOL;

using GeneralTools.BLL;
using BLGeneral = BasicTools.BLL.BLGeneral;

namespace Inventory.UIL
{
    public partial class frmOrderConversion : Form
    {
        /// <summary>
        /// One business object serves every handler, so TransactionNumber, SeriesNumber and objErr
        /// read after a call reflect that object's latest conversion.
        /// </summary>
        BLOrderConversion blMain = new BLOrderConversion();
        /// <summary>
        /// Start, stop and series are written by btnConvert_Click and read only by
        /// PrintSalesInvoice, so printing must follow a conversion run.
        /// </summary>
        private int intSeriesNumber;
        private long lngTransNumberStart;
        private long lngTransNumberStop;

        public frmOrderConversion()
        {
            InitializeComponent();
        }

        private void frmOrderConversion_Load(object sender, EventArgs e)
        {
            try
            {
                // With auto-generation off, the grids show only the columns set through
                // GridColumns plus any added by hand.
                dgcSalesOrder.AutoGenerateColumns = false;
                dgcOrderItems.AutoGenerateColumns = false;
                cboReportType.DataSource = BLGeneral.EnumToDataTable(typeof(OrderConvertList));

                // Item columns do not depend on the report type, so they are set once here; the
                // order grid's columns are set on each Show instead.
                dgcOrderItems.GridColumns = blMain.ColumnItemDetails();
                dgcOrderItems.SetColumnDisplay();

                // Both dates start as today, so an untouched Show covers a single day.
                Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Clear()
        {
            try
            {
                dtpRptStart.Value = BOGlobal.DateToday;
                dtpRptStop.Value = BOGlobal.DateToday;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            int intTemp = 0;
            DataGridViewCheckBoxColumn dgcCheckBox;
            GeneralTools.BOL.BOReportDate reportDate = new GeneralTools.BOL.BOReportDate();

            try
            {
                reportDate.ReportStartDate = dtpRptStart.Value;
                reportDate.ReportStopDate = dtpRptStop.Value;

                // The combo's ValueMember is the enum number, and type 1 is the only one that gets
                // the tick column below.
                intTemp = BLCommon.UnboxInteger(cboReportType.SelectedValue);
                reportDate.ReportTypeNumber = intTemp;

                dgcSalesOrder.GridColumns = blMain.ColumnSettings(reportDate.ReportTypeNumber);
                dgcSalesOrder.SetColumnDisplay();

                Cursor.Current = Cursors.WaitCursor;
                // Row headers are hidden again so error marks from an earlier conversion run do
                // not stay visible on the new list.
                dgcSalesOrder.RowHeadersVisible = false;

                // The check column binds to SaleInvoice in the report data, and btnConvert_Click
                // reads ticks from it by that name.
                if (intTemp == 1)
                {
                    dgcCheckBox = new DataGridViewCheckBoxColumn();
                    dgcCheckBox.HeaderText = "Sales";
                    dgcCheckBox.Name = "SaleInvoice";
                    dgcCheckBox.DataPropertyName = "SaleInvoice";
                    dgcCheckBox.Width = 100;
                    dgcSalesOrder.Columns.Add(dgcCheckBox);
                }

                dgcSalesOrder.DataSource = blMain.ShowReport(reportDate);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            bool blnFlag = false;
            bool blnResult = false;
            int intTemp = 0;

            try
            {
                // Answering No returns before any order is touched.
                if (MessageBox.Show("Are you sure to conver the selected orders to sales?", "Convert Sales Order", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                // Without both columns (for example, after Show with a type other than 1), nothing
                // is converted and only a notice is shown.
                if (dgcSalesOrder.Columns.Contains("OrderNumber") && dgcSalesOrder.Columns.Contains("SaleInvoice"))
                {
                    lngTransNumberStart = 0;
                    Cursor.Current = Cursors.WaitCursor;

                    for (int row = 0; row < dgcSalesOrder.Rows.Count; row++)
                    {
                        // Unticked rows are skipped; the stop value is taken after every ticked
                        // row, so after the loop it holds the number from the last ticked order.
                        blnFlag = Convert.ToBoolean(dgcSalesOrder.Rows[row].Cells["SaleInvoice"].Value);

                        if (blnFlag)
                        {
                            intTemp = BLCommon.UnboxInteger(dgcSalesOrder.Rows[row].Cells["OrderNumber"].Value);

                            // The order number is sent as the order's key; a false result does not
                            // stop the loop, so the remaining ticked orders are still tried.
                            blnResult = blMain.ConvertOnlineOrder(intTemp);
                            lngTransNumberStop = blMain.TransactionNumber;

                            if (!blnResult)
                            {
                                // Row headers are shown so the row's ErrorText icon becomes
                                // visible next to the failed order.
                                dgcSalesOrder.RowHeadersVisible = true;
                                dgcSalesOrder.Rows[row].ErrorText = blMain.objErr.ErrorMessage;
                            }
                        }

                        // The start of the print range is set once per run, from the current
                        // TransactionNumber on the first ticked row; zero marks it as not yet
                        // set.
                        if (blnFlag && lngTransNumberStart == 0)
                        {
                            lngTransNumberStart = blMain.TransactionNumber;
                        }
                    }

                    if (MessageBox.Show("Sales invoices generated successfully.\nDo you want to print the invoices generated now?", "Sales Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                            == DialogResult.Yes)
                    {
                        // The series comes from blMain as it stands after the last conversion.
                        intSeriesNumber = blMain.SeriesNumber;
                        PrintSalesInvoice();
                    }
                }
                else
                {
                    MessageBox.Show("Sales order number column not found", "Sales Invoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Fires for each row the user moves onto, so the item grid always follows the current
        /// order; the OrderNumber check avoids a lookup when the report has no such column.
        /// </summary>
        private void dgcSalesOrder_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            int intReportType = 0;
            int intOrderNumber = 0;

            try
            {
                intReportType = BLCommon.UnboxInteger(cboReportType.SelectedValue);
                if (intReportType != (int)OrderConvertList.Item_Summary && dgcSalesOrder.Columns.Contains("OrderNumber"))
                {
                    intOrderNumber = BLCommon.UnboxInteger(dgcSalesOrder["OrderNumber", e.RowIndex].Value);
                    Cursor.Current = Cursors.WaitCursor;
                    // Each entry runs a fresh ShowDetails query, and its result replaces the item
                    // grid's DataSource.
                    dgcOrderItems.DataSource = blMain.ShowDetails(intOrderNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "RowEnter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void cboReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intReportType = 0;
            
            try
            {
                intReportType = BLCommon.UnboxInteger(cboReportType.SelectedValue);
                // Item_Summary rows get no item details in RowEnter, so the details panel is
                // hidden for that type.
                if (intReportType == (int)OrderConvertList.Item_Summary)
                {
                    spcSalesOrder.Panel2Collapsed = true;
                }
                else
                {
                    spcSalesOrder.Panel2Collapsed = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SelectedIndexChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void PrintSalesInvoice()
        {
            frmPrintSalesInvoice frm = new frmPrintSalesInvoice();

            try
            {
                // A zero series means none was set by the conversion, and 11 is used in its place.
                if (intSeriesNumber == 0)
                {
                    intSeriesNumber = 11;
                }
                frm.SeriesNumber = intSeriesNumber;
                frm.TransNumberStart = lngTransNumberStart;
                frm.TransNumberStop = lngTransNumberStop;
                // ShowDialog blocks until the print form closes, so the dispose below only runs
                // after printing ends.
                frm.ShowDialog();
                frm.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PrintSalesInvoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
