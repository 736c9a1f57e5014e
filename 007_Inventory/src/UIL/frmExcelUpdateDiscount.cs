/*
 * Loads discount rows from an Excel workbook into a grid, lets the user edit and validate them,
 * then saves them as item discounts. Open reads the sheet, passes it to
 * BLExcelPrice.SaveExcelDiscount and, on success, shows SearchExcelDiscount's table and enables
 * Validate. Validate sends the grid's table back through SaveExcelDiscount and enables Save only
 * on success. Save hands the same table to SaveExcelItemDiscount. Any cell edit flags its row in
 * PriceEdited and disables Save, so each edit needs a fresh Validate before saving. Business-layer
 * errors are read from the static BLExcelPrice.objErr.
 */
using System;
using System.Data;
using System.Windows.Forms;
using UserControls.UIL;
using BasicTools.BOL;
using BasicTools.BLL;
using FileAccess.BLL;
using TransTools.BOL;
using TransTools.BLL;
using Inventory.BLL;


namespace Inventory.UIL
{
    public partial class frmExcelUpdateDiscount : Form
    {
        BOError objErr = new BasicTools.BOL.BOError();

        public frmExcelUpdateDiscount()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If this throws, for example because ColumnSettings returned null, the exception is
        /// swallowed and the form still opens. The grid then keeps whatever columns were set before
        /// the failure.
        /// </summary>
        private void frmExcelUpdateDiscount_Load(object sender, EventArgs e)
        {
            try
            {
                this.egcReport.GridColumns = ColumnSettings().grdColsReport;
                this.egcReport.SetColumnDisplay();

                // Restores the path that btnOpen_Click stored after its last successful load.
                txtFileName.Text = new BLRegistry().GetRegistry(this.ProductName, "ExcelFileName");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns null instead of throwing when any entry in the settings table cannot be parsed.
        /// </summary>
        public BOColumnSettings ColumnSettings()
        {
            int intI = 0;
            string[,] strSetting;
            BOColumnSettings objColSetting = new BOColumnSettings();
            DGVColumn[] grdColsReport = new DGVColumn[11];

            try
            {
                /*  Column Name, Number, Title, Width, Alignment  */
                strSetting = new string[11, 6]
                           {
                               {"SlNumber"      , "1", "SlNo"           , "50" ,"", "1"},
                               {"ItemCode"      , "2", "ItemCode"       , "150","", ""},
                               {"ItemName"      , "3", "ItemName"       , "250","", ""},
                               
                               {"DiscRateMaxPrice"     , "4", "MRPDisc", "100","", ""},
                               {"DiscRateRetail"       , "5", " RetailDisc" , "100","", ""},
                               {"DiscRateMember"       , "6", "MemberDisc", "100","", ""},
                               {"DiscRateDealer"      , "7", "DealerDisc", "100","", ""},
                               {"DiscRateBranch"       , "8", "BranchDisc", "100","", ""},
                               {"DiscRateMinPrice"     , "9", "MOPDisc", "100","", ""},
                              
                               
                               {"PriceEdited"           , "10","Edit",      "0" ,"", ""},
                               {"ItemNumber"           , "11","ItemNumber",      "0" ,"", ""}
                           };

                // Number and Width go through Convert.ToInt16, so a non-numeric entry throws and
                // the method returns null.
                for (intI = 0; intI < 11; intI++)
                {
                    grdColsReport[intI] = new DGVColumn();
                    grdColsReport[intI].Focus = true;
                    grdColsReport[intI].Visible = true;
                    grdColsReport[intI].Order = intI;
                    grdColsReport[intI].Name = strSetting[intI, 0];
                    grdColsReport[intI].Number = Convert.ToInt16(strSetting[intI, 1]);
                    grdColsReport[intI].Title = strSetting[intI, 2];
                    grdColsReport[intI].Binding = strSetting[intI, 0];
                    grdColsReport[intI].Width = Convert.ToInt16(strSetting[intI, 3]);
                    grdColsReport[intI].Total = false;
                }
             
                
                // The array returned to the caller is the one CreateReportColumns builds from
                // strSetting, not the loop's array. The grid columns therefore depend on that
                // method's reading of all six fields.
                grdColsReport = BLReportGeneral.CreateReportColumns(strSetting, 11);

                objColSetting.grdColsReport = grdColsReport;

            }
            catch (Exception)
            {
                objColSetting = null;
            }
            return objColSetting;
        }

        /// <summary>
        /// If the text box is empty, a file dialog supplies the path. If that also yields an empty
        /// string, the method does nothing.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            string strFileName = "";
            bool blnRetValue = false;
            DataTable dtbMain = new DataTable();

            BLExcelPrice objPrice = new BLExcelPrice();

            try
            {
                strFileName = txtFileName.Text;
                if (string.IsNullOrEmpty(strFileName))
                {
                    strFileName = BLFileAccess.FileOpen(FileAccess.BOL.eFileTypes.Excel);
                    txtFileName.Text = strFileName;
                }
                if (!string.IsNullOrEmpty(strFileName))
                {
                    // Checking txtFileName.Text is the same as checking strFileName, because both
                    // branches above leave them equal.
                    if (!System.IO.File.Exists(txtFileName.Text))
                    {
                        MessageBox.Show("Specified file not found", "Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The finally block resets this cursor on every exit path, including
                    // exceptions.
                    Cursor.Current = Cursors.WaitCursor;
                    dtbMain = BLFileAccess.ReadExcelData(strFileName);

                    // The raw sheet goes to the business layer first. The grid then shows
                    // SearchExcelDiscount's result rather than the sheet itself, so its columns
                    // must match the names in ColumnSettings.
                    blnRetValue = objPrice.SaveExcelDiscount(dtbMain);
                    if (blnRetValue)
                    {
                        dtbMain = objPrice.SearchExcelDiscount();
                        this.egcReport.dgcMain.DataSource = dtbMain;
                        this.btnRead.Enabled = blnRetValue;
                        // Save stays off after a new load until Validate succeeds.
                        this.btnSave.Enabled = false;

                        // The path is stored trimmed, and only after a successful load, so a
                        // failed file is not offered again at the next Load.
                        new BLRegistry().SaveRegistry(this.ProductName, "ExcelFileName", txtFileName.Text.Trim());
                    }
                    else
                    {
                        MessageBox.Show(BLExcelPrice.objErr.ErrorMessage, "Open Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Open Excel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Re-sends the grid's current table, including rows flagged by egcReport_CellEndEdit,
        /// through the same SaveExcelDiscount call Open uses. Success is the only way Save becomes
        /// enabled.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            bool blnRetValue = false;
            DataTable dtbMain = new DataTable();

            BLExcelPrice objPrice = new BLExcelPrice();

            try
            {
                dtbMain = (DataTable)this.egcReport.dgcMain.DataSource;

                blnRetValue = objPrice.SaveExcelDiscount(dtbMain);
                if (blnRetValue)
                {
                    btnSave.Enabled = blnRetValue;
                    if (!blnRetValue)
                    {
                        MessageBox.Show(objErr.ErrorMessage, "Validate Discount", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(BLExcelPrice.objErr.ErrorMessage, "Save Discount", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                // Any exception here leaves Save disabled, so a half-validated table cannot be
                // saved.
                MessageBox.Show(ex.Message, "Read", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                btnSave.Enabled = false;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Writes the validated grid table through SaveExcelItemDiscount. Save stays enabled after
        /// success, so pressing it again resubmits the same table.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            bool blnRetValue = false;
            DataTable dtbMain = new DataTable();

            BLExcelPrice objPrice = new BLExcelPrice();

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The cast assumes the grid is still bound to the DataTable set in btnOpen_Click.
                dtbMain = (DataTable)this.egcReport.dgcMain.DataSource;

                blnRetValue = objPrice.SaveExcelItemDiscount(dtbMain);
                if (blnRetValue)
                {
                    MessageBox.Show("Discount updation completed successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else 
                {
                    MessageBox.Show(BLExcelPrice.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Marks the edited row with "1" in the PriceEdited column so the business layer can tell
        /// changed rows apart. Save is then disabled until the user validates again.
        /// </summary>
        private void egcReport_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int intSlNo = 0;
            try
            {
                intSlNo = e.RowIndex;
                // If the grid has no PriceEdited column, the lookup throws. The empty catch
                // swallows it, leaving Save as it was.
                this.egcReport.dgcMain.Rows[intSlNo].Cells["PriceEdited"].Value = "1";

                btnSave.Enabled = false;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Escape clears the path, so the next Open shows the file dialog instead of reusing the
        /// stored file.
        /// </summary>
        private void txtFileName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    txtFileName.Text = "";
                }
            }
            catch (Exception)
            {

            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            BLExcelPrice objBL = new BLExcelPrice();
        }
    }
}
