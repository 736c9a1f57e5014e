/*
 * Lets a user load receipts for a date range into a grid and then turn each listed receipt into a
 * voucher. Loading the form turns off automatic grid columns and calls Clear, which sets both date
 * pickers to today and builds the fixed column layout. Show passes the dates and the combo's
 * selected number to ShowReport and binds the result. Convert then walks the bound rows, passes
 * each row's TransNumber value to ConvertOnlineReceipt, and marks rows whose conversion returns
 * false with the error message.
 */
#region Namespace

using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using MasterTools.BLL;
using MasterTools.BOL;
using MasterTools.DAL;
using TransTools.BLL;
using TransTools.BOL;
using TransTools.DAL;
using Microsoft.Office.Interop;

using Accounts.BLL;
using UserControls.UIL;

#endregion Namespace

namespace Accounts.UIL
{
    public partial class frmReceiptConversion : Form
    {
        #region Attributes

        /// <summary>
        /// The same instance serves Show and Convert; after a failed ConvertOnlineReceipt its
        /// objErr supplies the text put on that grid row.
        /// </summary>
        private BLReceiptConversion blMain = new BLReceiptConversion();
        #endregion Attributes
        public frmReceiptConversion()
        {
            InitializeComponent();
        }
        private void frmReceiptConversion_Load(object sender, EventArgs e)
        {
            // Each handler here catches its own exceptions and shows them in a message box, so a
            // failure never leaves the form unopened.
            try
            {
                // Without this, binding a DataSource would add a column for every field of the
                // result instead of only the ones defined in GridColumnSettings.
                dgcReceipts.AutoGenerateColumns = false;
                Clear();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Load", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #region Methods
        private void Clear()
        {
            try
            {
                // Both ends get the same date, so the default range covers one day.
                dtpRptStart.Value = BOGlobal.DateToday;
                dtpRptStop.Value = BOGlobal.DateToday;

                GridColumnSettings();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Clear", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        
        private void GridColumnSettings()
        {
            try
            {
                // Each inner row describes one grid column and holds eight entries, which is the
                // count passed to CreateReportColumns. The TransNumber row must stay: Convert
                // looks that column up by name. Its fourth entry is 0 where the others hold 40 to
                // 250, and its last entry is empty. Only the Amount row sets entries five to
                // seven.
                string[,] strColumns = {
				                            { 
						                        "SlNumber",
						                        "1",
						                        "SlNo",
						                        "40",
						                        "",
						                        "",
						                        "",
						                        "1"
					                        },
					                        {
						                        "ReceiptDate",
						                        "2",
						                        "Date", 
						                        "100",
						                        "", 
						                        "", 
						                        "",
						                        "1"
					                        },
					                        {
						                        "LedgerName",
						                        "3",
						                        "LedgerName",
						                        "250",
						                        "", 
						                        "", 
						                        "",
						                        "1"
					                        },
					                        {
						                        "LedgerCode",
						                        "4",
						                        "Code",
						                        "150", 
						                        "", 
						                        "", 
						                        "",
						                        "1"
					                        },
					                        {
						                        "LedgerNameBook",
						                        "5",
						                        "Book",
						                        "200", 
						                        "", 
						                        "", 
						                        "",
						                        "1"
					                        },
					                        {
						                        "ReceiptRemarks",
						                        "6",
						                        "Remarks",
						                        "200", 
						                        "", 
						                        "", 
						                        "",
						                        "1"
					                        },
					                        {
						                        "ReceiptAmount",
						                        "7",
						                        "Amount",
						                        "120",
						                        "1",
					                        	"1" ,
					                        	"1" ,
						                        "1"
					                        },
					                        {
						                        "TransNumber",
						                        "8",
						                        "TransNumber",
						                        "0",
						                        "",
						                        "",
						                        "",
						                        ""
					                        }
                                                            
				                        };
                // The 8 must match the number of entries in every inner row of strColumns.
                dgcReceipts.GridColumns = BLReportGeneral.CreateReportColumns(strColumns, 8);
                dgcReceipts.SetColumnDisplay();

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "GridColumnSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Events
        private void btnShow_Click(object sender, EventArgs e)
        {
            int intReportTypeNumber = 0;
            GeneralTools.BOL.BOReportDate objReportDate = new GeneralTools.BOL.BOReportDate();
            try
            {
                objReportDate.ReportStartDate = dtpRptStart.Value;
                objReportDate.ReportStopDate = dtpRptStop.Value;
                // The combo's ValueMember is NumberColumn, so this is that column's value for the
                // chosen item, unboxed to an int.
                intReportTypeNumber = BLCommon.UnboxInteger(cboReportType.SelectedValue);
                objReportDate.ReportTypeNumber = intReportTypeNumber;
                // Reset to the default cursor in finally, even if ShowReport throws.
                Cursor.Current = Cursors.WaitCursor;
                // Row headers carry the error marks from a previous Convert; hiding them clears
                // that display before new rows are bound.
                dgcReceipts.RowHeadersVisible = false;
                dgcReceipts.DataSource = blMain.ShowReport(objReportDate);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private void btnConvert_Click(object sender, EventArgs e)
        {
            bool blnRetValue = false;
            int intVouRegNumber = 0;
            try
            {
                if (MessageBox.Show("Are you sure to conver the selected receipts?", "Convert Receipts", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The column is looked up by its name; if GridColumnSettings did not create
                    // it, no row is converted and a message is shown instead.
                    if (dgcReceipts.Columns.Contains("TransNumber"))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // Goes over every row currently bound to the grid, whether it is selected
                        // or not.
                        for (int j = 0; j < dgcReceipts.Rows.Count; j++)
                        {
                            // For example, a row whose TransNumber cell holds 1052 leads to
                            // ConvertOnlineReceipt(1052).
                            intVouRegNumber = BLCommon.UnboxInteger(dgcReceipts.Rows[j].Cells["TransNumber"].Value);
                            blnRetValue = blMain.ConvertOnlineReceipt(intVouRegNumber);
                            // A false result does not stop the loop; the row keeps its error text
                            // and the next row is tried.
                            if (!blnRetValue)
                            {
                                // Row headers must be visible for the row's ErrorText icon to
                                // show.
                                dgcReceipts.RowHeadersVisible = true;
                                dgcReceipts.Rows[j].ErrorText = blMain.objErr.ErrorMessage;
                            }
                        }
                        // This message appears after the loop whatever the per-row results were;
                        // failed rows are known only by their error marks.
                        MessageBox.Show("Receipt vouchers generated successfully", "Convert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Receipt Number column not found", "Convert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        
        private void dgcSalesOrder_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            
        }
        private void PrintSalesInvoice()
        {
            
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Frees the designer's components container, when it was created, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
