/*
 * Runs one parameterised report and shows its rows in a grid. Load has blReport fill boReport for
 * ReportNumber. Clear then either fills the lookup combos with their defaults or, when a
 * ReportSource was handed in, pins the combos to that source and shows the report at once.
 * ShowReport copies the dates and combo choices into boReport and calls ShowRecords, which checks
 * the user's privilege, picks a column layout, fetches the data table and binds it to egcReport.
 * boReport is the state every step shares. The context menu copies, exports to Excel and prints,
 * and a double-click hands the row's keys to dlgRptSource.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MasterTools.UIL;
using MasterTools.BLL;
using BasicTools;
using BasicTools.UIL;
using BasicTools.BLL;
using BasicTools.BOL;
using UserControls.UIL;
using TransTools.BLL;
using TransTools.BOL;
using WinAppTools.UIL;
using GeneralTools.BLL;

using Microsoft.Reporting.WinForms;
using Excel = Microsoft.Office.Interop.Excel;

namespace TransTools.UIL
{
    public partial class frmExtendedReport : Form, IWinChildReportFilter, IWinChildReports
    {
        public bool ShowFilterButton { get; set; }
        public int ReportNumber { get; set; }
        /// <summary>
        /// Passed on unchanged to the print preview form.
        /// </summary>
        public ToolStripLabel StatusLabel { get; set; }

        /// <summary>
        /// Privilege string for this report, filled by Clear; ShowRecords tests it for Edit, so it
        /// must be read before any report is shown.
        /// </summary>
        private string strUserPrivilege = "";
        /// <summary>
        /// Result of the last ShowRecords. It starts as an empty table, so tsmRDLCTags sees zero
        /// columns until a report has been shown.
        /// </summary>
        private DataTable dtReport = new DataTable();
        /// <summary>
        /// Report settings and current choices: ReportInitialize fills them, ShowReport and
        /// LoadReport overwrite the dates and keys, and blReport.ShowReport reads them and may set
        /// DynamicColumns and ReportColumns.
        /// </summary>
        private BOReportGeneral boReport = new BOReportGeneral();
        /// <summary>
        /// Never created here; the code that opens the form must assign it before Load, which calls
        /// it straight away.
        /// </summary>
        public BLReportExtended blReport;
        /// <summary>
        /// When set, the form shows a drill-down: Clear calls LoadReport instead of filling the
        /// lookups, and both selection-change handlers do nothing.
        /// </summary>
        public BOReportSource ReportSource;
        /// <summary>
        /// Called on a cell double-click with that row's keys; when null, a double-click only
        /// builds the object and stops.
        /// </summary>
        public ShowReportSource dlgRptSource;

        public frmExtendedReport()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "frmExtendedReport", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// The order matters: ReportNumber goes into boReport before ReportInitialize, which
        /// supplies the name, dates and privilege number that Clear reads next.
        /// </summary>
        private void frmExtendedReport_Load(object sender, EventArgs e)
        {
            try
            {

                boReport.ReportNumber = ReportNumber;
                blReport.ReportInitialize(boReport);
                this.Text = boReport.ReportName;
                this.Clear();
                // The grid gets the balloon tooltip only after Clear has run, so a LoadReport
                // triggered inside Clear shows its totals without it.
                egcReport.ToolTipTotal = ttTotal;
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        private void frmExtendedReport_Shown(object sender, EventArgs e)
        {
            try
            {
                // Shows the report's warning, if there is one, for 3000 ms near the report combo
                // (offset 20, 70). The tooltip keeps the report name as its title afterwards
                // instead of "Total".
                if (!string.IsNullOrEmpty(boReport.ReportWarning))
                {
                    ttTotal.ToolTipTitle = boReport.ReportName;
                    ttTotal.Show(boReport.ReportWarning, cboReportTypeLookup, 20, 70, 3000);
                }
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "FRM Shown", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        private void frmExtendedReport_Activated(object sender, EventArgs e)
        {
            try
            {
                // Runs on every activation, so a report window restored inside the MDI parent is
                // maximised again as soon as it gets focus.
                this.WindowState = FormWindowState.Maximized;
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "FRM Activated", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }


        // Intreface to search and retrieves data
        public void Clear()
        {
            try
            {
                // ShowReport overwrites these boReport dates, so a later Clear brings back the
                // dates of the last run, not those set by ReportInitialize.
                dtpRptStart.Value = boReport.ReportStartDate;
                dtpRptStop.Value = boReport.ReportStopDate;

                // Read only here, so ShowRecords depends on Clear having run first.
                strUserPrivilege = new GeneralTools.BLL.BLMstrUserPrivileges().GetPrivilegeValues(BOGlobal.UserNumber, boReport.PrivilegeNumber);
                
                if (ReportSource == null)
                {
                    // The data, group-element and filter lists are loaded with parent key 0. The
                    // type and group-type handlers reload them for the chosen parent later.
                    cboReportTypeLookup.DataSource = blReport.ReportTypeLookup(boReport.ReportNumber);
                    cboReportDataLookup.DataSource = blReport.ReportDataLookup(boReport.ReportNumber,0);
                    cboGroupType.DataSource = blReport.GroupTypeLookup(this.ReportNumber);
                    cboGroupElement.DataSource = blReport.GroupDataLookup(this.ReportNumber,0);
                    cboDataFilter.DataSource = blReport.FilterDataLookup(this.ReportNumber, 0);
                    
                    // Binding a list selects its first row, so each combo is cleared here; only a
                    // nonzero default below puts a selection back.
                    cboGroupType.SelectedIndex = -1;
                    cboGroupElement.SelectedIndex = -1;
                    cboReportTypeLookup.SelectedIndex = -1;
                    cboReportDataLookup.SelectedIndex = -1;
                    cboDataFilter.SelectedIndex = -1;

                    // For Mono, which matches a combo value by type: the default is converted to the list's (Transaction Liability's bytes and strings).
                    if (blReport.DefaultTypeValue != 0) { cboReportTypeLookup.SelectedValue = cboReportTypeLookup.DataSource is DataTable dtbType ? Convert.ChangeType(blReport.DefaultTypeValue, dtbType.Columns["NumberColumn"].DataType) : blReport.DefaultTypeValue; }
                    // A default of 0 means none. When the source is a DataTable, the default is
                    // converted to the type of its NumberColumn so the value matches a row;
                    // otherwise the raw value is used.
                    if (blReport.DefaultDataValue != 0) { cboReportDataLookup.SelectedValue = cboReportDataLookup.DataSource is DataTable dtbData ? Convert.ChangeType(blReport.DefaultDataValue, dtbData.Columns["NumberColumn"].DataType) : blReport.DefaultDataValue; }
                    // These three defaults are assigned as they are, with no conversion to the
                    // column type.
                    if (blReport.DefaultGroupType != 0) { cboGroupType.SelectedValue = blReport.DefaultGroupType; }
                    if (blReport.DefaultGroupData != 0) { cboGroupElement.SelectedValue = blReport.DefaultGroupData; }
                    if (blReport.DefaultFilterValue != 0) { cboDataFilter.SelectedValue = blReport.DefaultFilterValue; }
                }
                else
                { LoadReport(); }

           }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        private void LoadReport() 
        {
            try
            {
                // The dates go into both the pickers and boReport, because ShowRecords is called
                // directly below and never reads the pickers.
                dtpRptStart.Value = ReportSource.ReportStartDate;
                dtpRptStop.Value = ReportSource.ReportStopDate;
                boReport.ReportStartDate = this.ReportSource.ReportStartDate;
                boReport.ReportStopDate = this.ReportSource.ReportStopDate;


                if (ReportSource.ReportTypeNumber != 0)
                {
                    // Clear did not load the lookups on this path, so each combo gets a one-row
                    // table holding just the source's value. A zero number leaves that combo
                    // unbound and its boReport field as it was.
                    cboReportTypeLookup.DataSource = ComboDataSource(this.ReportSource.ReportTypeNumber, this.ReportSource.ReportTypeName);
                    boReport.ReportTypeNumber = ReportSource.ReportTypeNumber;
                }

                if (ReportSource.ReportKeyNumber != 0)
                {
                    cboReportDataLookup.DataSource = ComboDataSource(ReportSource.ReportKeyNumber, ReportSource.ReportKeyName);
                    boReport.ReportKeyNumber = ReportSource.ReportKeyNumber;
                }
               
                // Calls ShowRecords, not ShowReport, so the group and filter numbers, ReportTitle
                // and ReportCaption are not taken from the combos here.
                ShowRecords();
 
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "LoadReport", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        /// <summary>
        /// Builds a table with the same column names the combos use as ValueMember and
        /// DisplayMember. For example, (42, "Cash") gives one row with NumberColumn 42 and
        /// NameColumn "Cash". On failure it shows a message and returns null.
        /// </summary>
        private DataTable ComboDataSource(long lngKeyNumber, string strKeyName)
        {
            try
            {
                DataTable dtKeySource = new DataTable();
                dtKeySource.Columns.Add("NumberColumn", typeof(Int64));
                dtKeySource.Columns.Add("NameColumn", typeof(string));
                DataRow dtRow = dtKeySource.NewRow();
                dtRow["NumberColumn"] = lngKeyNumber;
                dtRow["NameColumn"] = strKeyName;
                dtKeySource.Rows.Add(dtRow);
                return dtKeySource;
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "ComboDataSource", MessageBoxButtons.OK, MessageBoxIcon.Error); return null; }
        }
        /// <summary>
        /// Picks the grid layout in three tries, each used only when the one before returned no
        /// grdColsReport. First it asks for the data key, group type, group key and filter (without
        /// the report type). Then it asks for the type and data key, with group and filter as 0.
        /// Last it asks for the report number alone.
        /// </summary>
        private void ColumnSettings()
        {
            int intReportTypeNumber;
            int intReportKeyNumber;
            int intGroupTypeNumber;
            int intGroupKeyNumber;
            int intFilterNumber;

            try
            {
                intReportTypeNumber = BLCommon.UnboxInteger(cboReportTypeLookup.SelectedValue);
                intReportKeyNumber = BLCommon.UnboxInteger(cboReportDataLookup.SelectedValue);
                intGroupTypeNumber = BLCommon.UnboxInteger(cboGroupType.SelectedValue);
                intGroupKeyNumber = BLCommon.UnboxInteger(cboGroupElement.SelectedValue);
                intFilterNumber = BLCommon.UnboxInteger(cboDataFilter.SelectedValue);

                boReport.ReportColumns = blReport.ColumnSettings(ReportNumber, intReportKeyNumber, intGroupTypeNumber, intGroupKeyNumber, intFilterNumber);
                if (boReport.ReportColumns.grdColsReport == null)
                {
                    boReport.ReportColumns = blReport.ColumnSettings(ReportNumber, intReportTypeNumber, intReportKeyNumber, 0, 0);
                }
                // Last the report's own layout, as frmGeneralReports tries it: the filter screen
                // (frmFilterReports) shows the invoice and item reports whose layout stands there.
                if (boReport.ReportColumns.grdColsReport == null)
                { boReport.ReportColumns = blReport.ColumnSettings(ReportNumber); }

                // An empty RDLC name in the layout keeps whatever boReport.RDLCFileName already
                // held.
                if (!string.IsNullOrEmpty(boReport.ReportColumns.RDLCFileName))
                { boReport.RDLCFileName = boReport.ReportColumns.RDLCFileName; }


                // Grid columns and the total caption are applied before the data is fetched;
                // ShowRecords may replace the columns afterwards.
                egcReport.GridColumns = boReport.ReportColumns.grdColsReport;
                egcReport.TotalCaption = boReport.ReportColumns.TotalCaption;
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "ColumnSettings", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        public void ShowReport()
        {
            Int64 lngReportKeyNumber = 0;
            Int64 lngReportTypeNumber = 0;
            string strRptTitle;

            try
            {
                // Copies the screen choices into boReport, since blReport.ShowReport reads only
                // boReport.
                boReport.ReportStartDate = dtpRptStart.Value;
                boReport.ReportStopDate = dtpRptStop.Value;

                // The selected value goes through a string to a long and then to Int32; a value
                // outside the Int32 range makes Convert.ToInt32 throw, the catch shows the message
                // and nothing is fetched.
                lngReportTypeNumber = BLCommon.UnboxLongInt(Convert.ToString(cboReportTypeLookup.SelectedValue));
                boReport.ReportTypeNumber = Convert.ToInt32(lngReportTypeNumber);

                lngReportKeyNumber = BLCommon.UnboxLongInt(Convert.ToString(cboReportDataLookup.SelectedValue));
                boReport.ReportKeyNumber = Convert.ToInt32(lngReportKeyNumber);
            
                boReport.GroupTypeNumber = BLCommon.UnboxInteger(cboGroupType.SelectedValue);
                boReport.GroupKeyNumber = BLCommon.UnboxInteger(cboGroupElement.SelectedValue);
                boReport.FilterKeyNumber = BLCommon.UnboxInteger(cboDataFilter.SelectedValue);

                // ReportTitle, which the print preview uses, is the upper-cased type text plus the
                // two dates in dd/MMM/yyyy form. A type "Sales" gives "SALES FROM " followed by
                // the start date, " TO " and the stop date.
                strRptTitle = BLCommon.UnboxString(boReport.ReportName, 250).ToUpper();
                boReport.ReportTitle = cboReportTypeLookup.Text.ToUpper() + " FROM " + dtpRptStart.Value.ToString("dd/MMM/yyyy") + " TO " + dtpRptStop.Value.ToString("dd/MMM/yyyy");

                // The caption is the upper-cased report name plus the chosen data item, if any.
                // Report "Stock" with item "Bolts" gives "STOCK BOLTS"; with no item it is just
                // "STOCK".
                if (cboReportDataLookup.SelectedIndex >=0) { strRptTitle = strRptTitle + " " + BLCommon.UnboxString(cboReportDataLookup.Text, 250).ToUpper(); }
                boReport.ReportCaption = strRptTitle;
                ShowRecords();
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "ShowReport", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        /// <summary>
        /// Returns with a message, before any layout or data work, when the privilege string from
        /// Clear lacks Edit.
        /// </summary>
        public void ShowRecords()
        {
            try
            {
                if (!new GeneralTools.BLL.BLMstrUserPrivileges().PrivilegeValidation(strUserPrivilege, ePrivileges.Edit))
                {
                    MessageBox.Show("No user privileges assigned for this operation", "ShowRecords", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The layout is applied before the fetch. DynamicColumns is reset to false so that
                // only this run of blReport.ShowReport can turn it on, in which case the grid is
                // rebuilt from the columns it left in boReport.
                ColumnSettings();
                egcReport.SetColumnDisplay();
                Cursor.Current = Cursors.WaitCursor;
                boReport.DynamicColumns = false;

                dtReport = this.blReport.ShowReport(boReport);

                // A filter that was enabled is switched off after this one fetch.
                if (boReport.boReportFilter != null) { boReport.boReportFilter.FilterEnabled = false; }
                if (boReport.DynamicColumns)
                {
                    egcReport.GridColumns = boReport.ReportColumns.grdColsReport;
                    egcReport.SetColumnDisplay();
                }
                

                // The source is bound even when it is null or empty; column totals are worked out
                // only when there is at least one row.
                egcReport.ReportSource = dtReport;
                if (dtReport != null)
                {
                    if (dtReport.Rows.Count > 0)
                    { egcReport.ShowColumnTotal(); }
                }

                Cursor.Current = Cursors.Default;
                // The grid becomes read-only after the first report shown and stays that way.
                egcReport.ReadOnly = true;
            }

            catch (Exception exp)
            { MessageBox.Show(exp.Message, "ShowRecords", MessageBoxButtons.OK, MessageBoxIcon.Error); }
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

        // To designate MDI frm form ReportFilter Interface to display Filter button or not
        public bool ShowFilter()
        {
            return ShowFilterButton;
        }
        /// <summary>
        /// blReport gathers the filter into boReport, then ShowReport runs again with the current
        /// dates and combo choices.
        /// </summary>
        public void ReportFilter()
        {

            try
            {
                blReport.ReportFilter(boReport);
                ShowReport();
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "ReportFilter", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        public void PrintReport()
        {
            try
            {
                // Printing always goes through the preview form; PrintDataTable is not called.
                PrintRDLCFile();
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "PrintReport", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        private void PrintDataTable()
        {
        }
        /// <summary>
        /// The preview gets the title built by ShowReport and the grid's current data source, which
        /// is cast to DataTable. It opens as an MDI child of this form's parent and is maximised
        /// after Show. The finally resets the cursor even when opening fails.
        /// </summary>
        private void PrintRDLCFile()
        {

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                frmPrintPreview frmPrint = new frmPrintPreview();
                frmPrint.MdiParent = ParentForm;
                frmPrint.StatusLabel = StatusLabel;
                frmPrint.boReport.ReportCaption = boReport.ReportTitle;
                frmPrint.boReport.ReportDataHeader = boReport.ReportDataHeader;
                frmPrint.boReport.ReportData = (DataTable)egcReport.dgcMain.DataSource;
                frmPrint.boReport.ReportPath = boReport.ReportPath;
                frmPrint.Show();
                frmPrint.WindowState = FormWindowState.Maximized;
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "PrintRDLCFile", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally
            { Cursor.Current = Cursors.Default; }
        }

        public void SearchDetails()
        {
        }

        private void egcReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Sets the default copy mode. Both copy commands set their own mode before
                // copying, because Copy With Header changes it.
                egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "EGC Load", MessageBoxButtons.OK, MessageBoxIcon.Error); }

        }

        private void egcReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int intRowCounter = 0;
            // This local shadows the boReport field; the field is reached through this.boReport.
            BOReportSource boReport = new BOReportSource();

            try
            {
                intRowCounter = e.RowIndex;
                boReport.ReportGroup = this.boReport.ReportGroup;
                // The target report number is the field's ReportSource value, not this form's
                // ReportNumber.
                boReport.ReportNumber = this.boReport.ReportSource;
                boReport.ReportStartDate = this.dtpRptStart.Value;
                boReport.ReportStopDate = this.dtpRptStop.Value;
                boReport.ReportTypeName = BLCommon.UnboxString(this.cboReportTypeLookup.Text, 250);
                boReport.ReportTypeNumber = BLCommon.UnboxInteger(this.cboReportTypeLookup.SelectedValue);
                boReport.ReportKeyName = BLCommon.UnboxString(this.cboReportDataLookup.Text, 250);
                boReport.ReportKeyNumber = BLCommon.UnboxInteger(this.cboReportDataLookup.SelectedValue);

                // A row key is read only when the result has that column; the others keep their
                // BOReportSource defaults, so the callback still gets the report-level type and
                // key.
                if (this.egcReport.dgcMain.Columns.Contains("TransTypeNumber"))
                { boReport.TransTypeNumber = BLCommon.UnboxInteger(this.egcReport.dgcMain["TransTypeNumber", intRowCounter].Value); }

                if (this.egcReport.dgcMain.Columns.Contains("TransHeadNumber"))
                { boReport.TransHeadNumber = BLCommon.UnboxLongInt(this.egcReport.dgcMain["TransHeadNumber", intRowCounter].Value); }

                if (this.egcReport.dgcMain.Columns.Contains("MasterKeyNumber"))
                { boReport.MasterKeyNumber = BLCommon.UnboxLongInt(this.egcReport.dgcMain["MasterKeyNumber", intRowCounter].Value); }

                if (this.egcReport.dgcMain.Columns.Contains("MasterKeyName"))
                { boReport.MasterKeyName = BLCommon.UnboxString(this.egcReport.dgcMain["MasterKeyName", intRowCounter].Value,250); }

                if (dlgRptSource != null)
                {  this.dlgRptSource(boReport); } 

            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "EGC CellDoubleClick", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void tsmItemCopy_Click(object sender, EventArgs e)
        {
            DataObject objDOCopy = new DataObject();
            
                try
                {
                    // Copies only when cells are selected. Passing true to SetDataObject keeps the
                    // data on the clipboard after the program exits.
                    if (egcReport.dgcMain.GetCellCount(DataGridViewElementStates.Selected) > 0)
                    {
                        egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
                        objDOCopy = egcReport.dgcMain.GetClipboardContent();
                        Clipboard.SetDataObject(objDOCopy, true);
                    }
                }
                catch (System.Runtime.InteropServices.ExternalException exp)
                { MessageBox.Show(exp.Message, "TSM Copy", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                finally
                { Cursor.Current = Cursors.Default; }
        }

        private void tsmItemExcel_Click(object sender, EventArgs e)
        {
            int intRows;
            int intColumn;
            string strFileName = "";
            SaveFileDialog objSaveDialog = new SaveFileDialog();
            Excel.Application excelApp = null;
            Excel.Workbook objBook = null;
            Excel.Worksheet objSheet = null;

            try
            {
                // Excel cells are 1-based: the headers go in row 1 and grid row r goes in sheet
                // row r + 2. With 3 grid rows, the data fills rows 2 to 4; the loop ends with
                // intRows at 3, so the total grid's header texts land in row 5.
                excelApp = new Excel.Application();
                objBook = excelApp.Workbooks.Add(Type.Missing);
                objSheet = (Excel.Worksheet)objBook.Worksheets.get_Item(1);

                // Export Data column header
                for (intColumn = 0; intColumn < egcReport.dgcMain.ColumnCount; intColumn++)
                {  objSheet.Cells[1, intColumn + 1] = egcReport.dgcMain.Columns[intColumn].HeaderText;}

                // Export Data rows
                for (intRows = 0; intRows < egcReport.dgcMain.RowCount; intRows++)
                    for (intColumn = 0; intColumn < egcReport.dgcMain.ColumnCount; intColumn++)
                    {
                        objSheet.Cells[intRows + 2, intColumn + 1] = egcReport.dgcMain[intColumn, intRows].Value; 
                    }

                // Export Total row
                for (intColumn = 0; intColumn < egcReport.dgvTotal.ColumnCount; intColumn++)
                { objSheet.Cells[intRows + 2, intColumn + 1] = egcReport.dgvTotal.Columns[intColumn].HeaderText; }

                // The default path is the program folder plus "output", the report name and
                // ".xls". It is used when the save dialog is cancelled.
                strFileName = AppDomain.CurrentDomain.BaseDirectory + "output" + boReport.ReportName + ".xls";

                if (objSaveDialog.ShowDialog() == DialogResult.OK)
                { strFileName = objSaveDialog.FileName; }

                objBook.SaveAs(strFileName, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                       Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // Close(true) saves any changes. The objects are then released sheet, book,
                // application, each inner object before the one that holds it.
                objBook.Close(true, Type.Missing, Type.Missing);
                excelApp.Quit();
                releaseObject(objSheet);
                releaseObject(objBook);
                releaseObject(excelApp);
                MessageBox.Show("Data export completed successfully\n(" + strFileName + ")", "Export Date", MessageBoxButtons.OK, MessageBoxIcon.Information);


            }
            catch (Exception exp)
            {
                // A failed export (a locked or invalid file, say) still quits and releases Excel.
                if (excelApp != null)
                {
                    // The sheet and book are released only if they were created before the
                    // failure.
                    excelApp.Quit();
                    if (objSheet != null) releaseObject(objSheet);
                    if (objBook != null) releaseObject(objBook);
                    releaseObject(excelApp);
                }
                MessageBox.Show(exp.Message, "TSM Excel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmItemShow_Click(object sender, EventArgs e)
        {
            ShowReport();
        }

        private void tsmShowFilterRow_Click(object sender, EventArgs e)
        {
            try
            { egcReport.ShowFilterRow = tsmShowFilterRow.Checked; }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "TSM ShowFilterRow", MessageBoxButtons.OK, MessageBoxIcon.Error); }

        }

        private void tsmCopyHeader_Click(object sender, EventArgs e)
        {
            DataObject objDOCopy = new DataObject();
            try
            {
                if (egcReport.dgcMain.GetCellCount(DataGridViewElementStates.Selected) > 0)
                {
                    egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                    Cursor.Current = Cursors.WaitCursor;
                    objDOCopy = egcReport.dgcMain.GetClipboardContent();
                    Clipboard.SetDataObject(objDOCopy, true);
                }
            }
            catch (System.Runtime.InteropServices.ExternalException exp)
            { MessageBox.Show(exp.Message, "TSM CopyHeader", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally
            { Cursor.Current = Cursors.Default; }
        }
        /// <summary>
        /// ReleaseComObject is called only for real COM objects. GC.Collect runs in the finally on
        /// every call, so an export collects three times.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            { 
                if (System.Runtime.InteropServices.Marshal.IsComObject(obj)) System.Runtime.InteropServices.Marshal.ReleaseComObject(obj); // Mono: the Excel stand-in's objects are managed objects, not COM, and hold nothing to release
                obj = null;
            }
            catch (Exception ex)
              { obj = null; System.Windows.Forms.MessageBox.Show("Exception Occured while releasing object " + ex.ToString()); } 
            finally 
              { GC.Collect(); }
        }

        private void cboReportTypeLookup_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Reasserts the member names on the data combo whenever focus leaves the type
                // combo, after its DataSource may have been swapped.
                cboReportDataLookup.ValueMember = "NumberColumn";
                cboReportDataLookup.DisplayMember = "NameColumn";
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "CBO Validating", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void cboGroupType_Validating(object sender, CancelEventArgs e)
        {
        }

        private void cboReportTypeLookup_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Int64 intRptTypeValue = 0;
            DataTable dtKeyType = new DataTable();

            try
            {
                // In drill-down mode the combos hold fixed one-row tables, so the dependent list
                // is not reloaded.
                if (ReportSource == null)
                {
                    if (cboReportTypeLookup.Items.Count > 0)
                    {
                        intRptTypeValue = BLCommon.UnboxLongInt(cboReportTypeLookup.SelectedValue.ToString());
                        // Reloads the data list for the chosen type. A null result keeps the old
                        // list. Here the default is converted with Convert.ToInt32, not to the
                        // column type as in Clear.
                        dtKeyType = blReport.ReportDataLookup(ReportNumber ,intRptTypeValue);
                        if (dtKeyType != null)
                        {
                            cboReportDataLookup.DataSource = dtKeyType;
                            if (blReport.DefaultDataValue != 0)
                            { cboReportDataLookup.SelectedValue = Convert.ToInt32(blReport.DefaultDataValue); }
                            else
                            { cboReportDataLookup.SelectedIndex = -1; }
                        }
                    }
                }
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "CBO SelectionChangeCommitted", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void cboGroupType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Int32 intGroupTypeValue =0 ;
            Int32 intGroupKeyValue=0;
            try
            {
                if (ReportSource == null)
                {
                    if (cboGroupType.Items.Count > 0)
                    {
                        // When the value does not parse, the key stays 0 and GroupDataLookup gets
                        // 0, the same parent Clear used at first.
                        if (Int32.TryParse(Convert.ToString(cboGroupType.SelectedValue), out intGroupTypeValue ))
                        { intGroupKeyValue = Convert.ToInt16(cboGroupType.SelectedValue.ToString()); }

                        cboGroupElement.ValueMember = "NumberColumn";
                        cboGroupElement.DisplayMember = "NameColumn";
                        cboGroupElement.DataSource = this.blReport.GroupDataLookup(ReportNumber, intGroupKeyValue);
                        if (this.blReport.DefaultGroupData != 0)
                        { cboGroupElement.SelectedValue =  Convert.ToInt32(blReport.DefaultGroupData); }
                        else
                        { cboGroupElement.SelectedIndex = -1; }
                           
                    }
                }

            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "CBO SelectionChangeCommitted", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void tsmItemSelect_Click(object sender, EventArgs e)
        {
            try
            { egcReport.dgcMain.SelectAll(); }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "SelectAll", MessageBoxButtons.OK, MessageBoxIcon.Information); }

        }

        private void cboReportDataLookup_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete clears the choice, Escape selects the default data value (a default of 0
                // selects value 0), and F8 or F9 opens the search popup.
                if (e.KeyCode == Keys.Delete) { cboReportDataLookup.SelectedIndex = -1; }
                else if (e.KeyCode == Keys.Escape) { cboReportDataLookup.SelectedValue = this.blReport.DefaultDataValue; }
                else if (e.KeyCode == Keys.F8 || e.KeyCode == Keys.F9) { SearchReportTypeData(); }
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "CBO KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        public void SearchReportTypeData()
        {
            frmSearchPopup dlg = new frmSearchPopup();

            try
            {
                // Returns without a dialog when the data combo has no table or no rows.
                dlg.dtDataSearch = (DataTable)cboReportDataLookup.DataSource;
                if (dlg.dtDataSearch == null) { return; }
                else if (dlg.dtDataSearch.Rows.Count == 0) { return; }

                dlg.ShowDialog();
                // The text is set before the value; the fallback below finds the row by that text
                // when the value matches no row.
                cboReportDataLookup.Text = dlg.strMstrString;
                cboReportDataLookup.SelectedValue = dlg.lngMstrNumber;
                // Mono's SelectedValue matches the long against an int column by Equals only and finds no row
                if (cboReportDataLookup.SelectedIndex < 0) cboReportDataLookup.SelectedIndex = cboReportDataLookup.FindStringExact(dlg.strMstrString);
                // The remark returned by the search goes into the combo's Tag.
                cboReportDataLookup.Tag = dlg.strRemarkString;
                dlg.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                dtpRptStart.Focus();
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void tsmRDLCTags_Click(object sender, EventArgs e)
        {
            string strTag = "";
            frmRichTextEditor frmRich = new frmRichTextEditor();

            try
            {
                // The tag list needs a shown report: the zero-column check stops the call until
                // ShowRecords has filled dtReport.
                if (this.dtReport.Columns.Count != 0)
                {
                    // Builds the text of field tags from the current result's columns and shows it
                    // in a rich-text window under this form's MDI parent.
                    strTag = BLGeneralTools.GenerateReportFields(this.dtReport);
                    frmRich.MdiParent = this.MdiParent;
                    frmRich.Show();
                    frmRich.ShowTextContent(strTag);

                }
                else { MessageBox.Show("Please Show the report to list its tags", "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Information); }

            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

    }
}
