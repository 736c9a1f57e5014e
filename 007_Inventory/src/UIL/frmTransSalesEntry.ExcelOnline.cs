/*
 * Item-grid, header-field and online-service handlers for the sales entry form. The grid rows and
 * the lboDetails list are used with the same row index. After any change to a line, the code calls
 * blItems.CellEditCompleted, RefreshControl and CalculateColumnTotal, in that order. Excel export
 * fills a workbook through Office interop; import reads a sheet into a DataTable and rebuilds the
 * lines from item codes. GST lookup, e-invoice and e-way bill calls copy the GSP credentials from
 * BOServerOnline into EAGSPOnline before each request. Most handlers catch exceptions and show
 * them in a message box instead of passing them on.
 */
using System;
using System.Linq;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;

using Excel = Microsoft.Office.Interop.Excel;

using BasicTools.BLL;
using BasicTools.BOL;

using GeneralTools.BLL;
using GeneralTools.BOL;

using TransTools.BLL;
using TransTools.BOL;
using TransTools.UIL;

using UserControls.UIL;

using Member.UIL;

using Member.BLL;
using Member.BOL;

using FileAccess.BLL;
using FileAccess.BOL;

using Accounts.BLL;
using Accounts.BOL;
using Accounts.EAL;

using Inventory.UIL;
using Inventory.BLL;
using Inventory.BOL;
using Inventory.EAL;

using System.Runtime.CompilerServices;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;
using eFileTypes = FileAccess.BOL.eFileTypes;







namespace Inventory.UIL
{
    public partial class frmTransSalesEntry : Form,IWinChildInventory,IWinChildTranBrowse,IWinChildTransaction,IWinChildTransBasic
    {

            /// <summary>
            /// Folds the line at intCurRow into the earlier line that its MergeItemRow points to,
            /// which is a 1-based row number. The merge happens only when that line has the same
            /// item, unit and batch and is a different row. Example: row index 4 with MergeItemRow
            /// 2 targets index 1; quantities 3 and 2 become 5 on row 1, and row 4 is removed.
            /// Returns true whether or not a merge took place; returns false only after an
            /// exception, recorded in objErr.
            /// </summary>
            public bool MergeItemRepetition(int intCurRow )
            {
                bool blnRetValue = true;
                int intRow = 0;
                try
                { 
                    // Guards only the current row index; the target row comes from the line's own
                    // MergeItemRow value.
                    if (lboDetails.Count > 0 && lboDetails.Count > intCurRow )
                    {
                        intRow = lboDetails[intCurRow].MergeItemRow-1;
                        if (intRow != intCurRow && lboDetails[intRow].ItemNumber == lboDetails[intCurRow].ItemNumber && lboDetails[intRow].UnitNumber == lboDetails[intCurRow].UnitNumber && 
                                lboDetails[intRow].BatchNumber == lboDetails[intCurRow].BatchNumber)
                        {
                            // The quantity is added before CellEditCompleted, so the recalculation
                            // of the target row works from the combined quantity.
                            lboDetails[intRow].ItemQuantity += lboDetails[intCurRow].ItemQuantity; 
                            blItems.CellEditCompleted(lboDetails[intRow], (int)eColTransSales.Quantity);
                            RefreshControl(intRow);
                            CalculateColumnTotal(1);
                            // The grid row is removed last, after the target row and the column
                            // totals are refreshed, because removing it shifts the indices of
                            // every row below it.
                            egcItems.dgcMain.Rows.RemoveAt(intCurRow);
                        }
                    }
                    return blnRetValue;
                }
                catch (Exception ex)
                {
                    objErr.SetError(BOError.ERROR_SYSTEM, "MergeItemRepetition", ex.Message);
                    return false;
                }
            }


            /// <summary>
            /// Pressing Enter in the cash-received box offers to save the invoice.
            /// </summary>
            private void txtCashReceived_KeyPress(object sender, KeyPressEventArgs e)
            {
                try
                {
                    if (e.KeyChar == '\r')
                    {
                        // Button2 ("No") is the default, so a second Enter press dismisses the
                        // prompt without saving.
                        if (MessageBox.Show("Do you want to save this invoice", "Save", MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            SaveDetails();
                        }
                        // Focus moves to the debtor box whichever answer is given, ready for the
                        // next entry.
                        txtDebtor.Focus(); 
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            private void txtCustName_TextChanged(object sender, EventArgs e)
            {
                try
                {
                    // Any change to the customer name marks the form as having unsaved edits.
                    blnEdited = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "TXT TextChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            private void mskTransDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
            {
            }
            /// <summary>
            /// Checks the transaction date only when the user changed the text. The mask's own
            /// format check runs first, then the business rule in blHead.DateValidation.
            /// </summary>
            private void mskTransDate_Leave(object sender, EventArgs e)
            {
                bool blnRetValue = true; 
                try
                {                         
                    if (mskTransDate.TextEdited)
                    {
                        // Clears any earlier message first, so a corrected date does not keep
                        // showing the old error.
                        mskTransDate.ValidationText = ""; 
                        if (!mskTransDate.ValidationError)
                        {
                            // boHead.TransactionDate is updated before validation, because
                            // DateValidation reads the date from boHead.
                            boHead.TransactionDate = BLCommon.UnboxDateString(mskTransDate.Text);
                            blnRetValue = blHead.DateValidation(boHead); 
                            if (!blnRetValue)
                            {
                                // The failure text comes from blHead's error object and is shown
                                // through the control's ValidationText.
                                mskTransDate.ValidationText = blHead.objErr.ErrorMessage; 
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "MSK Leave", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            /// <summary>
            /// Writes 16 fixed grid columns to a new Excel workbook and only then asks where to
            /// save it. Returns true only when a file was saved. Returns false on cancel or on any
            /// exception, and an exception gets no message box. Excel is quit and its COM objects
            /// are released on every path that reaches the interop code.
            /// </summary>
            private bool ExportDataGridToExcel()
            {
                int intRow = 0; 
                int intCol = 0;
                string strFileName = "";
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                Excel.Application excelApp = null;
                Excel.Workbook excelWorkbook = null;
                Excel.Worksheet excelWorksheet = null;
                try
                {
                    Cursor.Current = Cursors.WaitCursor; 
                    object misValue = Missing.Value;

                    // Excel is started and filled before the save dialog appears, so the work is
                    // done even if the user then cancels.
                    excelApp = new Excel.ApplicationClass();
                    excelWorkbook = excelApp.Workbooks.Add(misValue);
                    excelWorksheet = (Excel.Worksheet)excelWorkbook.Worksheets.get_Item(1);
 
                    // Column indices come from two enums, the shared transaction columns and the
                    // sales columns. Each is converted to an integer so it can index the grid.
                    int[] intHeaderArr = new int[] { Convert.ToInt16(eColTransBasic.SlNumber), Convert.ToInt16(eColTransBasic.ItemCode), Convert.ToInt16(eColTransBasic.ItemName), Convert.ToInt16(eColTransBasic.UnitCode),
                            Convert.ToInt16(eColTransSales.MRPrice), Convert.ToInt16(eColTransSales.Quantity),Convert.ToInt16(eColTransSales.DiscQuantity),Convert.ToInt16(eColTransSales.UnitPriceInc),
                            Convert.ToInt16(eColTransSales.UnitPriceExc),Convert.ToInt16(eColTransSales.GrossAmount),Convert.ToInt16(eColTransSales.DiscRate),Convert.ToInt16(eColTransSales.DiscAmount),
                            Convert.ToInt16(eColTransSales.NetAmount),Convert.ToInt16(eColTransSales.GSTRate),Convert.ToInt16(eColTransSales.GSTAmount),Convert.ToInt16(eColTransSales.TotalAmount)    }; 
                    for (intCol = 0; intCol <= intHeaderArr.GetUpperBound(0); intCol++)
                    {
                        // Row 1 of the sheet gets the grid column names; Excel indices are
                        // 1-based, hence intCol + 1.
                        excelWorksheet.Cells[1, intCol + 1] = egcItems.dgcMain.GridColumns[intHeaderArr[intCol]].Name;
                    }
                    for (intRow = 0; intRow < egcItems.dgcMain.RowCount; intRow++)
                    {
                        for (intCol = 0; intCol <= intHeaderArr.GetUpperBound(0); intCol++)
                        {
                            DataGridViewCell dgvCell = egcItems.dgcMain[intHeaderArr[intCol], intRow];
                            // Grid row intRow goes to sheet row intRow + 2, below the header.
                            // Example: grid row 0, export column 0 becomes cell [2,1]. Cell values
                            // are passed as they are, not formatted text.
                            excelWorksheet.Cells[intRow + 2, intCol + 1] = dgvCell.Value;
                        }
                    }
                    // Stays empty when the dialog is not confirmed, and then nothing is saved.
                    strFileName = ""; 
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        strFileName = saveFileDialog.FileName;
                    }
                    if (!string.IsNullOrEmpty(strFileName))
                    {
                        // Saves in xlWorkbookNormal format with exclusive access; the other
                        // optional arguments are passed as Missing.Value.
                        excelWorkbook.SaveAs(strFileName, Excel.XlFileFormat.xlWorkbookNormal, misValue, misValue,
                                misValue, misValue, Excel.XlSaveAsAccessMode.xlExclusive, misValue, misValue, misValue, misValue, misValue);
                    }
                    // Close passes true for SaveChanges only when a file name was chosen.
                    excelWorkbook.Close(!string.IsNullOrEmpty(strFileName), misValue, misValue);
                    excelApp.Quit();

                    if (Marshal.IsComObject(excelWorksheet)) Marshal.ReleaseComObject(excelWorksheet); // Mono: the Excel stand-in's objects are managed objects, not COM, and hold nothing to release
                    if (Marshal.IsComObject(excelWorkbook)) Marshal.ReleaseComObject(excelWorkbook);
                    if (Marshal.IsComObject(excelApp)) Marshal.ReleaseComObject(excelApp);

                    // Clearing the references after release keeps the method from touching the
                    // released COM objects again.
                    excelWorksheet = null;
                    excelWorkbook = null;
                    excelApp = null;
 
                    // A cancelled dialog ends here with false, after Excel has already been closed
                    // without saving.
                    if (string.IsNullOrEmpty(strFileName))
                    {
                        return false;
                    }
                    MessageBox.Show("Data export completed successfully", "Export Date", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                catch (Exception) 
                {
                    // A failed export (a locked or invalid file, say) still quits and releases
                    // Excel.
                    if (excelApp != null)
                    {
                        excelApp.Quit();
                        // The null checks are needed here because the exception may have been
                        // raised before the workbook or the worksheet was created.
                        if (excelWorksheet != null && Marshal.IsComObject(excelWorksheet)) Marshal.ReleaseComObject(excelWorksheet);
                        if (excelWorkbook != null && Marshal.IsComObject(excelWorkbook)) Marshal.ReleaseComObject(excelWorkbook);
                        if (Marshal.IsComObject(excelApp)) Marshal.ReleaseComObject(excelApp);
                    }
                    return false;
                }
                finally
                {
                    // The finally block restores the cursor on success, cancel and failure alike.
                    Cursor.Current = Cursors.Default; 
                }
            }
            /// <summary>
            /// Replaces every grid line with the rows of the chosen sheet. ItemCode is the only
            /// column that must exist. Returns true when the file dialog is cancelled, and false on
            /// any exception, after showing its message.
            /// </summary>
            private bool ImportExcelToDataGrid()
            {
                string  strItemCode = "";
                double  dblUnitPriceExc = 0,dblQuantity =0 , dblMRPrice = 0 , dblDiscQuantity = 0 , dblDiscRate = 0 , dblGSTRate = 0;
                int intRow = 0;
                BOMstrItems boItem;
                BLMstrItems blItem = new BLMstrItems();
                string strFileName ="";
                DataTable dt = new DataTable();
                try
                {
                    // FileOpen returns an empty name when the user cancels. The method then skips
                    // everything and returns true.
                    strFileName = BLFileAccess.FileOpen(eFileTypes.Excel);
                    if (!string.IsNullOrEmpty(strFileName))
                    {
                        if (!File.Exists(strFileName))
                        {
                            MessageBox.Show("Specified file not found", "Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false; 
                        }

                        Cursor.Current = Cursors.WaitCursor; 
                        // Column names in the DataTable come from the sheet, and the code looks up
                        // columns by those exact names.
                        dt = BLFileAccess.ReadExcelData(strFileName);
                        if (!dt.Columns.Contains("ItemCode"))
                        {
                            MessageBox.Show("The ItemCode column not found in selected excel file", "ImportDetails Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false; 
                        }
                        
                        // The existing lines are cleared only after the file and its ItemCode
                        // column have been checked. A bad file therefore leaves the current
                        // invoice untouched.
                        Clear(); 
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            boItem = new BOMstrItems();
                            strItemCode = BLCommon.UnboxString(dt.Rows[i]["ItemCode"], 250);

                            // These values are declared outside the loop and start at 0. A missing
                            // column leaves the value at 0 for every row; a present column
                            // overwrites it on each row.
                            if (dt.Columns.Contains("DiscQuantity"))
                            {
                                dblDiscQuantity = BLCommon.UnboxDouble(dt.Rows[i]["DiscQuantity"]);
                            }
                            if (dt.Columns.Contains("Quantity"))
                            {
                                dblQuantity = BLCommon.UnboxDouble(dt.Rows[i]["Quantity"]);
                            }
                            if (dt.Columns.Contains("UnitPriceExc"))
                            {
                                dblUnitPriceExc = BLCommon.UnboxDouble(dt.Rows[i]["UnitPriceExc"]);
                            }
                            if (dt.Columns.Contains("DiscRate"))
                            {
                                dblDiscRate = BLCommon.UnboxDouble(dt.Rows[i]["DiscRate"]);
                            }
                            if (dt.Columns.Contains("GSTRate"))
                            {
                                dblGSTRate = BLCommon.UnboxDouble(dt.Rows[i]["GSTRate"]);
                            }
                            if (dt.Columns.Contains("MRPrice"))
                            {
                                dblMRPrice = BLCommon.UnboxDouble(dt.Rows[i]["MRPrice"]);
                            }
                            // "MRP" is read after "MRPrice", so if a sheet has both columns, the
                            // MRP value wins.
                            if (dt.Columns.Contains("MRP"))
                            {
                                dblMRPrice = BLCommon.UnboxDouble(dt.Rows[i]["MRP"]);
                            }

                            boItem.ItemCode = strItemCode; 
                            // FindDetailsFromCode fills boItem from the code. An ItemNumber of 0
                            // after the lookup means the code was not found, and that sheet row is
                            // skipped without a message.
                            blItem.FindDetailsFromCode(boItem);
                            if (boItem.ItemNumber != 0)
                            {
                                // Rows.Add returns the new grid row index, and that same index is
                                // used to fill the matching lboDetails entry.
                                intRow = egcItems.dgcMain.Rows.Add();
                                lboDetails[intRow].ItemNumber = boItem.ItemNumber;
                                lboDetails[intRow].ItemCode = boItem.ItemCode;
                                lboDetails[intRow].ItemName = boItem.ItemName;
                                // Unit number and unit code come from the item's basic unit; the
                                // sheet cannot choose a unit.
                                lboDetails[intRow].UnitNumber = boItem.UnitNumberBasic;
                                lboDetails[intRow].UnitCode = boItem.UnitCodeBasic;
                                lboDetails[intRow].ItemCostAmount = boItem.ItemCostPrice; 

                                lboDetails[intRow].MaxRetailPrice = dblMRPrice;
                                lboDetails[intRow].ItemQuantity = dblQuantity;
                                lboDetails[intRow].DiscQuantity = dblDiscQuantity;  
                                lboDetails[intRow].ItemUnitPrice = dblUnitPriceExc;
                                lboDetails[intRow].ItemDiscRate = dblDiscRate;
                                // The sheet's GSTRate is stored both as the row's sales tax rate
                                // and as its cached tax rate.
                                lboDetails[intRow].TaxRateCache = dblGSTRate;
                                lboDetails[intRow].SalesTaxRate = dblGSTRate; 
                                // The recalculation runs once, with column index 13, after every
                                // imported field is set, so it sees the complete line. The refresh
                                // and totals then show that result.
                                blItems.CellEditCompleted(lboDetails[intRow], 13);
                                RefreshControl(intRow); 
                                CalculateColumnTotal(1); 
                            }
                        }
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ImportExcelToDataGrid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            private void cmsImportExcel_Click(object sender, EventArgs e)
            {
                try
                {
                    // The return value is not used; ImportExcelToDataGrid already reports its own
                    // errors.
                    ImportExcelToDataGrid(); 
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "CMS ImportExcel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            private void cmsExportExcel_Click(object sender, EventArgs e)
            {
                 try
                {
                    // The return value is not used, and a failed export shows no message.
                    ExportDataGridToExcel(); 
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "CMS ExportExcel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            /// <summary>
            /// When the special discount rate is edited, the discount amount is recalculated from
            /// it.
            /// </summary>
            private void txtSpDiscRate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
            {
                try
                {
                    if (txtSpDiscRate.TextEdited)
                    {
                        CalculateSpecialDiscountAmount();
                    }
                    // Both discount boxes are locked when discount editing is turned off and the
                    // user's type number is above LetUser. Example: LetUser 2 locks a type-3 user,
                    // while types 1 and 2 keep editing.
                    if (!OptionInventory.Sales.DiscountEdit.Enabled && BOGlobal.UserTypeNumber > OptionInventory.Sales.DiscountEdit.LetUser)
                    {
                        txtSpDiscRate.ReadOnly = true;
                        txtSpDiscAmount.ReadOnly = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            private void mskTransDate_Validated(object sender, EventArgs e)
            {
                try
                {
                    // Runs after the date passes validation, so the flag check below sees an
                    // accepted date.
                    CheckKFCEnabled(); 
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            /// <summary>
            /// Works out blnKFCDateOut from the transaction date and then sets TransKFCEnabled.
            /// TransKFCEnabled is true only when the sale is not interstate, no GST number is
            /// entered and the date is not out of range.
            /// </summary>
            private void CheckKFCEnabled()
            {
                long lngTransDate = 0;
                try
                {
                    lngTransDate = BLCommon.DateToNumber(mskTransDate.Text);
                    // A KFCWithdrawed value of 0 means no cutoff. Otherwise dates strictly before
                    // the cutoff number are in range. Example: with cutoff N, date N is out, and N
                    // minus one is in.
                    if (BOGeneralOption.KFCWithdrawed == 0 || lngTransDate < BOGeneralOption.KFCWithdrawed)
                    {
                        blnKFCDateOut = false; 
                    }
                    else
                    {
                        blnKFCDateOut = true; 
                    }
                    TransKFCEnabled = !blnInterState && !blnGSTEntered && !blnKFCDateOut; 
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "CheckKFCEnabled", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            private void btnSearchPhone_Click(object sender, EventArgs e)
            {
                try
                {
                    // Searches the ledger using mode 1, the same mode the phone box uses when it
                    // is validated, and returns focus to the phone box.
                    FindLedgerPhoneTax(1);
                    txtCustPhone.Focus();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            private void txtCustPhone_Validated(object sender, EventArgs e)
            {
                try
                {
                    // Looks up the customer by phone only while the name is still empty, so a name
                    // already entered or found is not replaced.
                    if (!string.IsNullOrEmpty(txtCustPhone.Text) && string.IsNullOrEmpty(txtCustName.Text))
                    {
                        FindLedgerPhoneTax(1);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            private void txtRoundOff_Validating(object sender, System.ComponentModel.CancelEventArgs e)
            {
                try
                {
                    if (txtRoundOff.TextEdited)
                    {
                        // A changed round-off amount changes the invoice total, so the transaction
                        // amount is recalculated.
                        CalculateTransAmount();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            private void lblUser_MouseHover(object sender, EventArgs e)
            {
                try
                {
                    // The tooltip text comes from the label's Tag, converted to a string.
                    tTipInventory.SetToolTip(lblUser, BLCommon.UnboxString(lblUser.Tag));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "LBL MouseHover", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            private void btnGSTSearch_Click(object sender, EventArgs e)
            {
                try
                {
                    // The credentials are copied before every search; the search call uses what is
                    // set on EAGSPOnline.
                    EAGSPOnline.GSPUserName = BOServerOnline.GSPUserName;
                    EAGSPOnline.GSPPassword = BOServerOnline.GSPPassword;

                    BOGSTRegInfo boGet = new BOGSTRegInfo();
                    // The new BOGSTRegInfo created above is replaced by the search result.
                    boGet = EAGSPOnline.SearchGSTDetails(txtGSTNumber.Text);
                    // Fields are filled only for a non-null result marked valid. Otherwise the
                    // form is left as it is and no message is shown.
                    if (boGet != null && boGet.Validity )
                    {
                        txtGSTNumber.Text = boGet.GSTNumber; 
                        txtCustName.Text = boGet.TradeName;
                        txtCustPost.Text = boGet.AddrPost;
                        txtPINCustomer.Text = boGet.PostalCode.ToString(); 
                        // Two address parts are joined with a comma into each of the address and
                        // place boxes.
                        txtCustAddress.Text = boGet.AddrPlace + "," +  boGet.AddrNumber;
                        txtCustPlace.Text = boGet.AddrStreet + "," + boGet.AddrHouse;
                        cboState.SelectedValue = (byte)new BLMstrStateCode().NumberFromCode(boGet.StateCode);      // for Mono, which matches a combo value by type: state numbers are tinyint
                    }
                    txtGSTNumber.Focus();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            private void cmsHSNSummary_Click(object sender, EventArgs e)
            {
                try
                {
                    // The HSN summary needs a saved invoice; EditMode is used as the sign that one
                    // is loaded.
                    if (boHead.EditMode)
                    {
                        ShowReportPopup((int)eSalesPopupReport.HSNSummary, boHead.TransTypeNumber, boHead.TransHeadNumber); 
                    }
                    else
                    {
                        MessageBox.Show("Please select an invoice to show summary", "HSNSummary", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "CMS Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            /// <summary>
            /// Opens the ledger-wise invoice report for the chosen customer, covering the period
            /// from the start of the year to today.
            /// </summary>
            private void cmsCustomerInvoices_Click(object sender, EventArgs e)
            {
                DataTable dt = new DataTable();
                BOReportGeneral boGet = new BOReportGeneral();
                frmFilterReports frmShow = new frmFilterReports();

                try
                {
                    // The debtor box's Tag holds the ledger number; 0 means no customer has been
                    // chosen.
                    if (BLCommon.UnboxInteger(txtDebtor.Tag) == 0)
                    {
                        MessageBox.Show("Please select a customer to show previous invoices", "Customer Invoices", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Focus is moved only if the box is visible, since a hidden control cannot
                        // take focus.
                        if (txtDebtor.Visible)
                        {
                            txtDebtor.Focus();
                        }
                        return;
                    }
                    frmShow.ReportNumber = (int)eReportListGeneral.LedgerWiseInvoice; 
                    frmShow.WindowState = FormWindowState.Maximized; 
                    frmShow.MdiParent = this.MdiParent;
                    frmShow.dlgRptSource = new ShowReportSource(EAInventory.ShowReportSource);
                    frmShow.blReport = new BLReportInventory(); 
                    boGet.ReportNumber = (int)eReportListGeneral.LedgerWiseInvoice;
                    boGet.GroupKeyNumber = BLCommon.UnboxInteger(txtDebtor.Tag); 
                    boGet.ReportStartDate = BOGlobal.DateYearStart;
                    boGet.ReportStopDate = BOGlobal.DateToday; 
                    // The report data is fetched before the form is shown, and rows are loaded
                    // into it after Show.
                    dt = new BLReportInventory().ShowReport(boGet);
                    frmShow.Show();
                    frmShow.ShowRecords(dt); 
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "CMS : CustomerInvoices", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            private void txtAdvance_Validating(object sender, System.ComponentModel.CancelEventArgs e)
            {
                try
                {
                    // Recalculates the cash balance each time the advance box is validated, edited
                    // or not.
                    CalculateCashBalance(); 
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            private void btnIRNumber_Click(object sender, EventArgs e)
            {
                try
                {
                    // The result is not used; GenerateEInvoice shows its own messages.
                    GenerateEInvoice(); 
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            /// <summary>
            /// Requests an e-invoice for the current transaction through EAGSPOnline. The print
            /// prefix, postfix and digit count give the number format EAGSPOnline uses. The request
            /// is made only when EAGSPOnline.ValidCustomer is true. Returns the service result, or
            /// false when the customer is not valid or an exception occurs.
            /// </summary>
            private bool GenerateEInvoice()
            {
                bool blnRetValue = false; 
                try
                {
                    EAGSPOnline.InvoiceFormat = new BODocFormat()
                    {
                        PrintPrefix = boPrintSetting.FormatPrintPrefix,
                        PrintPostfix = boPrintSetting.FormatPrintPostfix,
                        PrintDigits = boPrintSetting.FormatPrintDigits
                    };
                    EAGSPOnline.GSPUserName = BOServerOnline.GSPUserName;
                    EAGSPOnline.GSPPassword = BOServerOnline.GSPPassword;
                    
                    if (EAGSPOnline.ValidCustomer)
                    {                         
                        blnRetValue = EAGSPOnline.GenerateEInvoice(boHead.TransTypeNumber, boHead.TransHeadNumber);    
                    }
                    else
                    {
                        MessageBox.Show("Customer NOT registered", "E-Invoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return blnRetValue; 
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "GenerateEInvoice", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                    return false; 
                }
            }

            private void btnEWBNumber_Click(object sender, EventArgs e)
            {
                try
                {
                    // GenerateEWayBill catches and reports its own errors. Anything that still
                    // escapes is dropped here.
                    GenerateEWayBill(); 
                }
                catch (Exception)
                {
                    
                }
            }
            /// <summary>
            /// Follows the same steps as GenerateEInvoice: set the number format, set the
            /// credentials, check ValidCustomer, then request the e-way bill for the current
            /// transaction.
            /// </summary>
            private bool GenerateEWayBill()
            {
                bool blnRetValue = false;
                try
                {
                    EAGSPOnline.InvoiceFormat = new BODocFormat()
                    {
                        PrintPrefix = boPrintSetting.FormatPrintPrefix,
                        PrintPostfix = boPrintSetting.FormatPrintPostfix,
                        PrintDigits = boPrintSetting.FormatPrintDigits
                    };
                    EAGSPOnline.GSPUserName = BOServerOnline.GSPUserName;
                    EAGSPOnline.GSPPassword = BOServerOnline.GSPPassword;

                    if (EAGSPOnline.ValidCustomer)
                    {
                        blnRetValue = EAGSPOnline.GenerateEWayBill(boHead.TransTypeNumber, boHead.TransHeadNumber);
                    }
                    else
                    {
                        MessageBox.Show("Customer NOT registered", "E-Way Bill", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return blnRetValue;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "GenerateEWayBill", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            private void lblWebSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
                try
                {
                    // Hands a fixed web address to Process.Start, which opens it in the system's
                    // default handler. A failure is ignored.
                    Process.Start("https://einvoice1.gst.gov.in/Others/GetPinCodeDistance"); 
                }
                catch (Exception)
                {

                }
            }

            private void txtSpDiscAmount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
            {
                try
                {
                    // When the special discount amount is edited, the discount rate is
                    // recalculated from it, the reverse of the rate box. The lock rule below is
                    // the same.
                    if (txtSpDiscAmount.TextEdited)
                    {
                        CalculateSpecialDiscountRate();
                    }
                    if (!OptionInventory.Sales.DiscountEdit.Enabled && BOGlobal.UserTypeNumber > OptionInventory.Sales.DiscountEdit.LetUser)
                    {
                        txtSpDiscRate.ReadOnly = true;
                        txtSpDiscAmount.ReadOnly = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            private void txtVehNumber_Validated(object sender, EventArgs e)
            {
                try
                {
                    if (txtVehNumber.TextEdited)
                    {
                        // The number is made upper case before special characters are replaced, so
                        // the lookup below always gets a normalised value.
                        txtVehNumber.Text = txtVehNumber.Text.ToUpper();
                        txtVehNumber.Text = BLCommon.ReplaceSpecialCharacters(txtVehNumber.Text); 

                        FindVehicleNumber();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }


            /// <summary>
            /// Runs before saving. When the ExcludeZeroQuantity option is on, it offers to remove
            /// lines with a zero quantity. Returns true whether the user agrees or declines, and a
            /// declined prompt keeps the lines. Returns false only after an exception.
            /// </summary>
            private bool SavePrimaryValidation()
            {
                int intExcCnt = 0;
                int intQuantityCol = 0; 
                bool blnValue = false; 
                try
                {
                    if (boOption.ExcludeZeroQuantity)
                    { 
                        // Zero-quantity lines are counted in lboDetails, but they are removed
                        // below by reading the quantity cell in the grid.
                        for (int i = 0; i < lboDetails.Count(); i++)
                        {
                            if (lboDetails[i].ItemQuantity == 0)
                            {
                                intExcCnt++;
                                blnValue = true; 
                            }
                        }
                        if (blnValue)
                        {
                            if (MessageBox.Show("Are you sure to exclude zero quantity items?", "SaveValidation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                intQuantityCol = (int)eColTransSales.Quantity;
                                // Each pass removes the first zero-quantity row it finds and then
                                // stops. Removing a row shifts the indices, so the next pass scans
                                // again from the top. Example: three zero lines take three passes.
                                for (int j = 0; j < intExcCnt; j++) 
                                {
                                    for (int k = 0; k < egcItems.dgcMain.Rows.Count; k++) 
                                    {
                                        // The grid's new-row placeholder is skipped; it is not an
                                        // invoice line and cannot be removed.
                                        if (BLCommon.UnboxDouble(egcItems.dgcMain[intQuantityCol, k].Value) == 0 && !((DataGridView)(egcItems.dgcMain)).Rows[k].IsNewRow)
                                        {
                                            egcItems.dgcMain.Rows.RemoveAt(k);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    } 
                    return true; 
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message,"SavePrimaryValidation",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    return false; 
                }
            }

            /// <summary>
            /// For a purchase with account type 2 and a ledger set, opens voucher matching when the
            /// ledger has mapping enabled. The match is saved only if the user selects one.
            /// </summary>
            private void ShowVoucherMapping()
            {
                bool blnMapping = false; 
                try
                {
                    if (boHead.TransTypeNumber == (int)eTransTypes.Purchase && boHead.AccountType == 2 &&  boHead.LedgerNumber != 0)
                    {                        
                        BLAccTransMatching blAccMapping = new BLAccTransMatching();
                        blnMapping = blAccMapping.VoucherMappingStatus(boHead.LedgerNumber);
                        if (blnMapping)
                        {                             
                            BOAccTransMatching boMapping = new BOAccTransMatching(); 
                            boMapping.EditMode = blnEditMode; 
                            boMapping.LedgerNumber = boHead.LedgerNumber;
                            // The match is recorded as a debit voucher for the full transaction
                            // amount of the current head.
                            boMapping.VoucherType = (int)eVoucherType.Debit;
                            boMapping.TransHeadNumber = boHead.TransHeadNumber;
                            boMapping.TransTypeNumber = boHead.TransTypeNumber;
                            boMapping.AmountAccepted = boHead.TransactionAmount; 
                            // VoucherMatching returns the object to use next; MatchingSelected on
                            // that object decides whether anything is saved.
                            boMapping = EAAccounts.VoucherMatching(boMapping); 
                            if (boMapping.MatchingSelected)
                            {
                                blAccMapping.SaveDetails(boMapping); 
                            }
                        }
                    }                  
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ShowVoucherMapping", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        
    }
}
