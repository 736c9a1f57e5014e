/*
 * Shows a configurable report: on load it asks `blReport` to initialise the report number into
 * `boReport`, then `Clear` either fills the filter combos from lookups or, when a `ReportSource`
 * was handed in, fixes the filters to that source and runs the report at once. `ShowReport` copies
 * the on-screen filters into `boReport`, and `ShowRecords` checks the view privilege, sets up grid
 * columns, fetches `dtReport` and binds it to the grid. Double-clicking a row packs the current
 * filters and that row's key columns into a new `BOReportSource` and hands it to the
 * `dlgRptSource` callback. Context-menu handlers copy cells, toggle the filter row, export to an
 * Excel workbook and open a print preview or a tag listing built from `dtReport`.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BOL;
using BasicTools.BLL;
using GeneralTools.BLL;
using TransTools.BLL;
using TransTools.BOL;
using MasterTools.BOL;
using MasterTools.UIL;
using UserControls.UIL;
using WinAppTools.UIL;
using Excel = Microsoft.Office.Interop.Excel;

namespace TransTools.UIL
{
    public partial class frmMasterExtended : Form, BasicTools.BLL.IWinChildReports
    {
        #region Properties
        /// <summary>
        /// Must be assigned before the form loads: the Load handler and `Clear` call it directly,
        /// and a null here throws inside their catch blocks, leaving the form untitled and its
        /// filters empty.
        /// </summary>
        public BLReportExtended blReport;
        public int ReportNumber { get; set; }
        /// <summary>
        /// When set before load, the form skips the lookups and shows the report fixed to these
        /// filter values; when null, the user picks the filters.
        /// </summary>
        public BOReportSource ReportSource;
        /// <summary>
        /// Called from the cell double-click handler with a `BOReportSource` built from the clicked
        /// row; nothing is called if it is null.
        /// </summary>
        public ShowReportSource dlgRptSource;
        public BOMasterDetail SearchMasterHead
        {
            get { return boMasterHead; }
            // Also pushes the value into the ledger search box, so assign it after the form is
            // constructed.
            set { boMasterHead = value; txtSearchHead.MasterDetail = value; }
        }
        public BOMasterDetail SearchMasterItem
        {
            get { return boMasterItem; }
            // Also pushes the value into the item search box.
            set { boMasterItem = value; txtSearchItem.MasterDetail = value; }
        }
        public ToolStripLabel StatusLabel { get; set; }
        #endregion

        #region Private Variable
        /// <summary>
        /// Filled by `Clear` and read by `ShowRecords`; while it is still empty the view-privilege
        /// check runs against an empty string.
        /// </summary>
        string strUserPrivilege = "";
        /// <summary>
        /// Starts as an empty table with no columns, which is how the print-tags handler tells that
        /// no report has been shown yet.
        /// </summary>
        DataTable dtReport = new DataTable();
        private BOMasterDetail boMasterHead;
        private BOMasterDetail boMasterItem;
        /// <summary>
        /// Holds every filter, title and column setting for the current report and is shared by all
        /// the methods below.
        /// </summary>
        BOReportGeneral boReport = new BOReportGeneral();
        #endregion

        public frmMasterExtended()
        {
            InitializeComponent();
        }

        #region Form Events
        private void frmMasterExtended_Load(object sender, EventArgs e)
        {
            try
            {
                // `ReportInitialize` fills `boReport` (name, default dates, privilege number and
                // more) from this number; the title and `Clear` depend on that, so it must run
                // first.
                boReport.ReportNumber = ReportNumber;
                blReport.ReportInitialize(boReport);
                this.Text = boReport.ReportName;
                // Any exception above skips this call, so the date pickers and combos keep their
                // designer defaults.
                Clear();
                this.txtSearchHead.CodeBoxWidth = 100;
                this.txtSearchItem.CodeBoxWidth = 100;
                this.egcReport.ToolTipTotal = ttTotal;
            }
            catch (Exception)
            {
                
            }
        }
        private void frmMasterExtended_Activated(object sender, EventArgs e)
        {
            try
            {
                // Runs on every activation, so the form returns to maximized whenever it regains
                // focus, even after the user restores it.
                this.WindowState = FormWindowState.Maximized;
            }
            catch (Exception)
            {
                
            }
        }
        #endregion

        #region Other Methods
        public void Clear()
        {
            try
            {
                // Start and stop dates come from the defaults `ReportInitialize` put into
                // `boReport`; `LoadReport` then overrides them when a source is present.
                dtpRptStart.Value = boReport.ReportStartDate;
                dtpRptStop.Value = boReport.ReportStopDate;
                strUserPrivilege = new GeneralTools.BLL.BLMstrUserPrivileges().GetPrivilegeValues(BOGlobal.UserNumber, boReport.PrivilegeNumber);
                if (ReportSource == null)
                {
                    cboReportTypeLookup.DataSource = blReport.ReportTypeLookup(boReport.ReportNumber);
                    // The data lookup is loaded with type key 0 here; choosing a type later
                    // reloads it for that type in the selection-committed handler.
                    cboReportDataLookup.DataSource = blReport.ReportDataLookup(boReport.ReportNumber, 0);
                    // Setting -1 clears the selection before the defaults are applied; a default
                    // of 0 means leave it blank.
                    cboReportTypeLookup.SelectedValue = -1;
                    cboReportDataLookup.SelectedValue = -1;
                    txtSearchHead.Clear();
                    txtSearchItem.Clear();
                    if (blReport.DefaultTypeValue != 0)
                    {
                        cboReportTypeLookup.SelectedValue = blReport.DefaultTypeValue;
                    }
                    if (blReport.DefaultDataValue != 0)
                    {
                        cboReportDataLookup.SelectedValue = blReport.DefaultDataValue;
                    }
                }
                else
                {
                    // With a source the combos show only the source's values and the report runs
                    // immediately.
                    LoadReport();
                }
            }
            catch (Exception)
            {
                
            }
        }
        private void LoadReport()
        {
            try
            {
                // The source's dates go both to the pickers and to `boReport`, although
                // `ShowRecords` reads only `boReport`.
                dtpRptStart.Value = ReportSource.ReportStartDate;
                dtpRptStop.Value = ReportSource.ReportStopDate;
                boReport.ReportStartDate = ReportSource.ReportStartDate;
                boReport.ReportStopDate = ReportSource.ReportStopDate;
                // A zero number in the source means that filter was not set, so the combo and
                // `boReport` keep what they had.
                if (ReportSource.ReportTypeNumber != 0)
                {
                    // The combo gets a one-row table, so the user can see but not change the
                    // drill-down value.
                    cboReportTypeLookup.DataSource = ComboDataSource(ReportSource.ReportTypeNumber, ReportSource.ReportTypeName);
                    boReport.ReportTypeNumber = ReportSource.ReportTypeNumber;
                }
                if (ReportSource.ReportKeyNumber != 0)
                {
                    cboReportDataLookup.DataSource = ComboDataSource(ReportSource.ReportKeyNumber, ReportSource.ReportKeyName);
                    boReport.ReportKeyNumber = ReportSource.ReportKeyNumber;
                }
                if (ReportSource.GroupTypeNumber != 0)
                {
                    // Setting `NumberColumn` on the search control selects that code in it;
                    // `boReport` also gets the number so the report filters on it.
                    this.txtSearchHead.NumberColumn = ReportSource.GroupTypeNumber;
                    boReport.GroupTypeNumber = ReportSource.GroupTypeNumber;
                }
                if (ReportSource.GroupKeyNumber != 0)
                {
                    this.txtSearchItem.NumberColumn = ReportSource.GroupKeyNumber;
                    boReport.GroupKeyNumber = ReportSource.GroupKeyNumber;
                }
                // Goes straight to `ShowRecords` rather than `ShowReport`, so the title and
                // caption built in `ShowReport` are not set on this path.
                ShowRecords();
            }
            catch (Exception)
            {
                
            }
        }
        /// <summary>
        /// Builds a one-row table whose column names match the `ValueMember` and `DisplayMember`
        /// given to the combos in the designer; for example (5, "Cash") makes the combo list only
        /// "Cash" with value 5.
        /// </summary>
        private DataTable ComboDataSource(long lngKeyNumber, string strKeyName)
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("NumberColumn", typeof(long));
                dt.Columns.Add("NameColumn", typeof(string));
                DataRow dr = dt.NewRow();
                dr["NumberColumn"] = lngKeyNumber;
                dr["NameColumn"] = strKeyName;
                dt.Rows.Add(dr);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        private void ColumnSettings()
        {
            int intValue = 0;
            int intParty = 0;
            int intItem = 0;
            try
            {
                intValue = BLCommon.UnboxInteger(cboReportDataLookup.SelectedValue);
                // Party and item arguments stay 0, so the column layout depends only on the report
                // number and the selected data lookup value.
                boReport.ReportColumns = blReport.ColumnSettings(ReportNumber, intValue, intParty, intItem, 0);
                // The grid's column definitions and total caption are replaced each time a report
                // is shown.
                egcReport.GridColumns = boReport.ReportColumns.grdColsReport;
                egcReport.TotalCaption = boReport.ReportColumns.TotalCaption;
            }
            catch (Exception)
            {
                
            }
        }
        public void ShowReport()
        {
            long intValue = 0;
            long intDefValue = 0;
            string strRptName = "";

            try
            {
                boReport.ReportStartDate = dtpRptStart.Value;
                boReport.ReportStopDate = dtpRptStop.Value;
                // `SelectedValue` is turned into text and back to a number; a null selection gives
                // an empty string, which is passed to `UnboxLongInt` as is.
                intDefValue = BLCommon.UnboxLongInt(Convert.ToString(cboReportTypeLookup.SelectedValue));
                // A value beyond the int range makes `Convert.ToInt32` throw, and the catch then
                // skips `ShowRecords`, leaving the grid as it was.
                boReport.ReportTypeNumber = Convert.ToInt32(intDefValue);
                intValue = BLCommon.UnboxLongInt(Convert.ToString(cboReportDataLookup.SelectedValue)); ;
                boReport.ReportKeyNumber = Convert.ToInt32(intValue);
                boReport.GroupTypeNumber = BLCommon.UnboxInteger(txtSearchHead.NumberColumn);
                boReport.GroupKeyNumber = BLCommon.UnboxInteger(txtSearchItem.NumberColumn);
                // The report name is capped at 250 characters and upper-cased before the data
                // lookup text is appended.
                strRptName = BLCommon.UnboxString(boReport.ReportName, 250).ToUpper();
                // The title has the form "TYPE FROM dd/MMM/yyyy TO dd/MMM/yyyy" and is what the
                // print preview shows as its caption.
                boReport.ReportTitle = cboReportTypeLookup.Text.ToUpper() + " FROM " + dtpRptStart.Value.ToString("dd/MMM/yyyy") + " TO " + dtpRptStop.Value.ToString("dd/MMM/yyyy");
                // The data lookup name is appended only when an item is selected, e.g. "LEDGER
                // REPORT" plus "CASH" gives "LEDGER REPORT CASH".
                if (cboReportDataLookup.SelectedIndex >= 0)
                    strRptName = strRptName + " " + BLCommon.UnboxString(cboReportDataLookup.Text, 250).ToUpper();

                boReport.ReportCaption = strRptName;
                ShowRecords();
            }
            catch (Exception)
            {
                
            }
        }
        public void ShowRecords()
        {
            try
            {
                // Checks the privileges loaded by `Clear` for the View right; without it nothing
                // is fetched and the old grid contents stay.
                if (!new GeneralTools.BLL.BLMstrUserPrivileges().PrivilegeValidation(strUserPrivilege, ePrivileges.View))
                {
                    MessageBox.Show("No user privileges assigned for this operation", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Columns are set up before the fetch so the grid has its layout even if the fetch
                // returns nothing.
                ColumnSettings();
                this.egcReport.SetColumnDisplay();
                
                Cursor.Current = Cursors.WaitCursor;
                // Reset before each fetch so that `blReport.ShowReport` can raise it when it
                // builds the columns itself; only then is the column layout applied again below.
                boReport.DynamicColumns = false;
                this.dtReport = this.blReport.ShowReport(this.boReport);

                if (boReport.DynamicColumns)
                {
                    this.egcReport.GridColumns = boReport.ReportColumns.grdColsReport;
                    this.egcReport.SetColumnDisplay();
                }

                // Bound even when null or empty, so an empty result clears the previous rows.
                this.egcReport.ReportSource = dtReport;               

                // Column totals are computed only when there is at least one row.
                if (this.dtReport!= null && this.dtReport.Rows.Count > 0)
                {
                    this.egcReport.ShowColumnTotal();   
                }

                Cursor.Current = Cursors.Default;
                // The grid is made read-only after each load; the designer leaves it editable.
                this.egcReport.ReadOnly = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowRecords", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Has no body; calling it does nothing.
        /// </summary>
        public void NewDetails()
        {
        }
        public void SaveDetails()
        {
        }
        public void FindDetails()
        {
        }
        /// <summary>
        /// Any exception from the preview is swallowed here, so a failed print shows nothing to the
        /// user.
        /// </summary>
        public void PrintReport()
        {
            try
            {
                PrintRDLCFile();
            }
            catch
            {
            }
        }

        private void PrintDataTable()
        {
        }

        private void PrintRDLCFile()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The preview gets the current title, header, report path and the table bound to
                // the grid, so it prints the data as last loaded into the grid.
                frmPrintPreview frmPreview = new frmPrintPreview();
                // Opened as a child of the same MDI parent as this form.
                frmPreview.MdiParent = this.ParentForm;
                frmPreview.StatusLabel = this.StatusLabel;

                frmPreview.boReport.ReportCaption = this.boReport.ReportTitle;
                frmPreview.boReport.ReportDataHeader = this.boReport.ReportDataHeader;
                frmPreview.boReport.ReportData = (DataTable)this.egcReport.dgcMain.DataSource;
                frmPreview.boReport.ReportPath = this.boReport.ReportPath;

                frmPreview.Show();
                frmPreview.WindowState = FormWindowState.Maximized;
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public void SearchDetails()
        {            
        }

        private void egcReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Sets the copy mode at grid load; the two copy handlers set it again because
                // "Copy With Header" switches it to include header text.
                this.egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            }
            catch (Exception)
            {
                
            }
        }
        private void egcReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int intRow = 0;

            BOReportSource boReportSource = new BOReportSource();
            
            try
            {
                // A header double-click gives a row index of -1; reading a cell with it throws,
                // and the catch then drops the event without calling the callback.
                intRow = e.RowIndex;
                boReportSource.ReportGroup = boReport.ReportGroup;
                // `ReportNumber` of the new source is taken from `boReport.ReportSource`, not from
                // this form's `ReportNumber`.
                boReportSource.ReportNumber = boReport.ReportSource;                
                boReportSource.ReportStartDate = dtpRptStart.Value;
                boReportSource.ReportStopDate = dtpRptStop.Value;
                boReportSource.ReportTypeName = BLCommon.UnboxString(cboReportTypeLookup.Text,250);
                boReportSource.ReportTypeNumber = BLCommon.UnboxInteger(cboReportTypeLookup.SelectedValue);
                boReportSource.ReportKeyName = BLCommon.UnboxString(cboReportDataLookup.Text,250);
                boReportSource.ReportKeyNumber = BLCommon.UnboxInteger(cboReportDataLookup.SelectedValue);
                boReportSource.GroupTypeNumber = BLCommon.UnboxInteger(txtSearchHead.NumberColumn);
                boReportSource.GroupKeyNumber = BLCommon.UnboxInteger(txtSearchItem.NumberColumn);
                // Each key column is read only if the grid has a column of that exact name, so
                // reports without it leave the matching field at its default.
                if (egcReport.dgcMain.Columns.Contains("TransTypeNumber"))
                    boReportSource.TransTypeNumber = BLCommon.UnboxInteger(egcReport.dgcMain["TransTypeNumber", intRow].Value);
                if (egcReport.dgcMain.Columns.Contains("TransHeadNumber"))
                    boReportSource.TransHeadNumber = BLCommon.UnboxLongInt(egcReport.dgcMain["TransHeadNumber", intRow].Value);
                if (egcReport.dgcMain.Columns.Contains("MasterKeyNumber"))
                    boReportSource.MasterKeyNumber = BLCommon.UnboxLongInt(egcReport.dgcMain["MasterKeyNumber", intRow].Value);
                if (egcReport.dgcMain.Columns.Contains("MasterKeyName"))
                    boReportSource.MasterKeyName = BLCommon.UnboxString(egcReport.dgcMain["MasterKeyName", intRow].Value,250);
                if (dlgRptSource != null)
                    dlgRptSource(boReportSource);
            }
            catch (Exception)
            {
                
            }
        }

        private void tsmItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies only when cells are selected; `SetDataObject(..., true)` keeps the data
                // on the clipboard after the application exits.
                if (egcReport.dgcMain.GetCellCount(DataGridViewElementStates.Selected) > 0)
                {
                    System.Windows.Forms.DataObject dataObj = new DataObject();
                    // Reset to no headers because the header-copy item may have left the grid in
                    // header mode.
                    egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
                    dataObj = egcReport.dgcMain.GetClipboardContent();
                    Clipboard.SetDataObject(dataObj, true);
                }
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void tsmItemExcel_Click(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;
            string strOutput = "";
            SaveFileDialog dlgSave = new SaveFileDialog();
            Excel.Application xlApp = null;
            Excel.Workbook xlWorkBook = null;
            Excel.Worksheet xlWorkSheet = null;

            try
            {
                object misValue = System.Reflection.Missing.Value;
                xlApp = new Excel.ApplicationClass();
                xlWorkBook = xlApp.Workbooks.Add(misValue);
                xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);

                // Row 1 of the sheet holds the grid's header texts; Excel cells are 1-based, so
                // grid column j goes to sheet column j+1.
                for (j = 0; j <= egcReport.dgcMain.ColumnCount - 1; j++)
                {
                    xlWorkSheet.Cells[1, j + 1] = egcReport.dgcMain.Columns[j].HeaderText;
                }

                // Grid row i goes to sheet row i+2, below the header; e.g. a grid with 3 rows
                // fills sheet rows 2 to 4.
                for (i = 0; i <= egcReport.dgcMain.RowCount - 1; i++)
                {
                    for (j = 0; j <= egcReport.dgcMain.ColumnCount - 1; j++)
                    {
                        DataGridViewCell cell = egcReport.dgcMain[j, i];
                        xlWorkSheet.Cells[i + 2, j + 1] = cell.Value;
                    }
                }
                // After the data loop `i` equals the grid's row count, so the total grid's column
                // header texts go to the row just after the last data row (row 5 for 3 rows).
                for(j=0;j<=egcReport.dgvTotal.ColumnCount-1;j++)
                {
                    xlWorkSheet.Cells[i+2, j+1] = egcReport.dgvTotal.Columns[j].HeaderText;
                }

                // Default path used when the save dialog is cancelled; "output" and the report
                // name are joined without a separator, e.g. a report named Sales gives
                // "<base>outputSales.xls".
                strOutput = AppDomain.CurrentDomain.BaseDirectory + @"output" + boReport.ReportName + @".xls";
                if (dlgSave.ShowDialog() == DialogResult.OK)
                {
                    strOutput = dlgSave.FileName;
                }

                // Saved in the classic workbook format with exclusive access; an existing or
                // locked file makes this throw and drops into the catch below.
                xlWorkBook.SaveAs(strOutput, Excel.XlFileFormat.xlWorkbookNormal, misValue, misValue,
                                            misValue, misValue, Excel.XlSaveAsAccessMode.xlExclusive, misValue, misValue, misValue, misValue, misValue);
                xlWorkBook.Close(true, misValue, misValue);
                // Excel is quit and each COM object released innermost first: sheet, then
                // workbook, then application.
                xlApp.Quit();

                releaseObject(xlWorkSheet);
                releaseObject(xlWorkBook);
                releaseObject(xlApp);
                MessageBox.Show("Data export completed successfully\n(" + strOutput + ")", "Export Date", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception)
            {
                // A failed export (a locked or invalid file, say) still quits and releases Excel.
                if (xlApp != null)
                {
                    xlApp.Quit();
                    if (xlWorkSheet != null) releaseObject(xlWorkSheet);
                    if (xlWorkBook != null) releaseObject(xlWorkBook);
                    releaseObject(xlApp);
                }
            }
        }

        private void tsmShowFilterRow_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu item has `CheckOnClick`, so its checked state has already toggled when
                // this runs and the grid follows it.
                egcReport.ShowFilterRow = tsmShowFilterRow.Checked;
            }
            catch (Exception)
            {
                
            }
        }

        private void tsmCopyHeader_Click(object sender, EventArgs e)
        {
            try
            {
                if (egcReport.dgcMain.GetCellCount(DataGridViewElementStates.Selected) > 0)
                {
                    System.Windows.Forms.DataObject dataObj = new DataObject();               
                    // Switches the grid to include header text; the plain copy item switches it
                    // back.
                    egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                    Cursor.Current = Cursors.WaitCursor;
                    dataObj = egcReport.dgcMain.GetClipboardContent();
                    Clipboard.SetDataObject(dataObj, true);
                }
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private void releaseObject(object obj)
        {
            try
            {
                // Only called with Excel objects from the export handler.
                if (System.Runtime.InteropServices.Marshal.IsComObject(obj)) System.Runtime.InteropServices.Marshal.ReleaseComObject(obj); // Mono: the Excel stand-in's objects are managed objects, not COM, and hold nothing to release
                // Clears only the local parameter; the caller's variables still refer to the
                // released object.
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                // Runs a full collection after every release, so the export triggers three
                // collections on success.
                GC.Collect();
            }
        }
   
        private void cboReportTypeLookup_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }
        #endregion

        private void cboReportTypeLookup_SelectionChangeCommitted(object sender, EventArgs e)
        {
            long lngKeyNumber = 0;
            DataTable dtblItem = new DataTable();

            try
            {
                // Only the free-choice mode reloads the data lookup; with a `ReportSource` the
                // combos stay fixed to their one-row tables.
                if (ReportSource == null && cboReportTypeLookup.Items.Count > 0)
                {
                    // A null selected value makes `ToString` throw, and the catch leaves the data
                    // lookup unchanged.
                    lngKeyNumber = BLCommon.UnboxLongInt(cboReportTypeLookup.SelectedValue.ToString());
                    dtblItem = blReport.ReportDataLookup(ReportNumber, lngKeyNumber);
                    if (dtblItem != null)
                    {
                        cboReportDataLookup.DataSource = dtblItem;
                        // `DefaultDataValue` is read after `ReportDataLookup` runs for the new
                        // type, so it reflects that call; 0 means no default and clears the
                        // selection instead.
                        if (blReport.DefaultDataValue != 0)
                        {
                            cboReportDataLookup.SelectedValue = Convert.ToInt32(blReport.DefaultDataValue);
                        }
                        else
                        {
                            cboReportDataLookup.SelectedIndex = -1;
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }

        private void tsmItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Selects every cell so the copy items act on the whole grid.
                egcReport.dgcMain.SelectAll();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "SelectAll", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void tsmRDLCTags_Click(object sender, EventArgs e)
        {
            string strTagValue = "";
            frmRichTextEditor frmTxt = new frmRichTextEditor();
            try
            {
                // `dtReport` has no columns until a report has been shown, so this tells the user
                // to show the report first.
                if (this.dtReport.Columns.Count > 0)
                {
                    // The field list is built from the columns of the last fetched table and shown
                    // in a text editor opened under the same MDI parent.
                    strTagValue = BLGeneralTools.GenerateReportFields(this.dtReport);
                    frmTxt.MdiParent = this.MdiParent;
                    frmTxt.Show();
                    frmTxt.ShowTextContent(strTagValue);
                }
                else
                {
                    MessageBox.Show("Please Show the report to list its tags", "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
