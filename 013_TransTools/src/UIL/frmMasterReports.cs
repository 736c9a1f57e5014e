/*
 * Windows form that shows a report in a grid, filtered by a date range, a report type chosen in a
 * combo and a key picked in a search control. On load it asks blReport to initialise boReport and
 * then calls Clear. With no ReportSource, Clear fills the type combo and waits for the user; with
 * a ReportSource, it copies the passed dates, type and key into the controls and into boReport and
 * shows the records at once. ShowReport reads the controls into boReport, and ShowRecords checks
 * the View privilege, reloads the column settings and binds the BLL result to egcReport. A cell
 * double-click builds a new BOReportSource from the current filters and the clicked row and passes
 * it to dlgRptSource, so another report can open drilled down. Context menu items print through
 * frmPrintPreview, export to Excel, copy cells and list print tags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using BasicTools.UIL;
using BasicTools.BLL;
using UserControls.UIL;
using BasicTools.BOL;
using MasterTools.BOL;
using TransTools.BOL;
using TransTools.BLL;
using MasterTools.BLL;
using WinAppTools.UIL;
using GeneralTools.BLL;

namespace TransTools.UIL
{
    public partial class frmMasterReports : Form, IWinChildReports
    {
        /// <summary>
        /// Privilege values for the current user and this report, loaded in Clear (for a linked
        /// report before LoadReport shows it). ShowRecords checks them for the Show privilege
        /// before fetching anything.
        /// </summary>
        private string strUserPrivilege = "";
        /// <summary>
        /// Set by the caller before the form loads. Load copies it into boReport for
        /// ReportInitialize, and ColumnSettings uses it to fetch the grid layout.
        /// </summary>
        public int ReportNumber { get; set; }
        public string ItemCaption { get; set; }
        /// <summary>
        /// Holds the last result of blReport.ShowReport. document_PrintPage and tsmRDLCTags_Click
        /// read its columns, so the tag list stays empty until a report has been shown.
        /// </summary>
        DataTable dtReport = new DataTable();
        /// <summary>
        /// Request object shared with blReport. The form writes the filter values into it, and the
        /// BLL supplies the name, dates, privilege number, column settings, focus row and status
        /// text.
        /// </summary>
        private BOReportGeneral boReport = new BOReportGeneral();
        /// <summary>
        /// Must be assigned by the caller before Load, which calls ReportInitialize on it straight
        /// away; any exception there is caught and ignored.
        /// </summary>
        public BLReportGeneral blReport;
        /// <summary>
        /// Null for a report opened directly. When it is set before Load, Clear takes the linked
        /// path: the controls are filled from it and the records are shown without user input, and
        /// the combo then holds only the passed type.
        /// </summary>
        public BOReportSource ReportSource = null;
        /// <summary>
        /// Called with the drill-down parameters on a grid cell double-click. If it is left null,
        /// the double-click builds the parameters and does nothing more.
        /// </summary>
        public ShowReportSource dlgRptSource;
        /// <summary>
        /// Handed to txtSearchItem in Load for its list lookups.
        /// </summary>
        public MasterTools.BLL.ShowMasterListing dlgListMasters = null;
        /// <summary>
        /// Optional. When it is set, ShowRecords writes boReport.StatusText to it after each
        /// successful fetch.
        /// </summary>
        public ToolStripLabel StatusLabel { get; set; }
        private BOMasterDetail boMaster = null;

        /// <summary>
        /// Setting this also pushes the value into txtSearchItem.MasterDetail, so the search
        /// control works against the same master definition as the form.
        /// </summary>
        public MasterTools.BOL.BOMasterDetail SearchMaster
        {
            get { return boMaster; }
            set { boMaster = value; txtSearchItem.MasterDetail = value; }
        }

        /// <summary>
        /// Any exception from InitializeComponent is caught, so construction still returns a form.
        /// </summary>
        public frmMasterReports()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception)
            {
                // Ignored
            }
        }

        /// <summary>
        /// The order matters here. boReport must carry the report number before ReportInitialize
        /// fills it, and Clear then reads the start and stop dates and the PrivilegeNumber that
        /// initialisation supplies.
        /// </summary>
        private void frmGeneralReports_Load(object sender, EventArgs e)
        {
            try
            {
                boReport.ReportNumber = this.ReportNumber;
                blReport.ReportInitialize(boReport);
                this.Text = boReport.ReportName;

                // Binds the combo to the same NumberColumn and NameColumn names that
                // ComboDataSource builds, before Clear assigns any data source.
                cboReportTypeLookup.DisplayMember = "NameColumn";
                cboReportTypeLookup.ValueMember = "NumberColumn";

                Clear();

                txtSearchItem.CodeBoxWidth = 100;

                // Gives the search control the listing callback it uses to pick a master record.
                txtSearchItem.dlgListMasters = dlgListMasters;

                // Seting the total tool tip reference
                egcReport.ToolTipTotal = ttTotal;

                // Set the item caption for the search control
                if (string.IsNullOrEmpty(ItemCaption) == false)
                {
                    lblItemCaption.Text = ItemCaption;
                }
            }
            catch (Exception)
            {
                // Ignored
            }
        }

        /// <summary>
        /// Maximises the form again each time it is activated.
        /// </summary>
        private void frmGeneralReports_Activated(object sender, EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Maximized;
            }
            catch (Exception)
            {
                // Ignored
            }
        }

        /// <summary>
        /// Resets the date pickers to the dates boReport received at initialisation. For a direct
        /// report it reloads the type list, leaves nothing selected, clears the key, and then
        /// selects DefaultTypeValue when the BLL set a nonzero one. For a linked report the
        /// privileges are loaded first, because LoadReport calls ShowRecords at once and
        /// ShowRecords checks them. After either path the privilege string is loaded again.
        /// </summary>
        public void Clear()
        {
            try
            {
                dtpRptStart.Value = boReport.ReportStartDate;
                dtpRptStop.Value = boReport.ReportStopDate;

                if (ReportSource == null)
                {
                    cboReportTypeLookup.DataSource = blReport.ReportTypeLookup(boReport.ReportNumber);

                    // Binding a DataSource selects the first row, so the index is reset to -1 to
                    // start with no type picked.
                    cboReportTypeLookup.SelectedIndex = -1;
                    txtSearchItem.Clear();

                    // if any default value is set in the BLL
                    if (blReport.DefaultTypeValue != 0) cboReportTypeLookup.SelectedValue = blReport.DefaultTypeValue;
                }
                else
                {
                    // ShowRecords runs inside LoadReport and checks the privilege string
                    strUserPrivilege = new GeneralTools.BLL.BLMstrUserPrivileges().GetPrivilegeValues(BOGlobal.UserNumber, boReport.PrivilegeNumber);

                    // call the load report methods
                    LoadReport();
                }

                // Assigning user privileges
                strUserPrivilege = new GeneralTools.BLL.BLMstrUserPrivileges().GetPrivilegeValues(BOGlobal.UserNumber, boReport.PrivilegeNumber);
            }
            catch (Exception)
            {
                // Ignored
            }
        }

        /// <summary>
        /// Copies the linked report's dates into both the pickers and boReport. The type and key
        /// are copied only when they are nonzero, so a zero leaves boReport's value from
        /// initialisation. The combo receives a one-row table holding just the passed type. The
        /// master key and name are copied even when they are zero or empty, and then ShowRecords
        /// runs directly. ShowReport is not called on this path, so ReportTitle and ReportCaption
        /// are not rebuilt here.
        /// </summary>
        private void LoadReport()
        {
            try
            {
                // Loading Date values
                dtpRptStart.Value = ReportSource.ReportStartDate;
                dtpRptStop.Value = ReportSource.ReportStopDate;

                boReport.ReportStartDate = ReportSource.ReportStartDate;
                boReport.ReportStopDate = ReportSource.ReportStopDate;

                if (ReportSource.ReportTypeNumber != 0)
                {
                    // Assign the combo control as a data table source
                    cboReportTypeLookup.DataSource = ComboDataSource(ReportSource.ReportTypeNumber, ReportSource.ReportTypeName);
                    boReport.ReportTypeNumber = ReportSource.ReportTypeNumber;              
                }

                // Loadign key source value
                if (ReportSource.ReportKeyNumber != 0)
                {
                    txtSearchItem.NumberColumn = ReportSource.ReportKeyNumber;
                    txtSearchItem.NameColumn = ReportSource.ReportKeyName;

                    boReport.ReportKeyNumber = ReportSource.ReportKeyNumber;
                }

                boReport.MasterKeyNumber = this.ReportSource.MasterKeyNumber;
                boReport.MasterKeyName = this.ReportSource.MasterKeyName;

                // To Show the records in the grid view
                ShowRecords();
            }
            catch (Exception)
            {
                // Ignored
            }
        }

        /// <summary>
        /// Builds a one-row table with an Int64 NumberColumn and a String NameColumn, matching the
        /// combo's ValueMember and DisplayMember. For example, (5, "Sales") gives one row with 5
        /// and "Sales". If building fails it returns null, which leaves the combo with no source.
        /// </summary>
        private DataTable ComboDataSource(long lngKeyNumber, string strKeyName)
        {
            DataRow drNew;
            DataTable dtLookup = new DataTable();

            try
            {
                dtLookup.Columns.Add("NumberColumn", System.Type.GetType("System.Int64"));
                dtLookup.Columns.Add("NameColumn", System.Type.GetType("System.String"));

                drNew = dtLookup.NewRow();

                drNew["NumberColumn"] = lngKeyNumber;
                drNew["NameColumn"] = strKeyName;

                dtLookup.Rows.Add(drNew);

                return dtLookup;
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Fetches the layout for this.ReportNumber and gives the grid its columns and total
        /// caption. ShowRecords calls it before every fetch, and the Column Settings menu item
        /// calls it on its own.
        /// </summary>
        private void ColumnSettings()
        {
            try
            {
                boReport.ReportColumns = blReport.ColumnSettings(this.ReportNumber);

                // Assigning the Grid Column settings
                egcReport.GridColumns = boReport.ReportColumns.grdColsReport;
                egcReport.TotalCaption = boReport.ReportColumns.TotalCaption;
            }
            catch (Exception)
            {
                // Ignored
            }
        }

        /// <summary>
        /// Reads the pickers, combo and search control into boReport and builds the print title and
        /// the caption, then calls ShowRecords. The title is the upper-cased combo text followed by
        /// "FROM dd/MMM/yyyy TO dd/MMM/yyyy"; the caption is the upper-cased report name, followed
        /// by the upper-cased search text.
        /// </summary>
        public void ShowReport()
        {
            String keyName = "";
            try
            {
                boReport.ReportStartDate = dtpRptStart.Value;
                boReport.ReportStopDate = dtpRptStop.Value;

                boReport.ReportTypeNumber = BLCommon.UnboxInteger(cboReportTypeLookup.SelectedValue);
                boReport.ReportKeyNumber = BLCommon.UnboxInteger(txtSearchItem.NumberColumn);

                keyName = BLCommon.UnboxString(boReport.ReportName, 250).ToUpper();

                boReport.ReportTitle = cboReportTypeLookup.Text.ToUpper() + 
                    " FROM " + dtpRptStart.Value.ToString("dd/MMM/yyyy") + 
                    " TO " + dtpRptStop.Value.ToString("dd/MMM/yyyy");

                // A zero key passes this test, so the search text, empty or not, is appended
                // unless the number is negative.
                if (txtSearchItem.NumberColumn >= 0)
                {
                    keyName = keyName + " " + BLCommon.UnboxString(txtSearchItem.Text, 250).ToUpper();
                }

                boReport.ReportCaption = keyName;

                ShowRecords();
            }
            catch (Exception)
            {
                // Ignored
            }
        }

        /// <summary>
        /// Stops with a message when strUserPrivilege does not grant View. Otherwise it reloads the
        /// column settings, fetches dtReport through blReport.ShowReport(boReport), binds it, and
        /// adds column totals only when rows came back. An error in any step is shown in a message
        /// box titled ShowRecords.
        /// </summary>
        public void ShowRecords()
        {
            int iLastRow = 0;
            try
            {
                // Check the user privilege to show the records
                if (new GeneralTools.BLL.BLMstrUserPrivileges().PrivilegeValidation(strUserPrivilege, ePrivileges.View) == false)
                {
                    MessageBox.Show("No user privileges assigned for this operation", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // To Load the Column Default Settings
                ColumnSettings();
                // The column layout is applied before the data is bound, so the new rows are
                // displayed with the current report's settings.
                egcReport.SetColumnDisplay();

                Cursor.Current = Cursors.WaitCursor;

                dtReport = blReport.ShowReport(boReport);

                egcReport.ReportSource = dtReport;

                if (dtReport.Rows.Count > 0)
                {
                    //  Show Column Total after the order of columns
                    egcReport.ShowColumnTotal();
                }

                Cursor.Current = Cursors.Default;
                // The grid becomes read-only after each fetch.
                egcReport.ReadOnly = true;
                egcReport.dgcMain.Focus();
                // FocusLastRow counts back from the end of the grid. For example, 12 rows with
                // FocusLastRow 2 give iLastRow 10, and FocusLastColumn picks the cell in that row.
                // A result of 0 or less leaves the current cell where it is.
                if (boReport.FocusLastRow != 0)
                {
                    iLastRow = egcReport.dgcMain.Rows.Count - boReport.FocusLastRow;
                    if (iLastRow > 0)
                        egcReport.dgcMain.CurrentCell = egcReport.dgcMain.Rows[iLastRow].Cells[boReport.FocusLastColumn];
                }

                // To Status label text if defined in the main solution
                if (StatusLabel != null) StatusLabel.Text = boReport.StatusText;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowRecords", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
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
        /// Printing goes through the preview window that PrintRDLCFile opens; any exception is
        /// ignored.
        /// </summary>
        public void PrintReport()
        {
            try
            {
                PrintRDLCFile();
            }   
            catch
            {
                // Nothing to do
            }
        }

        /// <summary>
        /// Prints dtReport to the default printer, with document_PrintPage drawing the page.
        /// </summary>
        private void PrintDataTable()
        {
            PrintDocument document = new PrintDocument();
            PrintPreviewDialog ppg = new PrintPreviewDialog();

            try
            {
                document.PrintPage += new PrintPageEventHandler(this.document_PrintPage);
                ppg.Document = document;
                document.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Print Report", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens frmPrintPreview as a child of this form's parent and hands it the title, the data
        /// header, the grid's bound table and the report definition path. The cast requires the
        /// grid to be bound to a DataTable. The finally block restores the cursor even if setup
        /// fails.
        /// </summary>
        private void PrintRDLCFile()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                frmPrintPreview frmPrint = new frmPrintPreview();

                frmPrint.MdiParent = this.ParentForm;
                frmPrint.boReport.ReportCaption = this.boReport.ReportTitle;
                frmPrint.boReport.ReportDataHeader = this.boReport.ReportDataHeader;
                frmPrint.boReport.ReportData = (DataTable)egcReport.dgcMain.DataSource;
                frmPrint.boReport.ReportPath = boReport.ReportPath;

                frmPrint.Show();
                frmPrint.WindowState = FormWindowState.Maximized;
            }
            catch (Exception)
            {
                // Ignored
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public void SearchDetails()
        {

        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                ShowReport();
            }
            catch (Exception)
            {
                // Ignored
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                PrintReport();
            }
            catch (Exception)
            {
                // Ignored
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            
        }

        private void cboReportTypeLookup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((ReportSource == null) && (cboReportTypeLookup.Items.Count > 0) && (boReport.RefreshReportData))
                {
                    BLCommon.UnboxLongInt(cboReportTypeLookup.SelectedValue);
                }
            }
            catch (System.Exception)
            {
                // Ignored
            }
        }

        private void cboReportTypeLookup_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Delete leaves no type picked. Escape reselects DefaultTypeValue, the type that Clear
        /// selects.
        /// </summary>
        private void cboReportTypeLookup_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    cboReportTypeLookup.SelectedIndex = -1;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    cboReportTypeLookup.SelectedValue = blReport.DefaultTypeValue;
                }
            }
            catch (System.Exception)
            {
                // Ignored
            }
        }

        /// <summary>
        /// Delete and Escape both clear the search key.
        /// </summary>
        private void cboReportDataLookup_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    txtSearchItem.Clear();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    txtSearchItem.Clear();
                }
            }
            catch (System.Exception)
            {
                // Ignored
            }
        }

        /// <summary>
        /// Releases the reference only when obj is a COM object, then forces a garbage collection
        /// in every case. A failure shows the exception text in a message box.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                if (Marshal.IsComObject(obj)) Marshal.ReleaseComObject(obj); // Mono: the Excel stand-in's objects are managed objects, not COM, and hold nothing to release
                obj = null;
            }
            catch (System.Exception ex)
            {
                obj = null;
                MessageBox.Show("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

        #region "Context Menu Events"
        private void tsmItemPrint_Click(object sender, EventArgs e)
        {
            PrintReport();
        }

        private void tsmItemShow_Click(object sender, EventArgs e)
        {
            try
            {
                ShowReport();
            }
            catch (System.Exception)
            {
                // Ignored
            }
        }

        private void tsmItemSettings_Click(object sender, EventArgs e)
        {
            ColumnSettings();
        }

        /// <summary>
        /// Writes the grid to a new Excel workbook. Headers go to row 1 and cell (row i, column j)
        /// goes to Excel row i+2, column j+1, because Excel ranges start at 1. After the data loop
        /// i equals RowCount, so the total grid's header texts land on the row just below the data.
        /// For example, 3 data rows fill rows 2 to 4 and the totals go to row 5.
        /// </summary>
        private void tsmItemExcel_Click(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;
            String strFilePath = "";

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel.Workbook excelBook = null;//A new Excel Workbook is created [Excel mainitains similar format to VB projects[such as Form1.cs,etc   Excel  WorkBook :: Form1.cs
            Microsoft.Office.Interop.Excel.Worksheet excelSheet = null;//A WorkBook can have multiple worksheets [like multipage on a notebook, where each page has its own tab]

            try
            {
                // Passed for every optional COM parameter that the calls leave at its default.
                object misValue = System.Reflection.Missing.Value;

                //And then we get a WorkBook instance for the app (excelApp)
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                excelBook = excelApp.Workbooks.Add(misValue);

                // Excel's Worksheets collection is 1-based, so this is the first sheet of the new
                // workbook.
                excelSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelBook.Worksheets[1];
                
                for (j = 0; j <= egcReport.dgcMain.ColumnCount - 1; j++)
                {
                    excelSheet.Cells[1, j + 1] = egcReport.dgcMain.Columns[j].HeaderText;
                }

                // Transfer the report data
                for (i = 0; i <= egcReport.dgcMain.RowCount - 1; i++)
                {
                    for (j = 0; j <= egcReport.dgcMain.ColumnCount - 1; j++)
                    {
                        DataGridViewCell cel = egcReport.dgcMain[j, i];
                        excelSheet.Cells[i + 2, j + 1] = cel.Value;
                    }
                }

                // Transfer Column total
                for (j = 0; j <= egcReport.dgvTotal.ColumnCount - 1; j++)
                {
                    excelSheet.Cells[i + 2, j + 1] = egcReport.dgvTotal.Columns[j].HeaderText;
                }

                // Save the sheet without direct confirmation
                strFilePath = AppDomain.CurrentDomain.BaseDirectory + "output_ " + boReport.ReportName + ".xls";

                if (saveFileDialog1.ShowDialog() ==  DialogResult.OK)
                {
                    strFilePath = saveFileDialog1.FileName;
                }

                // xlWorkbookNormal writes the classic .xls format, matching the default file name.
                excelBook.SaveAs(strFilePath,
                    Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal,
                    misValue, misValue, misValue, misValue,
                    Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive,
                    misValue, misValue, misValue, misValue, misValue);

                // Close(true) saves any changes. Excel is quit before the wrappers are released,
                // in order from sheet to book to application.
                excelBook.Close(true, misValue, misValue);
                excelApp.Quit();

                releaseObject(excelSheet);
                releaseObject(excelBook);
                releaseObject(excelApp);

                MessageBox.Show("Data export completed successfully\n(" + strFilePath + ")", "Export Date", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Cleanup is needed only if Excel was started. It quits first, then releases
                // whichever objects were created before the failure.
                if (excelApp != null)
                {
                    excelApp.Quit();
                    if (excelSheet != null) releaseObject(excelSheet);
                    if (excelBook != null) releaseObject(excelBook);
                    releaseObject(excelApp);
                }
                MessageBox.Show(ex.Message, "Export Date", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Copies the selected cells without header text; with no selection, nothing is placed on
        /// the clipboard. An ExternalException raised by the clipboard is ignored.
        /// </summary>
        private void tsmItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (egcReport.dgcMain.GetCellCount(DataGridViewElementStates.Selected) > 0)
                {
                    DataObject dtoReport = new DataObject();
                    // This mode is set each time because tsmCopyHeader_Click switches the grid to
                    // include headers.
                    egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
                    Cursor.Current = Cursors.WaitCursor;

                    // Get the clip board contents which has been copied and set it
                    dtoReport = egcReport.dgcMain.GetClipboardContent();
                    // Passing true keeps the data on the clipboard after the application exits.
                    Clipboard.SetDataObject(dtoReport, true);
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
        #endregion

        /// <summary>
        /// Draws a single page in fixed cells 200 wide and 30 high. The top holds a TIME label and
        /// the current time; a boxed row of dtReport column names in 15-point bold starts at y 60,
        /// and each data row follows 30 units lower in 10-point bold. Text is centred in its cell
        /// at x + (200 - text width) / 2. HasMorePages is not set, so everything goes on one page.
        /// </summary>
        private void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument pd = (PrintDocument)sender;
            Graphics g = e.Graphics;
            Brush b = new SolidBrush(Color.Black);
            Pen p = new Pen(b);
            Font drawFont = new Font("Arial", 10, FontStyle.Bold);
            Font drawFont1 = new Font("Arial", 15, FontStyle.Bold);

            //DrawRectangle parameters
            int x = 0;
            int y = 0;
            int cellWidth = 200;
            int cellHeight = 30;

            // For example, a label 120 wide is drawn 40 units in from its cell's left edge.
            SizeF s = g.MeasureString("TIME :: ", drawFont1);
            float strX = (cellWidth - s.Width) / 2;
            g.DrawString("TIME :: ", drawFont1, b, x + strX, y + 5);
            x = x + cellWidth;


            SizeF s1 = g.MeasureString(System.DateTime.Now.ToString(), drawFont1);
            float strX1 = (cellWidth - s1.Width) / 2;
            g.DrawString(System.DateTime.Now.ToString(), drawFont1, b, x + strX1, y + 5);
            x = x + cellWidth;

            for (int l = 0; l < 2; l++)
            {
                SizeF s2 = g.MeasureString("", drawFont);
                float strX2 = (cellWidth - s1.Width) / 2;
                g.DrawString("", drawFont, b, x + strX2, y + 5);
                x = x + cellWidth;
            }

            x = 0;
            y = y + 60;

            //Headers =------------------------
            foreach (DataColumn dc in dtReport.Columns)
            {
                g.DrawRectangle(p, x, y, cellWidth, cellHeight);
                SizeF q = g.MeasureString(dc.ColumnName, drawFont1);
                float strQ = (cellWidth - q.Width) / 2;
                g.DrawString(dc.ColumnName, drawFont1, b, x + strQ, y + 5);
                x = x + cellWidth;
            }
            x = 0;
            y = y + 30;

            int totalColumnsInaRow = dtReport.Columns.Count;
            int k = 0;
            //rows
            foreach (DataRow dr in dtReport.Rows)
            {
                for (int j = 0; j < totalColumnsInaRow; j++)
                {
                    g.DrawRectangle(p, x, y, cellWidth, cellHeight);
                    SizeF q = g.MeasureString(dr[j].ToString(), drawFont);
                    float strQ = (cellWidth - q.Width) / 2;
                    g.DrawString(dr[j].ToString(), drawFont, b, x + strQ, y + 5);
                    x = x + cellWidth;
                }
                k = k + 1;
                x = 0;
                y = y + 30;
            }
        }

        /// <summary>
        /// The row where printDocument1_PrintPage resumes on the next page; it is reset to 0 once
        /// every row has printed.
        /// </summary>
        private int iPrintRow = 0;

        /// <summary>
        /// Prints the title, then one line per row: the row index, then the TransDate, LedgerName,
        /// TransNarration, DebitAmount and CreditAmount columns at fixed x positions, so the bound
        /// table must have those columns. The page limit c is LinesPerPage, or 50 when that is 0. k
        /// rises once per printed row until it reaches c; the next row then ends the page, so a
        /// page holds c + 1 rows. With c = 50, rows 0 to 50 print and the next page starts at row
        /// 51.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            int i = iPrintRow;
            int k = 0;
            int c = 0;
            float y = 10;

            try
            {
                // Assigning fixed line per page from bo class
                if (boReport.LinesPerPage == 0)
                {
                    c = 50;
                }
                else
                {
                    c = boReport.LinesPerPage;
                }

                // dtReport is replaced with the grid's bound table on every page.
                dtReport = (DataTable)egcReport.dgcMain.DataSource;

                // set the title of the report
                e.Graphics.DrawString(boReport.ReportTitle,
                    System.Windows.Forms.Control.DefaultFont,
                    System.Drawing.Brushes.Black, 10, y);

                // Increment the y by 15 
                y = y + 15;

                while (i <= dtReport.Rows.Count - 1)
                {
                    String progressText = (dtReport.Rows[i][1].ToString()) + (dtReport.Rows[i][2].ToString())
                        + (dtReport.Rows[i][3].ToString()) + (dtReport.Rows[i][4].ToString());

                    e.Graphics.DrawString(i.ToString(), System.Windows.Forms.Control.DefaultFont,
                        System.Drawing.Brushes.Black, 50, y);
                    e.Graphics.DrawString(dtReport.Rows[i]["TransDate"].ToString(), System.Windows.Forms.Control.DefaultFont,
                        System.Drawing.Brushes.Black, 100, y);
                    e.Graphics.DrawString(dtReport.Rows[i]["LedgerName"].ToString(), System.Windows.Forms.Control.DefaultFont,
                        System.Drawing.Brushes.Black, 300, y);
                    e.Graphics.DrawString(dtReport.Rows[i]["TransNarration"].ToString(), System.Windows.Forms.Control.DefaultFont,
                        System.Drawing.Brushes.Black, 500, y);
                    e.Graphics.DrawString(dtReport.Rows[i]["DebitAmount"].ToString(), System.Windows.Forms.Control.DefaultFont,
                        System.Drawing.Brushes.Black, 700, y);
                    e.Graphics.DrawString(dtReport.Rows[i]["CreditAmount"].ToString(), System.Windows.Forms.Control.DefaultFont,
                        System.Drawing.Brushes.Black, 900, y);

                    i = i + 1;
                    y = y + 20;

                    if (k < c)
                    {
                        k = k + 1;
                        e.HasMorePages = false;
                    }
                    else
                    {
                        k = 0;
                        e.HasMorePages = true;
                        iPrintRow = i;
                        return;
                    }
                }
                iPrintRow = 0;
            }
            catch (Exception)
            {
                // Ignored
            }
        }

        /// <summary>
        /// Sets the default clipboard mode when the grid loads; Copy With Header switches it and
        /// Copy Cell Data sets it back.
        /// </summary>
        private void egcReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Set the always with no Header for the clipboard process
                egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            }
            catch (Exception)
            {
                // Ignored
            }
        }

        private void egcReport_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the parameters for a linked report. boReport.ReportSource becomes the target
        /// ReportNumber, the current dates, type and key are carried over, and TransTypeNumber,
        /// TransHeadNumber, MasterKeyNumber and MasterKeyName are read from the clicked row only
        /// for the columns the grid has. A header double-click gives RowIndex -1, so if any of
        /// those columns exists the cell read throws, the exception is caught, and dlgRptSource is
        /// not called.
        /// </summary>
        private void egcReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int RowIndex = 0;
            BOReportSource report = new BOReportSource();

            try
            {
                RowIndex = e.RowIndex;
                report.ReportGroup = boReport.ReportGroup;
                report.ReportNumber = boReport.ReportSource;

                report.ReportStartDate = dtpRptStart.Value;
                report.ReportStopDate = dtpRptStop.Value;

                report.ReportTypeName = BasicTools.BLL.BLCommon.UnboxString(cboReportTypeLookup.Text, 250);
                report.ReportTypeNumber = BasicTools.BLL.BLCommon.UnboxInteger(cboReportTypeLookup.SelectedValue);

                report.ReportKeyName = BasicTools.BLL.BLCommon.UnboxString(txtSearchItem.Text, 250);
                report.ReportKeyNumber = BasicTools.BLL.BLCommon.UnboxInteger(txtSearchItem.NumberColumn);

                // On double clicking the grid cell, the focused transaction number would be
                // assigned to the report source for the redirected report.
                if (egcReport.dgcMain.Columns.Contains("TransTypeNumber"))
                {
                    report.TransTypeNumber = BLCommon.UnboxInteger(egcReport.dgcMain["TransTypeNumber", RowIndex].Value);
                }

                if (egcReport.dgcMain.Columns.Contains("TransHeadNumber"))
                {
                    report.TransHeadNumber = BLCommon.UnboxLongInt(egcReport.dgcMain["TransHeadNumber", RowIndex].Value);
                }

                if (egcReport.dgcMain.Columns.Contains("MasterKeyNumber"))
                {
                    report.MasterKeyNumber = BLCommon.UnboxLongInt(egcReport.dgcMain["MasterKeyNumber", RowIndex].Value);
                }
                if (egcReport.dgcMain.Columns.Contains("MasterKeyName"))
                {
                    report.MasterKeyName = BLCommon.UnboxString(egcReport.dgcMain["MasterKeyName", RowIndex].Value, 250);
                }

                if (dlgRptSource != null)
                {
                    dlgRptSource(report);
                }
            }
            catch (Exception)
            {
                // Ignored
            }
        }

        /// <summary>
        /// Copies the selected cells the same way as tsmItemCopy_Click but with header text. That
        /// mode stays set until Copy Cell Data resets it, and clipboard errors are shown in a
        /// message box instead of being ignored.
        /// </summary>
        private void tsmCopyHeader_Click(object sender, EventArgs e)
        {
            try
            {
                if (egcReport.dgcMain.GetCellCount(DataGridViewElementStates.Selected) > 0)
                {
                    DataObject dtoReport = new DataObject();
                    egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                    Cursor.Current = Cursors.WaitCursor;

                    // Get the clip board contents which has been copied and set it
                    dtoReport = egcReport.dgcMain.GetClipboardContent();
                    Clipboard.SetDataObject(dtoReport, true);
                }
            }
            catch (System.Runtime.InteropServices.ExternalException ex)
            {
                MessageBox.Show(ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// With CheckOnClick, Checked has already flipped when Click fires, so the grid follows the
        /// new state.
        /// </summary>
        private void tsmShowFilterRow_Click(object sender, EventArgs e)
        {
            try
            {
                egcReport.ShowFilterRow = tsmShowFilterRow.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void tsmReportFilter_Click(object sender, EventArgs e)
        {
        }

        private void tsmItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                egcReport.dgcMain.SelectAll();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SelectAll", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Turns dtReport's fields into print tags and shows them in a rich-text editor under this
        /// form's MDI parent. With no columns, which means no report has been shown yet, it asks
        /// the user to show the report first.
        /// </summary>
        private void tsmRDLCTags_Click(object sender, EventArgs e)
        {
            String strTags = "";
            frmRichTextEditor frmRTF = new frmRichTextEditor();

            try
            {
                if (dtReport.Columns.Count > 0)
                {
                    strTags = BLGeneralTools.GenerateReportFields(dtReport);

                    frmRTF.MdiParent = this.MdiParent;
                    frmRTF.Show();

                    frmRTF.ShowTextContent(strTags);
                }
                else
                {
                    MessageBox.Show("Please Show the report to list its tags", "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
