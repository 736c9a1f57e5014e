/*
 * Loads a configured report into a main grid and, when a row is double-clicked, loads a related
 * sub-report for that row into a second grid beside it. On load, the caller-set ReportNumber is
 * copied into both report objects and blReport.ReportInitialize prepares boReport. Clear then
 * either fills the type and data lookups for the user to choose from or, when ReportSource is set,
 * fixes them to the given values and runs the report at once. ShowReport copies the dates and
 * lookup choices into boReport, builds the caption and title, and calls ShowRecords, which checks
 * the View privilege loaded by Clear, resolves the column layout and binds blReport's result
 * table. The context menu prints through a preview window, exports the grid to Excel or XML,
 * copies cells and lists the result table's fields as print tags, while dtReport holds whichever
 * table either grid loaded last.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Linq;
using Microsoft.Office.Interop;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Drawing.Printing;

using GeneralTools.BLL;
using GeneralTools.BOL;

using BasicTools.BLL;
using BasicTools.BOL;
using BasicTools.UIL;

using FileAccess.BLL;
using FileAccess.BOL;

using UserControls.UIL;

using WinAppTools.UIL;

using TransTools.BLL;
using TransTools.BOL;


namespace TransTools.UIL
{
    public partial class frmGeneralSplitReports : Form, IWinChildReports
    {
        /// <summary>
        /// Filled by Clear from the current user and boReport.PrivilegeNumber; ShowRecords and
        /// ShowSplitRecords test it for View before loading any rows.
        /// </summary>
        private string strUserPrivilege = "";
        
        // data table for report
        private DataTable dtReport = new DataTable();
        
        /// <summary>
        /// Set by the caller before the form loads; Load, Clear, ColumnSettings and both record
        /// loaders call it, so without an instance Load fails into its own message box.
        /// </summary>
        public BLReportGeneral blReport;
        /// <summary>
        /// Settings and filters for the main report: prepared by ReportInitialize, rewritten by
        /// ShowReport or LoadReport before each query, and read later by printing and export for
        /// the name, title and path.
        /// </summary>
        private BOReportGeneral boReport = new BOReportGeneral();

        /// <summary>
        /// Optional helper, checked for null before each use: PrintReport records the printed range
        /// through it and the data lookup's commit handler asks it for new dates.
        /// </summary>
        public BLReportGeneral blSpecial;

        /// <summary>
        /// Filters for the sub-report grid; it shares ReportNumber with boReport but gets its own
        /// dates, type and row keys in ShowSplitReport, while last-row focus and status text for
        /// that grid still come from boReport.
        /// </summary>
        private BOReportGeneral boSubReport = new BOReportGeneral();

        // report type to get all
        public int ReportNumber { get; set; }
        // inline display
        public BOReportSource ReportSource;
        public ShowReportSource dlgRptSource;

        public bool HideDates { get; set; }

        /// <summary>
        /// Optional status-bar label; after each load its text becomes boReport.StatusText, and
        /// PrintRDLCFile passes it on to the preview window.
        /// </summary>
        public ToolStripLabel StatusLabel { get; set; }

		#region ProcedureControl

		public frmGeneralSplitReports()
		{
			// Any failure during control setup is shown in a message box instead of thrown, so
			// construction returns with whatever controls were created up to that point.
			try
			{
				InitializeComponent();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "FRM Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Order matters here: the caller must set ReportNumber first, both report objects take it,
		/// ReportInitialize prepares boReport, and only then are the title, the date visibility and
		/// Clear's values read from boReport.
		/// </summary>
		private void frmGeneralReports_Load(object sender, EventArgs e)
		{
			try
			{
                // assigning value to report type
                boReport.ReportNumber = ReportNumber;
                // boSubReport gets only its report number here; its remaining filters are set on
                // each double-click in ShowSplitReport.
                boSubReport.ReportNumber = ReportNumber;

                // settings from bo to bl class
                blReport.ReportInitialize(boReport);
                // The window title is read from boReport after ReportInitialize has run, not from
                // the designer text.
                this.Text = boReport.ReportName;
                
                // These member names must match the columns of the tables bound to the lookups;
                // ComboDataSource builds its one-row tables with the same two column names.
                cboReportTypeLookup.DisplayMember = "NameColumn";
                cboReportTypeLookup.ValueMember = "NumberColumn";
                
                cboReportDataLookup.DisplayMember = "NameColumn";
                cboReportDataLookup.ValueMember = "NumberColumn";

                // Clear runs after the member names are set, so the tables it binds display names
                // and return numbers as SelectedValue.
                Clear();

                // Only boReport.HideDates is checked here; hidden pickers still keep the values
                // Clear gives them, and ShowReport still copies those values into the filters.
                if (boReport.HideDates)
                {
                    dtpRptStart.Visible = false;
                    dtpRptStop.Visible = false;
                    lblRptDate.Visible = false;
                }

                // The main grid shares this balloon tooltip for its totals, and the Shown handler
                // may retitle it with the report name.
                egcReport.ToolTipTotal = ttTotal;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "FRM Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        private void frmGeneralReports_Shown(object sender, EventArgs e)
        {
            try
            {
                // used for warning
                if (!string.IsNullOrEmpty(boReport.ReportWarning))
                {
                    ttTotal.ToolTipTitle = boReport.ReportName;
                    ttTotal.Show(boReport.ReportWarning, dtpRptStart, 100, 50, 2000);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FRM Shown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmGeneralReports_Activated(object sender, EventArgs e)
        {
            try
            {
                // Each activation forces the window back to maximized, so a window the user
                // restored or resized is maximized again when it is reactivated.
                this.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FRM Activated", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

		#endregion ProceduteControl

        #region FormOperation

        /// <summary>
        /// Resets the dates from boReport, reloads the privileges, then takes one of two paths
        /// depending on whether the caller supplied ReportSource.
        /// </summary>
        public void Clear()
        {
            try
            {
                // clear for validation

                // reset the dates
                dtpRptStart.Value = boReport.ReportStartDate;
                dtpRptStop.Value = boReport.ReportStopDate;

                // assign user privileges
                strUserPrivilege = new GeneralTools.BLL.BLMstrUserPrivileges().GetPrivilegeValues(BOGlobal.UserNumber, boReport.PrivilegeNumber);

                // Without ReportSource the user chooses: both lookups get full lists, the data
                // list starts with type 0, and nothing is selected.
                if (ReportSource == null)
                {
                    cboReportTypeLookup.DataSource = blReport.ReportTypeLookup(boReport.ReportNumber);
                    // Binding the type list can already raise its SelectedIndexChanged and reload
                    // the data list, so this assignment comes after it and leaves the type-0 list
                    // in place.
                    cboReportDataLookup.DataSource = blReport.ReportDataLookup(boReport.ReportNumber, 0);

                    cboReportTypeLookup.SelectedIndex = -1;
                    cboReportDataLookup.SelectedIndex = -1;

                    // Tags are cleared because ShowReport appends the data lookup's Tag to the
                    // caption; SearchDetails later stores the chosen item's remark there.
                    cboReportTypeLookup.Tag = "";
                    cboReportDataLookup.Tag = "";

                    // A default of 0 means there is no default and the lookup stays empty; a
                    // non-zero value selects the matching item, which through SelectedIndexChanged
                    // can reload the data list for that type.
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
                    // With ReportSource the lookups are fixed to single rows and the report loads
                    // immediately, without waiting for the user.
                    LoadReport();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies ReportSource into the pickers and boReport, binds each lookup to a one-row table
        /// and loads rows by calling ShowRecords directly, so ShowReport's caption and title
        /// building are skipped on this path.
        /// </summary>
        private void LoadReport()
        {
            try
            {
                dtpRptStart.Value = ReportSource.ReportStartDate;
                dtpRptStop.Value = ReportSource.ReportStopDate;

                boReport.ReportStartDate = ReportSource.ReportStartDate;
                boReport.ReportStopDate = ReportSource.ReportStopDate;

                // A zero type or key number leaves that lookup and the matching boReport field
                // unchanged; the type lookup's change handler returns early here because
                // ReportSource is set.
                if (ReportSource.ReportTypeNumber != 0)
                {
                    cboReportTypeLookup.DataSource = ComboDataSource(ReportSource.ReportTypeNumber, ReportSource.ReportTypeName);
                    boReport.ReportTypeNumber = ReportSource.ReportTypeNumber;
                }

                if (ReportSource.ReportKeyNumber != 0)
                {
                    cboReportDataLookup.DataSource = ComboDataSource(ReportSource.ReportKeyNumber, ReportSource.ReportKeyName);
                    boReport.ReportKeyNumber = ReportSource.ReportKeyNumber;
                }

                // Master key values are copied even when zero or empty, unlike the two lookup
                // numbers above.
                boReport.MasterKeyNumber = ReportSource.MasterKeyNumber;
                boReport.MasterKeyName = ReportSource.MasterKeyName;

                ShowRecords();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LoadReport", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a one-row table whose columns are the ones the lookups display and return, so the
        /// given key becomes their only item; for example (42, "Cash") shows "Cash" with
        /// SelectedValue 42, and on failure it reports the error and returns null.
        /// </summary>
        private DataTable ComboDataSource(long lngKeyNumber, string strKeyName)
        {
            DataTable dtType = new DataTable();
            DataRow drType;

            try
            {
                dtType.Columns.Add("NumberColumn", typeof(Int64));
                dtType.Columns.Add("NameColumn", typeof(System.String));

                drType = dtType.NewRow();
                drType["NumberColumn"] = lngKeyNumber;
                drType["NameColumn"] = strKeyName;
                dtType.Rows.Add(drType);

                return dtType;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ComboDataSource", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        
        /// <summary>
        /// Chooses the most specific column layout and stops at the first one whose grdColsReport
        /// is not null: first for the chosen type and data item, then for the type alone, then for
        /// the whole report, so type 3 with data item 12 tries (ReportNumber,3,12), then
        /// (ReportNumber,3), then (ReportNumber).
        /// </summary>
        private void ColumnSettings()
        {
            // default type
            int lngReportType = 0;
            int lngReportData = 0;

            try
            {
                lngReportType = BLCommon.UnboxInteger(cboReportTypeLookup.SelectedValue);
                lngReportData = BLCommon.UnboxInteger(cboReportDataLookup.SelectedValue);

                // settings for specific type 
                boReport.ReportColumns = blReport.ColumnSettings(ReportNumber, lngReportType, lngReportData);
                
                // settings for all type
                if (boReport.ReportColumns.grdColsReport == null)
                {
                    boReport.ReportColumns = blReport.ColumnSettings(ReportNumber, lngReportType);
                }

                // settings for general report
                if (boReport.ReportColumns.grdColsReport == null)
                {
                    boReport.ReportColumns = blReport.ColumnSettings(ReportNumber);
                }

                // The chosen layout and total caption go only to the main grid; the sub-report
                // grid gets its own layout in ShowSplitRecords.
                egcReport.GridColumns = boReport.ReportColumns.grdColsReport;
                egcReport.TotalCaption = boReport.ReportColumns.TotalCaption;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ColumnSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Collects the on-screen filters into boReport, builds the caption and title, then loads
        /// rows; the Show menu item runs it, and it is public so a host window can run it too.
        /// </summary>
        public void ShowReport()
        {
            string RptCaption = "";
            
            try
            {
                // date
                boReport.ReportStartDate = dtpRptStart.Value;
                boReport.ReportStopDate = dtpRptStop.Value;

                // The numeric filters come from the lookups' SelectedValue, and the names from
                // their display text.
                boReport.ReportTypeNumber = BLCommon.UnboxInteger(cboReportTypeLookup.SelectedValue);
                boReport.ReportKeyNumber = BLCommon.UnboxInteger(cboReportDataLookup.SelectedValue);

                boReport.ReportTypeName = BLCommon.UnboxString(cboReportTypeLookup.Text, 250);
                boReport.ReportKeyName = BLCommon.UnboxString(cboReportDataLookup.Text, 250);

                // report caption 
                // report name
                RptCaption = BLCommon.UnboxString(boReport.ReportName, 250).ToUpper();

                // report title
                boReport.ReportTitle = cboReportTypeLookup.Text.ToUpper() + " FROM " + dtpRptStart.Value.ToString("dd/MMM/yyyy") 
                    + " TO " + dtpRptStop.Value.ToString("dd/MMM/yyyy");

                // report data and tag
                if (cboReportDataLookup.SelectedIndex >= 0)
                {
                    // Example: report name "Ledger" with data item "Cash" and Tag "main" gives
                    // "LEDGER : CASH (MAIN)", and with no data item selected the caption is just
                    // "LEDGER".
                    RptCaption = RptCaption + " : " + BLCommon.UnboxString(cboReportDataLookup.Text, 250).ToUpper();

                    // The remark from the search popup is added in brackets only when one has been
                    // stored in the Tag.
                    if (!string.IsNullOrEmpty(BLCommon.UnboxString(cboReportDataLookup.Tag, 250)))
                    {
                        RptCaption = RptCaption + " (" 
                            + BLCommon.UnboxString(cboReportDataLookup.Tag, 250).ToUpper() + ")";
                    }
                }

                // ReportCaption travels to blReport with the other filters, while the print path
                // uses ReportTitle, shaped like "SALES FROM dd/MMM/yyyy TO dd/MMM/yyyy" from the
                // type text and both pickers.
                boReport.ReportCaption = RptCaption;

                ShowRecords();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowReport", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

		/// <summary>
		/// Loads the main grid through privilege check, column layout, query, totals, focus and
		/// status text, and returns before touching the grid when View is not granted.
		/// </summary>
		public void ShowRecords()
		{
            // used for locating last row
            int lngLastRow = 0;

			try
			{
                // Validation for privileges
                if (!new GeneralTools.BLL.BLMstrUserPrivileges().PrivilegeValidation(strUserPrivilege, ePrivileges.View))
                {
                    MessageBox.Show("No user privileges assigned for this operation", "ShowRecords",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // assign grid columns 
                ColumnSettings();
                
                // The layout is applied before the rows are bound, so the new data shows under the
                // chosen columns.
                egcReport.SetColumnDisplay();

				Cursor.Current = Cursors.WaitCursor;
                
                // show report
                dtReport = blReport.ShowReport(boReport);
                // The result is bound even when it is null, and totals are computed only when at
                // least one row came back.
                egcReport.ReportSource = dtReport;

                if (dtReport != null)
                {
                    if (dtReport.Rows.Count > 0)
                    {
                        egcReport.ShowColumnTotal();
                    }

                }
                else
                {
                    // objErr is static on BLReportGeneral, so a null result is explained only when
                    // the shared error number is non-zero; a null result with error 0 passes
                    // without a message.
                    if (BLReportGeneral.objErr.ErrorNumber != 0)
                    {
                        MessageBox.Show(BLReportGeneral.objErr.ErrorMessage, "ShowRecords", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

				Cursor.Current = Cursors.Default;
                // The grid is made read-only after every load, whatever its state before.
                egcReport.ReadOnly = true;
				egcReport.dgcMain.Focus();

                // set cell focus for last row 
                if (boReport.FocusLastRow != 0)
                {
                    // FocusLastRow counts back from the row count: with 10 rows and FocusLastRow 2
                    // the current cell becomes row index 8 in column FocusLastColumn, while a
                    // result of 0 or less, as with 2 rows, leaves focus where it is.
                    lngLastRow = egcReport.dgcMain.Rows.Count - boReport.FocusLastRow;

                    if (lngLastRow > 0)
                    {
                        // set focus to cell based on grid
                        egcReport.dgcMain.CurrentCell = egcReport.dgcMain.Rows[lngLastRow].Cells[boReport.FocusLastColumn];
                    }
                }

                // status update
                if (StatusLabel != null)
                {
                    // The status text is set after each load and replaces whatever the label
                    // showed before.
                    StatusLabel.Text = boReport.StatusText;
                }

            }
            catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ShowRecords", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Opens the preview window and then, when the report saves on print and blSpecial is set,
        /// records the data key and date range through blSpecial.SaveReportOnPrint; this happens as
        /// soon as the preview opens, without waiting for a page to print.
        /// </summary>
        public void PrintReport()
        {
            TransTools.BOL.BOReportDate boReportDate = new TransTools.BOL.BOReportDate();

            try
            {
                // Report View Source report
                PrintRDLCFile();

                // added boSpecial 
                if (boReport.SaveReportOnPrint && blSpecial != null)
                {
                    // assigning data to save
                    boReportDate.ReportKeyNumber = BLCommon.UnboxInteger(cboReportDataLookup.SelectedValue);
                    // The dates recorded are those on screen now, which can differ from the ones
                    // used for the last load if the pickers were changed since.
                    boReportDate.ReportStartDate = dtpRptStart.Value;
                    boReportDate.ReportStopDate = dtpRptStop.Value;

                    blSpecial.SaveReportOnPrint(boReportDate);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PrintReport", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the page drawing from document_PrintPage straight to the default printer.
        /// </summary>
        private void PrintDataTable()
        {
            PrintDocument prntDoc = new PrintDocument();
            PrintPreviewDialog prntPre = new PrintPreviewDialog();

            try
            {
                //assigning print handler
                prntDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(document_PrintPage);

                prntPre.Document = prntDoc;

                prntDoc.Print();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Print Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Print RDLC File
        private void PrintRDLCFile()
        {
            // Opens a frmPrintPreview as an MDI child of this form's parent and hands it the
            // title, data header, report path and the table bound to the grid; the window opens
            // without blocking, and the cursor is reset in finally.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // diplay in preview windows
                frmPrintPreview frmPreview = new frmPrintPreview();

                frmPreview.MdiParent = this.ParentForm;
                frmPreview.StatusLabel = this.StatusLabel;
                // The preview's caption is the title with type and date range, not the caption
                // built in ShowReport.
                frmPreview.boReport.ReportCaption = boReport.ReportTitle;
                frmPreview.boReport.ReportDataHeader = boReport.ReportDataHeader;
                // The grid's DataSource is cast to DataTable, so any other source type throws here
                // and is reported by the catch.
                frmPreview.boReport.ReportData = (DataTable)egcReport.dgcMain.DataSource;
                frmPreview.boReport.ReportPath = boReport.ReportPath;

                frmPreview.Show();
                frmPreview.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PrintRDLCFile", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

		/// <summary>
		/// Lets the user choose a data item from a popup over the data lookup's own table, selects
		/// it, stores its remark in Tag for the caption, and moves focus on; nothing happens when
		/// the lookup has no table or an empty one.
		/// </summary>
		public void SearchDetails()
		{
            frmSearchPopup frmSearch = new frmSearchPopup();

			try
			{
                // loading common data for combo 
                frmSearch.dtDataSearch = (DataTable)cboReportDataLookup.DataSource;

                // validation of null data
                if (frmSearch.dtDataSearch == null)
                {
                    return;
                }

                // validation 
                if (frmSearch.dtDataSearch.Rows.Count == 0)
                {
                    return;
                }

                // loading values for combo 
                frmSearch.ShowDialog();
                
                cboReportDataLookup.Text = frmSearch.strMstrString;
                cboReportDataLookup.SelectedValue = frmSearch.lngMstrNumber;
                // Mono's SelectedValue matches the long against an int column by Equals only and finds no row
                if (cboReportDataLookup.SelectedIndex < 0) cboReportDataLookup.SelectedIndex = cboReportDataLookup.FindStringExact(frmSearch.strMstrString);

                // remarks
                cboReportDataLookup.Tag = frmSearch.strRemarkString;
                frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                // Focus moves to the start date so the user can continue with the date range after
                // choosing an item.
                dtpRptStart.Focus();

            }
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        // show subreports based on trasactions
        public void ShowSplitReport()
        {
            // Gathers sub-report filters from the pickers, the type lookup and the key columns of
            // the main grid's current row, then loads it; with no current row, reading
            // CurrentRow.Index throws and the catch reports it.
            int intCurrentRow = 0;

            try
            {
                // current row
                intCurrentRow = egcReport.dgcMain.CurrentRow.Index;

                // date
                boSubReport.ReportStartDate = dtpRptStart.Value;
                boSubReport.ReportStopDate = dtpRptStop.Value;

                boSubReport.ReportTypeNumber = BLCommon.UnboxInteger(cboReportTypeLookup.SelectedValue);

                // assigning value for specific master, transhead
                if (intCurrentRow >= 0)
                {
                    // Each key is read only when the main report has a column of that name;
                    // otherwise boSubReport keeps the value from the previous double-click.
                    if (egcReport.dgcMain.Columns.Contains("TransHeadNumber"))
                    {
                        boSubReport.ReportKeyNumber = BLCommon.UnboxLongInt(egcReport.dgcMain["TransHeadNumber", intCurrentRow].Value);
                    }

                    if (egcReport.dgcMain.Columns.Contains("MasterKeyNumber"))
                    {
                        boSubReport.MasterKeyNumber = BLCommon.UnboxLongInt(egcReport.dgcMain["MasterKeyNumber", intCurrentRow].Value);
                    }
                }


                ShowSplitRecords();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowSplitReport", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Loads the sub-report grid the same way ShowRecords loads the main grid, but with the
        /// split column layout and ShowSubReport, and its result replaces the shared dtReport, so
        /// tag listing and table printing then see the sub-report rows.
        /// </summary>
        public void ShowSplitRecords()
        {
            // used for locating last row
            int lngLastRow = 0;
            BOColumnSettings boColumns = new BOColumnSettings();

            try
            {
                // Validation for privileges
                if (!new GeneralTools.BLL.BLMstrUserPrivileges().PrivilegeValidation(strUserPrivilege, ePrivileges.View))
                {
                    MessageBox.Show("No user privileges assigned for this operation", "ShowRecords",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // assign grid columns 
                boColumns = blReport.ColumnSettingsSplit(ReportNumber);

                egcSubReport.GridColumns = boColumns.grdColsReport;
                egcSubReport.TotalCaption = boColumns.TotalCaption;
                egcSubReport.SetColumnDisplay();

                Cursor.Current = Cursors.WaitCursor;

                // show report
                dtReport = blReport.ShowSubReport(boSubReport);
                egcSubReport.ReportSource = dtReport;

                if (dtReport != null)
                {
                    if (dtReport.Rows.Count > 0)
                    {
                        egcSubReport.ShowColumnTotal();
                    }

                }
                else
                {
                    if (BLReportGeneral.objErr.ErrorNumber != 0)
                    {
                        MessageBox.Show(BLReportGeneral.objErr.ErrorMessage, "ShowRecords", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                Cursor.Current = Cursors.Default;
                egcSubReport.ReadOnly = true;
                egcSubReport.dgcMain.Focus();

                // set cell focus for last row 
                if (boReport.FocusLastRow != 0)
                {
                    // Focus uses the main report's FocusLastRow and FocusLastColumn against the
                    // sub-report's row count: 6 rows with FocusLastRow 1 gives index 5.
                    lngLastRow = egcSubReport.dgcMain.Rows.Count - boReport.FocusLastRow;

                    if (lngLastRow > 0)
                    {
                        // set focus to cell based on grid
                        egcSubReport.dgcMain.CurrentCell = egcSubReport.dgcMain.Rows[lngLastRow].Cells[boReport.FocusLastColumn];
                    }
                }

                // status update
                if (StatusLabel != null)
                {
                    // The status text comes from boReport, not boSubReport, so it matches what the
                    // main load showed.
                    StatusLabel.Text = boReport.StatusText;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowSplitRecords", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion Operation

        #region ControlEvents

        private void btnShow_Click(object sender, EventArgs e)
        {
            // ShowReport already catches its own errors, so this outer handler only sees what
            // escapes it.
            try
            {
                // shows report
                ShowReport();
            }
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "BTN Show", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                PrintReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BTN Print", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // CLEAR NOT REQUIRED FOR THIS FORM
        }

        /// <summary>
        /// Runs for user and code changes alike, including the binding in Clear; when no
        /// ReportSource is fixed and boReport.RefreshReportData is set, it reloads the data lookup
        /// for the chosen type and then selects that type's default item or none.
        /// </summary>
        private void cboReportTypeLookup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // type value
            long lngTypeValue = 0;

            try
            {
                if (ReportSource == null)
                {
                    if (cboReportTypeLookup.Items.Count > 0)
                    {
                        if (boReport.RefreshReportData)
                        {
                            lngTypeValue = BLCommon.UnboxLongInt(cboReportTypeLookup.SelectedValue);

                            // assigning report data for particular type
                            cboReportDataLookup.DataSource = blReport.ReportDataLookup(this.ReportNumber, lngTypeValue);

                            if (blReport.DefaultDataValue != 0)
                            {
                                // The default is converted to Int32 before selection here, while
                                // Clear and the Escape handler assign it unconverted.
                                cboReportDataLookup.SelectedValue = Convert.ToInt32(blReport.DefaultDataValue);
                            }
                            else
                            {
                                cboReportDataLookup.SelectedIndex = -1;
                            }

                        }

                        // The member names are reapplied after every type change, even when the
                        // data list was not reloaded.
                        cboReportDataLookup.DisplayMember = "NameColumn";
                        cboReportDataLookup.ValueMember = "NumberColumn";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO SelectedIndexChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboReportTypeLookup_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
    
        private void cboReportTypeLookup_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Clearing the type raises SelectedIndexChanged, which runs the reload above for
                // the empty selection.
                if (e.KeyCode == Keys.Delete)
                {
                    cboReportTypeLookup.SelectedIndex = -1;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape restores the report's default type.
                    cboReportTypeLookup.SelectedValue = blReport.DefaultTypeValue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Delete clears the data choice, Escape clears it and then restores the default when there
        /// is one, and F8 or F9 opens the search popup as the search button does.
        /// </summary>
        private void cboReportDataLookup_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    cboReportDataLookup.SelectedIndex = -1;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    cboReportDataLookup.SelectedIndex = -1;

                    if (blReport.DefaultDataValue != 0)
                    {
                        cboReportDataLookup.SelectedValue = blReport.DefaultDataValue;
                    }
                }
                else if (e.KeyCode == Keys.F8 || e.KeyCode == Keys.F9)
                {
                    btnDataSearch_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Releases one Excel automation object and forces a collection; the export calls it for
        /// sheet, workbook and application in that order.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                if (Marshal.IsComObject(obj)) Marshal.ReleaseComObject(obj); // Mono: the Excel stand-in's objects are managed objects, not COM, and hold nothing to release
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show(ex.Message, "ReleaseObject", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The collection runs in finally, so it happens on every call, including one whose
                // release failed.
                GC.Collect();
            }
        }

        private void tsmItemPrint_Click(object sender, EventArgs e)
        {
            // The menu item prints through the preview path of PrintReport, including its optional
            // save of the printed range.
            PrintReport();
        }

        private void tsmItemPreview_Click(object sender, EventArgs e)
        {
        }

        private void tsmItemShow_Click(object sender, EventArgs e)
        {
            try
            {
                // shows reports
                ShowReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Show", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void tsmItemSettings_Click(object sender, EventArgs e)
        {
            // Column Settings only assigns the resolved layout to the main grid; it neither calls
            // SetColumnDisplay nor reloads rows.
            ColumnSettings();
        }

        /// <summary>
        /// Exports the main grid to a new Excel workbook by automation, writing header texts to row
        /// 1, cell values from row 2 and the total grid's header texts in the row after the data,
        /// then asks for a file name, saves, quits and releases Excel; with 5 grid rows the data
        /// fills rows 2 to 6 and the totals go into row 7, since rcount ends at 5.
        /// </summary>
        private void tsmItemExcel_Click(object sender, EventArgs e)
        {
            Excel.Application excelApp = null;
            Excel.Workbook excelWb = null;
            Excel.Worksheet excelSheet = null;

            Object missingValue = Missing.Value;
            int rcount = 0;

            int colCount = 0;

            string strPath = "";
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Instantiate Excel and start a new workbook.
                excelApp = new Excel.Application();
                excelWb = excelApp.Workbooks.Add(missingValue);
                // Excel collections are 1-based, so [1] is the new workbook's first sheet and each
                // grid index gets +1 below.
                excelSheet = (Excel.Worksheet)excelWb.Worksheets[1];

                for (colCount = 0; colCount < egcReport.dgcMain.ColumnCount; colCount++)
                {
                    excelSheet.Cells[1, colCount + 1] = egcReport.dgcMain.Columns[colCount].HeaderText;
                }

                for (rcount = 0; rcount <= egcReport.dgcMain.RowCount - 1; rcount++)
                {
                    for (colCount = 0; colCount < egcReport.dgcMain.ColumnCount; colCount++)
                    {
                        DataGridViewCell cell = egcReport.dgcMain[colCount, rcount];
                        excelSheet.Cells[rcount + 2, colCount + 1] = cell.Value;
                    }
                }

                // changed for report 
                for (colCount = 0; colCount < egcReport.dgvTotal.ColumnCount; colCount++)
                {
                    excelSheet.Cells[rcount + 2, colCount + 1] = egcReport.dgvTotal.Columns[colCount].HeaderText;
                }

                // This path is used when the save dialog is cancelled: the application folder plus
                // "output_ ", the report name and ".xlsx".
                strPath = System.AppDomain.CurrentDomain.BaseDirectory + "output_ " + boReport.ReportName + ".xlsx";

                // file save option
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    strPath = saveFileDialog.FileName;
                }

                excelWb.SaveAs(strPath, Excel.XlFileFormat.xlWorkbookNormal, 
                    missingValue, missingValue, missingValue, missingValue, Excel.XlSaveAsAccessMode.xlExclusive,
                    missingValue, missingValue, missingValue, missingValue, missingValue);

                excelWb.Close(true, missingValue, missingValue);
                // Excel is quit before its wrappers are released, so no hidden instance is left
                // behind on the success path.
                excelApp.Quit();

                releaseObject(excelSheet);
                releaseObject(excelWb);
                releaseObject(excelApp);

                MessageBox.Show("Data export completed successfully\n(" + strPath + ")", "Export Date", MessageBoxButtons.OK, MessageBoxIcon.Information); 
            }
            catch (Exception ex)
            {
                // A failed export (a locked or invalid file, say) still quits and releases Excel.
                if (excelApp != null)
                {
                    excelApp.Quit();
                    if (excelSheet != null) releaseObject(excelSheet);
                    if (excelWb != null) releaseObject(excelWb);
                    releaseObject(excelApp);
                }
               MessageBox.Show(ex.Message, "Export Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void tsmItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Selects every cell of the main grid, ready for the copy items.
                egcReport.dgcMain.SelectAll();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SelectAll", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void tsmItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is copied when no cell is selected.
                if (egcReport.dgcMain.GetCellCount(DataGridViewElementStates.Selected) > 0)
                {
                    System.Windows.Forms.DataObject dataObj = new DataObject();

                    // leaves out table headers
                    egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
                    
                    Cursor.Current = Cursors.WaitCursor;
                    dataObj = egcReport.dgcMain.GetClipboardContent();
                    
                    // Passing true keeps the copied data on the clipboard after the program exits.
                    Clipboard.SetDataObject(dataObj, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CopyCellData", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #region testfunctions

        /// <summary>
        /// Draws dtReport as a table of fixed 200 by 30 cells: a line with "TIME :: " and the
        /// current time, a row of column names, then one row per data row, each text centered; a
        /// text 80 wide gets (200-80)/2 = 60 and is drawn at x+60, while a text wider than 200 gets
        /// a negative offset and starts left of its cell, and HasMorePages is never set, so
        /// everything goes on one page.
        /// </summary>
        private void document_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            PrintDocument d = (PrintDocument)sender;
            Graphics g = e.Graphics;
            Brush LineColor = new SolidBrush(Color.Black);
            Pen blackPen = new Pen(LineColor);
            Font rowFont = new Font("Arial", 10, FontStyle.Bold);
            Font ColumnFont = new Font("Arial", 15, FontStyle.Bold);

            int x = 0, y = 0;
            int RowWidth = 200;
            int RowHeight = 30;

            SizeF stringSize = g.MeasureString("TIME :: ", ColumnFont);
            // Leading blank space 
            float surplusWidth = (RowWidth - stringSize.Width) / 2;
            g.DrawString("TIME :: ", ColumnFont, LineColor, x + surplusWidth, y + 5);
            x += RowWidth;

            // Display the Current time
            stringSize = g.MeasureString(DateTime.Now.ToString(), ColumnFont);
            surplusWidth = (RowWidth - stringSize.Width) / 2;
            g.DrawString(DateTime.Now.ToString(), ColumnFont, LineColor, x + surplusWidth, y + 5);
            x += RowWidth;

            for (int i = 0; i < 2; i++)
            {
                stringSize = g.MeasureString("", rowFont);
                surplusWidth = (RowWidth - stringSize.Width) / 2;
                g.DrawString("", rowFont, LineColor, x + surplusWidth, y + 5);
                x += RowWidth;
            }

            x = 0;
            // The column-name row starts 60 units below the time line, and each data row starts 30
            // below the one before it, matching RowHeight.
            y += 60;

            foreach (DataColumn dc in dtReport.Columns)
            {
                g.DrawRectangle(blackPen, x, y, RowWidth, RowHeight);
                stringSize = g.MeasureString(dc.ColumnName, ColumnFont);
                surplusWidth = (RowWidth - stringSize.Width) / 2;
                g.DrawString(dc.ColumnName, ColumnFont, LineColor, x + surplusWidth, y + 5);
                x += RowWidth;
            }

            // row information
            x = 0;
            y += 30;

            // loop for column
            int ColumnCount = dtReport.Columns.Count;

            // loop for rows
            int rowCounter = 0;
            foreach (DataRow dr in dtReport.Rows)
            {
                for (int j = 0; j < ColumnCount; j++)
                {
                    g.DrawRectangle(blackPen, x, y, RowWidth, RowHeight);

                    stringSize = g.MeasureString(dr[j].ToString(), rowFont);
                    surplusWidth = (RowWidth - stringSize.Width) / 2;

                    g.DrawString(dr[j].ToString(), rowFont, LineColor, x + surplusWidth, y + 5);

                    x += RowWidth;
                }
                rowCounter++;
                x = 0;
                y += 30;
            }
        }

        /// <summary>
        /// Draws the grid's rows as text lines with the row number, TransDate, LedgerName,
        /// TransNarration, DebitAmount and CreditAmount at fixed x positions, 20 units apart, and a
        /// missing column throws and is reported; a LinesPerPage of 0 means 50, and with 50, rows 0
        /// to 50 are drawn (51 lines) before HasMorePages is set and the method returns.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            int rows = 0;
            int lines_count = 0;

            int lines_per_page = 0;

            float y_pos = 10;

            try
            {
                // lines per page
                if (boReport.LinesPerPage == 0)
                {
                    lines_per_page = 50;
                }
                else
                {
                    lines_per_page = boReport.LinesPerPage;
                }

                // assigning data table values
                dtReport = (DataTable)egcReport.dgcMain.DataSource;

                e.Graphics.DrawString(boReport.ReportTitle, DefaultFont, Brushes.Black, 10, y_pos);
                y_pos = y_pos + 15;

                while (rows <= dtReport.Rows.Count - 1)
                {
                    string s = dtReport.Rows[rows][1].ToString() + dtReport.Rows[rows][2].ToString() + dtReport.Rows[rows][3].ToString() + dtReport.Rows[rows][4].ToString();

                    e.Graphics.DrawString(rows.ToString(), DefaultFont, Brushes.Black, 50, y_pos);
                    e.Graphics.DrawString(dtReport.Rows[rows]["TransDate"].ToString(), DefaultFont, Brushes.Black, 100, y_pos);
                    e.Graphics.DrawString(dtReport.Rows[rows]["LedgerName"].ToString(), DefaultFont, Brushes.Black, 300, y_pos);
                    e.Graphics.DrawString(dtReport.Rows[rows]["TransNarration"].ToString(), DefaultFont, Brushes.Black, 500, y_pos);
                    e.Graphics.DrawString(dtReport.Rows[rows]["DebitAmount"].ToString(), DefaultFont, Brushes.Black, 700, y_pos);
                    e.Graphics.DrawString(dtReport.Rows[rows]["CreditAmount"].ToString(), DefaultFont, Brushes.Black, 900, y_pos);

                    rows++;
                    y_pos = y_pos + 20;

                    if (lines_count < lines_per_page)
                    {
                        lines_count++;
                        e.HasMorePages = false;
                    }
                    else
                    {
                        lines_count = 0;
                        e.HasMorePages = true;
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PrintDocument PrintPage", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        
        #endregion testfunctions
        #endregion ControlEvents

        private void btnDataSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The search button, and F8 or F9 in the data lookup, reach the search popup
                // through here.
                SearchDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void egcReport_Load(object sender, EventArgs e)
        {
            try
            {
                // leaves out table headers
                egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EGC Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void egcReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Double-clicking a cell in the main grid loads the sub-report for the current
                // row; exceptions here are dropped without a message, though ShowSplitReport
                // reports its own.
                ShowSplitReport();
            }
            catch (Exception)
            {
            }
        }

        private void tsmCopyHeader_Click(object sender, EventArgs e)
        {
            try
            {
                // Works like Copy Cell Data but keeps the header row, and the grid stays in
                // include-headers mode until Copy Cell Data or the grid's load resets it.
                if (egcReport.dgcMain.GetCellCount(DataGridViewElementStates.Selected) > 0)
                {
                    System.Windows.Forms.DataObject dataObj = new DataObject();

                    // preservers table headers
                    egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;

                    Cursor.Current = Cursors.WaitCursor;
                    dataObj = egcReport.dgcMain.GetClipboardContent();

                    Clipboard.SetDataObject(dataObj, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CopyCellData", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void tsmReportFilter_Click(object sender, EventArgs e)
        {
        }

        private void tsmShowFilterRow_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckOnClick toggles Checked before Click is raised, so the filter row follows
                // the menu item's new check state.
                egcReport.ShowFilterRow = tsmShowFilterRow.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FilterRow", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void cboReportDataLookup_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for user choices, not for values set in code, so
        /// defaults and search-popup picks do not reset the dates; when no ReportSource is fixed
        /// and the report resets dates, blSpecial is asked for a range for this report and item,
        /// and the pickers change only when it returns true.
        /// </summary>
        private void cboReportDataLookup_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // flag for data change
            bool blnChange = false;
            TransTools.BOL.BOReportDate boDateReport = new TransTools.BOL.BOReportDate();

            try
            {
                if (ReportSource == null)
                {
                    if (cboReportDataLookup.Items.Count > 0 && boReport.ResetReportDate && blSpecial != null)
                    {
                        boDateReport.ReportNumber = ReportNumber;
                        boDateReport.ReportKeyNumber = BLCommon.UnboxInteger(cboReportDataLookup.SelectedValue);
                        blnChange = blSpecial.ResetReportDate(boDateReport);

                        // assigning dates for further process
                        if (blnChange)
                        {
                            dtpRptStart.Value = boDateReport.ReportStartDate;
                            dtpRptStop.Value = boDateReport.ReportStopDate;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO SelectionChangeCommitted", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmItemPrintTable_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Exports the main grid's table as XML to a path from FileSave, doing nothing when the
        /// path is empty; the copy is named "ExpXMLData", which WriteXml uses as each row's element
        /// name.
        /// </summary>
        private void tsmItemXMLFile_Click(object sender, EventArgs e)
        {
            // xml file path
            string strPath = "";
            DataTable dt = new DataTable();

            try
            {
                // method to save files
                strPath = FileAccess.BLL.BLFileAccess.FileSave(FileAccess.BOL.eFileTypes.XMLFile);

                if (!string.IsNullOrEmpty(strPath))
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // copy the required columns and change the name for each
                    dt = ((DataTable)egcReport.dgcMain.DataSource).Copy();
                    dt.TableName = "ExpXMLData";

                    // Each column listed in GridColumns is renamed to its title without spaces, so
                    // "Debit Amount" becomes "DebitAmount", while columns not listed keep their
                    // names; GridColumns is null until a layout has been assigned, and then
                    // Count() throws and the catch reports it.
                    for (int i = 0; i < egcReport.GridColumns.Count(); i++)
                    {
                        if (dt.Columns.Contains(egcReport.GridColumns[i].Name))
                        {
                            dt.Columns[egcReport.GridColumns[i].Name].ColumnName = egcReport.GridColumns[i].Title.Replace(" ", "");
                        }
                    }

                    // save the table as xml
                    dt.WriteXml(strPath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Lists field tags for the current dtReport in a rich text editor window parented to this
        /// form's MDI parent; before any load the table has no columns and the user is asked to
        /// show the report first, and after a double-click the tags are the sub-report's.
        /// </summary>
        private void tsmRDLCTags_Click(object sender, EventArgs e)
        {
            string TagText = "";
            frmRichTextEditor frmText = new frmRichTextEditor();

            try
            {
                // validating for report 
                if (dtReport.Columns.Count > 0)
                {
                    TagText = GeneralTools.BLL.BLGeneralTools.GenerateReportFields(dtReport);

                    frmText.MdiParent = this.MdiParent;
                    frmText.Show();
                    frmText.ShowTextContent(TagText);

                }
                else
                {
                    MessageBox.Show("Please Show the report to list its tags", "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
