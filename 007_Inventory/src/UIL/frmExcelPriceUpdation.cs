/*
 * Lets a user load item prices from an Excel file into a grid, edit them, check them and apply
 * them. The intended order is Open, then Validate, then Save. Open reads the sheet, stores it
 * through BLExcelPrice and shows the stored rows. Validate writes the grid back through the same
 * store and checks it. Save is enabled only after a successful validation, and any cell edit or
 * new Open turns it off again, so every save follows a validation of the current grid.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Inventory.UIL
{
    public partial class frmExcelPriceUpdation : Form
    {
        public frmExcelPriceUpdation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the error details copied from BLExcelPrice's static objErr after a validation, so
        /// its message can be shown.
        /// </summary>
        BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        private void frmExcelPriceUpdation_Load(object sender, EventArgs e)
        {
            try
            {
                // If ColumnSettings fails and returns null, this line throws, and the empty catch
                // below leaves the grid with its designer columns.
                egcReport.GridColumns = ColumnSettings().grdColsReport;
                egcReport.SetColumnDisplay();

                // Restores the path last saved by a successful Open, so the user can reopen the
                // same file without the file dialog.
                txtFileName.Text = new BasicTools.BLL.BLRegistry().GetRegistry(this.ProductName, "ExcelFileName");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds the 14 report columns from the strDetails table and returns them in
        /// grdColsReport, or null on any exception.
        /// </summary>
        public TransTools.BOL.BOColumnSettings ColumnSettings()
        {
            int intIndex = 0;
            TransTools.BOL.BOColumnSettings objSet = new TransTools.BOL.BOColumnSettings();
            UserControls.UIL.DGVColumn[] Columns = new UserControls.UIL.DGVColumn[14];
            // Each row gives the binding name, column number, title and width, then two optional
            // fields; only SlNumber fills the sixth, with "1". PriceEdited, ItemNumber and
            // UnitNumber have width 0 but stay bound, so the grid keeps the edit flag and item and
            // unit keys.
            string[,] strDetails = 
            {
                {"SlNumber","1","SlNo","50","","1"},
                {"ItemCode","2","ItemCode","150","",""},
                {"ItemName","3","ItemName","250","",""},
                {"Unit","4","Unit","50","",""},
                {"MaxRetailPrice","5","MRP","100","",""},
                {"RetailSalesPrice","6"," RetailPrice","120","",""},
                {"MemberSalesPrice","7","MemberPrice","120","",""},
                {"DealerSalesPrice","8","DealerPrice","120","",""},
                {"BranchSalesPrice","9","BranchPrice","120","",""},
                {"MinOperatingPrice","10","MOP","100","",""},
                {"ItemCostPrice","11","Cost","100","",""},
                {"PriceEdited","12","Edit","0","",""},
                {"ItemNumber","13","ItemNumber","0","",""},
                {"UnitNumber","14","UnitNumber","0","",""}
            };

            try
            {
                for (intIndex = 0; intIndex <= 13; intIndex++)
                {
                    Columns[intIndex] = new UserControls.UIL.DGVColumn();
                    Columns[intIndex].Focus = true;
                    Columns[intIndex].Visible = true;
                    Columns[intIndex].Order = intIndex;
                    Columns[intIndex].Name = strDetails[intIndex, 0];
                    Columns[intIndex].Number = Convert.ToInt16(strDetails[intIndex, 1]);
                    Columns[intIndex].Title = strDetails[intIndex, 2];
                    Columns[intIndex].Binding = strDetails[intIndex, 0];
                    Columns[intIndex].Width = Convert.ToInt16(strDetails[intIndex, 3]);
                    Columns[intIndex].Total = false;
                }

                // The returned array replaces the one filled by the loop above, so these are the
                // columns that reach the grid.
                Columns = TransTools.BLL.BLReportGeneral.CreateReportColumns(strDetails, 14);

                objSet.grdColsReport = Columns;

                return objSet;
            }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// Loads the sheet into the price store and shows the stored rows. After a good load
        /// Validate is enabled and Save is disabled.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            string strFileName = "";
            bool blnSaved = false;
            DataTable dtbItemData = new DataTable();
            Inventory.BLL.BLExcelPrice objBLExcel = new Inventory.BLL.BLExcelPrice();

            try
            {
                strFileName = txtFileName.Text;
                // An empty box opens the file dialog. If the user cancels and the result is empty,
                // the method does nothing more.
                if (String.IsNullOrEmpty(strFileName))
                {
                    strFileName = FileAccess.BLL.BLFileAccess.FileOpen(FileAccess.BOL.eFileTypes.Excel);
                    txtFileName.Text = strFileName;
                }

                if (!String.IsNullOrEmpty(strFileName))
                {
                    // txtFileName.Text equals strFileName here, because it was either read from
                    // the box or just set from the dialog.
                    if (System.IO.File.Exists(txtFileName.Text) == false)
                    {
                        MessageBox.Show("Specified file not found", "Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    dtbItemData = FileAccess.BLL.BLFileAccess.ReadExcelData(strFileName);
                    blnSaved = objBLExcel.SaveExcelPrice(dtbItemData);

                    if (blnSaved)
                    {
                        // The grid shows the rows read back from the store, not the raw sheet, so
                        // it uses the store's column names.
                        dtbItemData = objBLExcel.SearchExcelPrice();
                        egcReport.dgcMain.DataSource = dtbItemData;

                        btnRead.Enabled = blnSaved;
                        btnSave.Enabled = false;

                        // The path is remembered only after a successful load, which the form's
                        // Load event reads back.
                        new BasicTools.BLL.BLRegistry().SaveRegistry(this.ProductName, "ExcelFileName", txtFileName.Text.Trim());
                    }
                    else
                    {
                        MessageBox.Show(Inventory.BLL.BLExcelPrice.objErr.ErrorMessage, "Open Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Open Excel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs even after the early return for a missing file, so the wait cursor is
                // always cleared.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The Validate button handler. It first writes the grid table back to the store, so
        /// in-cell edits are checked too, and then runs ValidateExcelPrice.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            bool blnSaved = false;
            DataTable dtbItemData = new DataTable();
            Inventory.BLL.BLExcelPrice objBLExcel = new Inventory.BLL.BLExcelPrice();

            try
            {
                dtbItemData = (DataTable)(egcReport.dgcMain.DataSource);
                blnSaved = objBLExcel.SaveExcelPrice(dtbItemData);

                if (blnSaved)
                {
                    blnSaved = objBLExcel.ValidateExcelPrice();
                    objErr = Inventory.BLL.BLExcelPrice.objErr;
                    // Save is enabled only when validation succeeds; a failed check or an
                    // exception leaves it disabled.
                    btnSave.Enabled = blnSaved;

                    if (!blnSaved)
                    {
                        MessageBox.Show(objErr.ErrorMessage, "Validate Price", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(Inventory.BLL.BLExcelPrice.objErr.ErrorMessage, "Save Price", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Read", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnSave.Enabled = false;
            }

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool blnSaved = false;
            DataTable dtbItemData = new DataTable();
            Inventory.BLL.BLExcelPrice objBLExcel = new Inventory.BLL.BLExcelPrice();

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                dtbItemData = (DataTable)(egcReport.dgcMain.DataSource);
                // Applies the grid rows as item prices. A success message or the store's error
                // message is shown; the button state does not change.
                blnSaved = objBLExcel.SaveExcelItemPrice(dtbItemData);

                if (blnSaved)
                {
                    MessageBox.Show("Price updation completed successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(Inventory.BLL.BLExcelPrice.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Marks the edited row so the store can tell changed prices apart. It also disables Save,
        /// so the edit must be validated before it can be saved.
        /// </summary>
        private void egcReport_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int intRow = 0;
            try
            {
                intRow = e.RowIndex;
                // Sets the hidden PriceEdited column to "1". A bad row index or a missing column
                // is ignored by the empty catch.
                egcReport.dgcMain.Rows[intRow].Cells["PriceEdited"].Value = "1";
                btnSave.Enabled = false;
            }
            catch (Exception) { }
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
            catch (Exception) { }
        }

        /// <summary>
        /// After the user confirms, asks the store to delete items whose prices are all zero.
        /// Errors are ignored.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            Inventory.BLL.BLExcelPrice objBLExcel = new Inventory.BLL.BLExcelPrice();

            try
            {
                if (MessageBox.Show("Delete excel items having entire price is zero","Delete Zero",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    objBLExcel.DeleteZeroPrice();
                }
            }
            catch (Exception) { }
        }
    }
}
