/*
 * Shows a report in a grid. Load passes ReportNumber to blReport.ReportInitialize to fill
 * boReport. Clear then sets the dates and either fills the two lookup combos (normal mode) or,
 * when ReportSource is set, builds single-row combos from it and shows rows at once (drill-down
 * mode). In normal mode the user picks a type, key and dates, and ShowReport copies them into
 * boReport before calling ShowRecords. ShowRecords checks the View privilege, applies column
 * settings, fetches the rows through blReport and binds them to egcReport. Double-clicking a row
 * passes a BOReportSource to dlgRptSource, and the context menu prints, exports, copies or toggles
 * the filter row. blReport must be assigned before the form loads; if it is null, Load fails and
 * only shows a message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using MasterTools.BLL;
using BasicTools.BLL;
using BasicTools.BOL;
using BasicTools.DAL;
using BasicTools.UIL;
using UserControls.UIL;
using TransTools.BOL;
using TransTools.BLL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using WinAppTools.UIL;

namespace TransTools.UIL
{
    public partial class frmGeneralReports : Form, IWinChildReports
    {
        #region Global References 

        /// <summary>
        /// Set by the caller before Load. Load copies it into boReport, and ColumnSettings and the
        /// type combo handler also pass it straight to blReport.
        /// </summary>
        public int ReportNumber { get; set; }
        public bool HideDates { get; set; }
        /// <summary>
        /// Optional. ShowRecords writes boReport.StatusText into it only when it is not null, and
        /// PrintRDLCFile passes it on to the preview form.
        /// </summary>
        public ToolStripLabel StatusLabel { get; set; }
        /// <summary>
        /// Privilege string that Clear fills. ShowRecords validates View against it, so it stays
        /// empty until Clear has run.
        /// </summary>
        string strUserPrivilege = "";
        /// <summary>
        /// Last table fetched. ShowRecords replaces it with whatever blReport.ShowReport returns,
        /// which can be null, and printDocument1_PrintPage reloads it from the grid. It starts as
        /// an empty table so tsmRDLCTags can test its column count before any report is shown.
        /// </summary>
        DataTable dtReport = new DataTable();
        /// <summary>
        /// Supplies the report settings, lookup lists, column layouts and rows. It has no null
        /// checks anywhere in this form.
        /// </summary>
        public BLReportGeneral blReport;
        /// <summary>
        /// Optional second business object. It is used only when boReport.SaveReportOnPrint or
        /// boReport.ResetReportDate is true, and only if it is not null.
        /// </summary>
        public BLReportGeneral blSpecial;
        /// <summary>
        /// A non-null value switches the form to drill-down mode: Clear loads no lookups,
        /// LoadReport fills the combos from this object, and the type-change and selection-commit
        /// handlers do nothing.
        /// </summary>
        public BOReportSource ReportSource;
        /// <summary>
        /// Callback that receives the BOReportSource built on a cell double-click. When null,
        /// double-clicks only build the object and discard it.
        /// </summary>
        public ShowReportSource dlgRptSource;
        /// <summary>
        /// Working report object shared by every method. ReportInitialize fills it, then ShowReport
        /// or LoadReport overwrite its filter fields before each fetch.
        /// </summary>
        BOReportGeneral boReport = new BOReportGeneral();
        #endregion
        /// <summary>
        /// An exception from InitializeComponent is shown in a message box rather than thrown, so
        /// the form is still created with whatever controls were built.
        /// </summary>
        public frmGeneralReports()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "FRM Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The order matters. ReportNumber goes into boReport before ReportInitialize, and Clear
        /// runs after it so that it can read the default dates, privilege number and lookup
        /// defaults that initialization sets. Hidden dates are still set and still sent with every
        /// report.
        /// </summary>
        private void frmGeneralReports_Load(object sender, EventArgs e)
        {
            try
            {
                boReport.ReportNumber = ReportNumber;
                blReport.ReportInitialize(boReport);
                this.Text = boReport.ReportName;
                // These member names match the columns ComboDataSource creates for drill-down
                // mode.
                cboReportTypeLookup.DisplayMember = "NameColumn";
                cboReportTypeLookup.ValueMember = "NumberColumn";
                cboReportDataLookup.DisplayMember = "NameColumn";
                cboReportDataLookup.ValueMember = "NumberColumn";
                Clear();
                if (boReport.HideDates == true)
                {
                    dtpRptStart.Visible = false;
                    dtpRptStop.Visible = false;
                    lblRptDate.Visible = false;
                }
                egcReport.ToolTipTotal = ttTotal;//Assign the Tooltip to the other class
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "FRM Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The warning appears as a balloon pointing at dtpRptStart, offset 100 by 50 pixels, for
        /// 2000 ms. Nothing is shown when the warning is null or empty.
        /// </summary>
        private void frmGeneralReports_Shown(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(boReport.ReportWarning))
                {
                    // ttTotal is the same tooltip Load handed to egcReport, so this title stays on
                    // it afterwards.
                    ttTotal.ToolTipTitle = boReport.ReportName;
                    ttTotal.Show(boReport.ReportWarning, dtpRptStart, 100, 50, 2000);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FRM Shown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on every activation, so if the user restores the window, it is maximized again the
        /// next time the form is activated.
        /// </summary>
        private void frmGeneralReports_Activated(object sender, EventArgs e)
        {
            try
            {
                WindowState = FormWindowState.Maximized;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "FRM Activated", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Resets both pickers to boReport's default dates. In normal mode it loads the type list
        /// and the data list for type 0, clears both selections and Tags, then applies the business
        /// layer's defaults where they are non-zero. In drill-down mode it reads the privilege
        /// first, because LoadReport goes straight to ShowRecords, which validates it. Exceptions
        /// end in a message box, which can leave the privilege string unread.
        /// </summary>
        public void Clear()
        {
            try
            {
                dtpRptStart.Value = boReport.ReportStartDate;
                dtpRptStop.Value = boReport.ReportStopDate;
                if ((ReportSource == null))
                {
                    cboReportTypeLookup.DataSource = blReport.ReportTypeLookup(boReport.ReportNumber);
                    // Type 0 gives the starting data list.
                    // cboReportTypeLookup_SelectedIndexChanged reloads it for the chosen type when
                    // RefreshReportData is true. Setting the type combo's DataSource or
                    // SelectedValue here can raise that handler too.
                    cboReportDataLookup.DataSource = blReport.ReportDataLookup(boReport.ReportNumber, 0);
                    cboReportTypeLookup.SelectedIndex = -1;
                    cboReportDataLookup.SelectedIndex = -1;
                    // Empty Tags keep ShowReport from appending a search remark left over from an
                    // earlier selection.
                    cboReportTypeLookup.Tag = "";
                    cboReportDataLookup.Tag = "";
                    // Zero means no default type, so the combo stays unselected.
                    if (blReport.DefaultTypeValue != 0)
                    {
                        // For Mono, which matches a combo value by type: a list of byte enums (Item Movement's) takes a byte; a list without columns (Service Invoice's General Report) takes the value as it is.
                        cboReportTypeLookup.SelectedValue = cboReportTypeLookup.DataSource is DataTable dtbType && dtbType.Columns.Contains("NumberColumn") ? Convert.ChangeType(blReport.DefaultTypeValue, dtbType.Columns["NumberColumn"].DataType) : blReport.DefaultTypeValue;
                    }
                    // The data default is assigned as it comes, without the column-type conversion
                    // used for the type combo above.
                    if (blReport.DefaultDataValue != 0)
                    {
                        cboReportDataLookup.SelectedValue = blReport.DefaultDataValue;
                    }
                }
                else
                {
                    // LoadReport shows the rows, and ShowRecords checks this string first.
                    strUserPrivilege = new GeneralTools.BLL.BLMstrUserPrivileges().GetPrivilegeValues(BOGlobal.UserNumber, boReport.PrivilegeNumber);
                    LoadReport();
                }
                // Runs in both modes, so in drill-down mode the privilege is read a second time.
                // This value is the one later ShowReport calls validate against.
                GeneralTools.BLL.BLMstrUserPrivileges blMstrUserPrv = new GeneralTools.BLL.BLMstrUserPrivileges();
                strUserPrivilege = blMstrUserPrv.GetPrivilegeValues(BOGlobal.UserNumber, boReport.PrivilegeNumber);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Copies the drill-down dates into the pickers and boReport. The type and key combos are
        /// replaced with single-row tables only when their numbers are non-zero; a zero number
        /// leaves that combo and its boReport field untouched. The master key is always copied. It
        /// calls ShowRecords directly rather than ShowReport, so ReportCaption, ReportTitle and the
        /// name fields keep their earlier values.
        /// </summary>
        private void LoadReport()
        {
            try
            {
                dtpRptStart.Value = ReportSource.ReportStartDate;
                dtpRptStop.Value = ReportSource.ReportStopDate;
                boReport.ReportStartDate = ReportSource.ReportStartDate;
                boReport.ReportStopDate = ReportSource.ReportStopDate;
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
                boReport.MasterKeyNumber = ReportSource.MasterKeyNumber;
                boReport.MasterKeyName = ReportSource.MasterKeyName;
                ShowRecords();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "LoadReport", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds a one-row table with a long NumberColumn and a string NameColumn, matching the
        /// combos' members. For example, (25, "Cash") gives a single row that the combo both shows
        /// and selects by value. If an error occurs it shows a message and returns null, which
        /// leaves the combo without a source.
        /// </summary>
        private DataTable ComboDataSource(long lngKeyNumber, string strKeyName)
        {
            DataRow dRow;
            DataTable dtTable = new DataTable();
            try
            {
                dtTable.Columns.Add("NumberColumn", typeof(long));
                dtTable.Columns.Add("NameColumn", typeof(string));
                dRow = dtTable.NewRow();
                dRow["NumberColumn"] = lngKeyNumber;
                dRow["NameColumn"] = strKeyName;
                dtTable.Rows.Add(dRow);
                return dtTable;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "ComboDataSource", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Looks for the most specific column layout first. For example, with type 3 and key 7 it
        /// asks for (ReportNumber, 3, 7); if grdColsReport comes back null it tries (ReportNumber,
        /// 3); if that is null too it tries (ReportNumber). Whatever the last call returns goes to
        /// the grid, which may be null.
        /// </summary>
        private void ColumnSettings()
        {
            int ReportType = 0;
            int ReportKey = 0;
            try
            {
                ReportType = BLCommon.UnboxInteger(cboReportTypeLookup.SelectedValue);
                ReportKey = BLCommon.UnboxInteger(cboReportDataLookup.SelectedValue);
                boReport.ReportColumns = blReport.ColumnSettings(ReportNumber, ReportType, ReportKey);
                if (boReport.ReportColumns.grdColsReport == null)
                {
                    boReport.ReportColumns = blReport.ColumnSettings(ReportNumber, ReportType);
                }
                if (boReport.ReportColumns.grdColsReport == null)
                {
                    boReport.ReportColumns = blReport.ColumnSettings(ReportNumber);
                }
                // The caption and the column list go to the grid together, before ShowRecords
                // binds any rows.
                egcReport.GridColumns = boReport.ReportColumns.grdColsReport;
                egcReport.TotalCaption = boReport.ReportColumns.TotalCaption;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "ColumnSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Copies the pickers and combos into boReport and builds two strings. The title is the
        /// type text in upper case plus " FROM " start " TO " stop, with dates in dd/MMM/yyyy. The
        /// caption is the report name in upper case with the key appended. For example, report
        /// "Ledger", key "Cash" and Tag "Main" give "LEDGER : CASH (MAIN)". It then fetches through
        /// ShowRecords. Dates are included even when they are hidden.
        /// </summary>
        public void ShowReport()
        {
            string strHeaderText = "";
            try
            {
                boReport.ReportStartDate =dtpRptStart.Value;
                boReport.ReportStopDate = dtpRptStop.Value;
                boReport.ReportTypeNumber = BLCommon.UnboxInteger(cboReportTypeLookup.SelectedValue);
                boReport.ReportKeyNumber = BLCommon.UnboxInteger(cboReportDataLookup.SelectedValue);
                boReport.ReportTypeName = BLCommon.UnboxString(cboReportTypeLookup.Text, 250);
                boReport.ReportKeyName = BLCommon.UnboxString(cboReportDataLookup.Text, 250);
                strHeaderText = BLCommon.UnboxString(boReport.ReportName, 250).ToUpper();
                boReport.ReportTitle = cboReportTypeLookup.Text.ToUpper() + " FROM " + dtpRptStart.Value.ToString("dd/MMM/yyyy") + " TO " + dtpRptStop.Value.ToString("dd/MMM/yyyy");
                // With no key selected (index -1), the caption is just the report name.
                if (cboReportDataLookup.SelectedIndex >= 0)
                {
                    strHeaderText = strHeaderText + " : " + BLCommon.UnboxString(cboReportDataLookup.Text, 250).ToUpper();
                    // The Tag holds the remark SearchDetails stored, and Clear resets it to empty.
                    // An empty Tag adds no brackets.
                    if (!string.IsNullOrEmpty(BLCommon.UnboxString(cboReportDataLookup.Tag, 250)))
                    {
                        strHeaderText = strHeaderText + " (" + BLCommon.UnboxString(cboReportDataLookup.Tag, 250).ToUpper() + ")";
                    }
                }
                boReport.ReportCaption = strHeaderText;
                ShowRecords();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "ShowReport", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Checks the privilege first; a denial shows a message and leaves the grid as it was.
        /// Otherwise it applies the column layout, fetches the rows with the filters already in
        /// boReport, binds them, and adds totals only when there are rows. Finally it makes the
        /// grid read-only, focuses it, optionally moves to a row counted from the end, and updates
        /// the status label.
        /// </summary>
        public void ShowRecords()
        {
            int intLastRow = 0;
            try
            {
                GeneralTools.BLL.BLMstrUserPrivileges blMstrUserPrv = new GeneralTools.BLL.BLMstrUserPrivileges();
                if (blMstrUserPrv.PrivilegeValidation(strUserPrivilege, ePrivileges.View) == false)
                {
                    MessageBox.Show("No user privileges assigned for this operation", "ShowRecords", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The column layout and display are set before the data arrives, so binding uses
                // the layout for the current type and key.
                ColumnSettings();
                egcReport.SetColumnDisplay();
                Cursor.Current = Cursors.WaitCursor;
                dtReport = blReport.ShowReport(boReport);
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
                    // A null table is reported through BLReportGeneral's static objErr. When
                    // ErrorNumber is 0, no message appears and the grid simply shows no rows.
                    if (BLReportGeneral.objErr.ErrorNumber != 0)
                    {
                        MessageBox.Show(BLReportGeneral.objErr.ErrorMessage, "ShowRecords", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                Cursor.Current = Cursors.Default;
                egcReport.ReadOnly = true;
                egcReport.dgcMain.Focus();
                // Counts back from the end of the grid. With 20 grid rows and FocusLastRow 2, row
                // 18 becomes current, in column FocusLastColumn. The result must be above 0, so
                // row 0 is never chosen this way.
                if (boReport.FocusLastRow != 0)
                {
                    intLastRow = egcReport.dgcMain.Rows.Count - boReport.FocusLastRow;
                    if (intLastRow > 0)
                    {
                        egcReport.dgcMain.CurrentCell = egcReport.dgcMain.Rows[intLastRow].Cells[boReport.FocusLastColumn];
                    }
                }
                //Show the status label message
                if (StatusLabel != null)
                {
                    StatusLabel.Text = boReport.StatusText;
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "ShowRecords", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// This form gives no behavior to new, save or find, so these calls do nothing.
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
        /// Opens the RDLC preview first. If SaveReportOnPrint is set and blSpecial exists, it then
        /// saves the selected key and the current picker dates through blSpecial. The preview opens
        /// without waiting, so the save happens once the preview is shown, whatever the user does
        /// in it.
        /// </summary>
        public void PrintReport()
        {
            TransTools.BOL.BOReportDate boSpecial = new TransTools.BOL.BOReportDate();
            try
            {
                PrintRDLCFile();
                if (boReport.SaveReportOnPrint == true && blSpecial != null)
                {
                    boSpecial.ReportKeyNumber =BLCommon.UnboxInteger(cboReportDataLookup.SelectedValue);
                    boSpecial.ReportStartDate = dtpRptStart.Value;
                    boSpecial.ReportStopDate = dtpRptStop.Value;
                    blSpecial.SaveReportOnPrint(boSpecial);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "PrintReport", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Hooks document_PrintPage and prints straight to the default printer with Print(). The
        /// preview dialog only holds a reference to the document here.
        /// </summary>
        private void PrintDataTable()
        {
            System.Drawing.Printing.PrintDocument prtDoc = new System.Drawing.Printing.PrintDocument();
            PrintPreviewDialog prtPreview = new PrintPreviewDialog();
            try
            {
                prtDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.document_PrintPage);
                prtPreview.Document = prtDoc;
                prtDoc.Print();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Print Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the preview form as an MDI child of this form's ParentForm. It receives the title
        /// as its caption, the data header, the grid's bound DataTable and the report path, and is
        /// maximized after it is shown. The cast fails if the grid is bound to something other than
        /// a DataTable, and the finally block always restores the cursor.
        /// </summary>
        private void PrintRDLCFile()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                frmPrintPreview frm = new frmPrintPreview();
                frm.MdiParent = this.ParentForm;
                frm.StatusLabel = StatusLabel;
                frm.boReport.ReportCaption = boReport.ReportTitle;
                frm.boReport.ReportDataHeader = boReport.ReportDataHeader;
                frm.boReport.ReportData = (DataTable)egcReport.dgcMain.DataSource;
                frm.boReport.ReportPath = boReport.ReportPath;
                frm.Show();
                frm.WindowState = FormWindowState.Maximized;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "PrintRDLCFile", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Uses the data combo's table as the search list and returns without a dialog when that
        /// table is null or has no rows. After the modal search closes, it copies the chosen name,
        /// number and remark into the combo. The remark goes into Tag, which ShowReport appends to
        /// the caption.
        /// </summary>
        public void SearchDetails()
        {
            frmSearchPopup frmSearch = new frmSearchPopup();
            try
            {
                frmSearch.dtDataSearch = (DataTable)cboReportDataLookup.DataSource;
                if (frmSearch.dtDataSearch == null)
                {
                    return;
                }
                if (frmSearch.dtDataSearch.Rows.Count == 0)
                {
                    return;
                }
                frmSearch.ShowDialog();
                cboReportDataLookup.Text = frmSearch.strMstrString;
                // The long from the search is converted to NumberColumn's own type so
                // SelectedValue can match it. For example, 15L becomes an Int32 15 when the column
                // holds ints.
                cboReportDataLookup.SelectedValue = Convert.ChangeType(frmSearch.lngMstrNumber, frmSearch.dtDataSearch.Columns["NumberColumn"].DataType);
                cboReportDataLookup.Tag = frmSearch.strRemarkString;
                frmSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                dtpRptStart.Focus();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// ShowReport catches its own exceptions, so this catch sees only what escapes them.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                ShowReport();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "BTN Show", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                PrintReport();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "BTN Print", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
        }
        #region ComboControl Events
        /// <summary>
        /// Runs only in normal mode and only when the type list has items. If RefreshReportData is
        /// true, it reloads the data list for the chosen type and then selects the default data
        /// value (as an Int32) or nothing. The display and value members are set again after any
        /// new source.
        /// </summary>
        private void cboReportTypeLookup_SelectedIndexChanged(object sender, EventArgs e)
        {
            long lngTypeValue = 0;
            try
            {
                if ((ReportSource == null))
                {
                    if (cboReportTypeLookup.Items.Count > 0)
                    {
                        if (boReport.RefreshReportData == true)
                        {
                            lngTypeValue = BLCommon.UnboxLongInt(cboReportTypeLookup.SelectedValue);
                            cboReportDataLookup.DataSource = blReport.ReportDataLookup(ReportNumber, lngTypeValue);
                            if (blReport.DefaultDataValue != 0)
                            {
                                cboReportDataLookup.SelectedValue = Convert.ToInt32(blReport.DefaultDataValue);
                            }
                            else
                            {
                                cboReportDataLookup.SelectedIndex = -1;
                            }
                        }
                        cboReportDataLookup.DisplayMember = "NameColumn";
                        cboReportDataLookup.ValueMember = "NumberColumn";
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "CBO SelectedIndexChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void cboReportTypeLookup_Validating(object sender, CancelEventArgs e)
        {
        }
        /// <summary>
        /// Delete clears the type. Escape goes back to DefaultTypeValue, which is set directly,
        /// without the conversion Clear applies, even when it is 0.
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
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "CBO KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Delete clears the key. Escape clears it and then restores the default only when that is
        /// non-zero, so with no default Escape leaves the key empty. F8 or F9 open the search
        /// through the same path as the search button.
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
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "CBO KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region A.Funtions
        /// <summary>
        /// Releases the object's COM reference only when it is a COM object. A forced garbage
        /// collection runs in the finally block after every call, so the Excel export collects
        /// three times on success.
        /// </summary>
        void releaseObject(object obj)
        {
            try
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(obj)) System.Runtime.InteropServices.Marshal.ReleaseComObject(obj); // Mono: the Excel stand-in's objects are managed objects, not COM, and hold nothing to release
                // This clears only the method's own parameter; the caller's variable keeps its
                // reference.
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show(ex.Message, "ReleaseObject", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                GC.Collect();
            }
        }
        #endregion
        #region ToolStrip Menu
        private void tsmItemPrint_Click(object sender, EventArgs e)
        {
            PrintReport();
        }

        private void tsmItemPreview_Click(object sender, EventArgs e)
        {

        }

        private void tsmItemShow_Click(object sender, EventArgs e)
        {
            try
            {
                ShowReport();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Show", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Reapplies the column layout for the current type and key without fetching rows again.
        /// </summary>
        private void tsmItemSettings_Click(object sender, EventArgs e)
        {
            ColumnSettings();
        }

        /// <summary>
        /// Writes the grid to a new Excel workbook through interop. Headers go in row 1 and cell
        /// values in rows 2 to RowCount+1, since Excel cells are 1-based. The total grid's column
        /// headers go in the row below the data: with 3 data rows, that is headers in row 1, data
        /// in rows 2 to 4 and totals in row 5. It then saves, closes, quits and releases the
        /// worksheet, workbook and application in that order.
        /// </summary>
        private void tsmItemExcel_Click(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;
            string strFile = "";
            SaveFileDialog saveDlg = new SaveFileDialog();
            Microsoft.Office.Interop.Excel.Application interAppExcel = null;
            Microsoft.Office.Interop.Excel.Workbook interWrkbExcel = null;
            Microsoft.Office.Interop.Excel.Worksheet interWorksheet = null;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                object Missing = System.Reflection.Missing.Value;
                interAppExcel = new Microsoft.Office.Interop.Excel.ApplicationClass();
                interWrkbExcel = interAppExcel.Workbooks.Add(Missing);
                interWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)interWrkbExcel.Worksheets[1];
                for (j = 0; j <= egcReport.dgcMain.ColumnCount - 1; j++)
                {
                    interWorksheet.Cells[1, j + 1] = egcReport.dgcMain.Columns[j].HeaderText;
                }
                for (i = 0; i <= egcReport.dgcMain.RowCount - 1; i++)
                {
                    for (j = 0; j <= egcReport.dgcMain.ColumnCount - 1; j++)
                    {
                        DataGridViewCell cell = egcReport.dgcMain[j, i];
                        interWorksheet.Cells[i + 2, j + 1] = cell.Value;
                    }
                }
                // After the data loop, i equals RowCount, so i + 2 is the first row below the
                // data. Only the total grid's header texts are written here.
                for (j = 0; j <= egcReport.dgvTotal.ColumnCount - 1; j++)
                {
                    interWorksheet.Cells[i + 2, j + 1] = egcReport.dgvTotal.Columns[j].HeaderText;
                }

                // A default path in the program's base directory. It stays in use when the save
                // dialog is cancelled, so cancelling still saves the file.
                strFile = AppDomain.CurrentDomain.BaseDirectory + "output_ " + boReport.ReportName + ".xlsx";
                if (saveDlg.ShowDialog() == DialogResult.OK)
                {
                    strFile = saveDlg.FileName;
                }
                interWrkbExcel.SaveAs(strFile, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal,
                    Missing, Missing, Missing, Missing,
                    Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive,
                    Missing, Missing, Missing, Missing, Missing);
                interWrkbExcel.Close(true, Missing, Missing);
                interAppExcel.Quit();
                releaseObject(interWorksheet);
                releaseObject(interWrkbExcel);
                releaseObject(interAppExcel);
                MessageBox.Show("Data export completed successfully\n(" + strFile + ")", "Export Date", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception er)
            {
                // A failed export (a locked or invalid file, say) still quits and releases Excel.
                if (interAppExcel != null)
                {
                    interAppExcel.Quit();
                    if (interWorksheet != null) releaseObject(interWorksheet);
                    if (interWrkbExcel != null) releaseObject(interWrkbExcel);
                    releaseObject(interAppExcel);
                }
                MessageBox.Show(er.Message, "Export Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void tsmItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                egcReport.dgcMain.SelectAll();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "SelectAll", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Copies only when cells are selected. It sets the copy mode back to no headers, because
        /// Copy With Header changes it and leaves it changed. Passing true to SetDataObject keeps
        /// the data on the clipboard after the program exits.
        /// </summary>
        private void tsmItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (egcReport.dgcMain.GetCellCount(DataGridViewElementStates.Selected) > 0)
                {
                    DataObject dataObject = new DataObject();
                    egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
                    Cursor.Current = Cursors.WaitCursor;
                    dataObject = egcReport.dgcMain.GetClipboardContent();
                    Clipboard.SetDataObject(dataObject, true);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "CopyCellData", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        /// <summary>
        /// Draws the whole table in this single page call. The top line holds "TIME :: " and the
        /// current time, each centered in a 200-pixel cell. The header row starts at y 60 with one
        /// 200 by 30 box per column of dtReport, the last fetched table rather than the grid. Each
        /// data row follows 30 pixels lower. Column k starts at x = 200 * k, so the third column
        /// starts at 400.
        /// </summary>
        private void document_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Printing.PrintDocument pd = (System.Drawing.Printing.PrintDocument)sender;
            Graphics g = e.Graphics;
            Brush brBlack = new SolidBrush(Color.Black);
            Pen pen = new Pen(brBlack);
            Font fontText = new Font("Arial", 10, FontStyle.Bold);
            Font fontTitle = new Font("Arial", 15, FontStyle.Bold);
            int x = 0; // Start x
            int y = 0; // Start y
            int width = 200; // Width
            int height = 30; // Height
            SizeF heightText;
            float xText;
            heightText = g.MeasureString("TIME :: ", fontTitle);
            // Centers text in its cell: text 80 pixels wide gives (200 - 80) / 2 = 60 pixels of
            // offset.
            xText = (width - heightText.Width) / 2;
            g.DrawString("TIME :: ", fontTitle, brBlack, x + xText, y + 5);
            x = x + width;
            heightText = g.MeasureString(System.DateTime.Now.ToString(), fontTitle);
            xText = (width - heightText.Width) / 2;
            g.DrawString(System.DateTime.Now.ToString(), fontTitle, brBlack, x + xText, y + 5);
            x = x + width;
            // Moves x past two more cells that hold empty strings.
            for (int i = 0; i < 2; i++)
            {
                heightText = g.MeasureString("", fontText);
                xText = (width - heightText.Width) / 2;
                g.DrawString("", fontText, brBlack, x + xText, y + 5);
                x = x + width;
            }
            x = 0;
            y = y + 60;

            foreach (DataColumn dc in dtReport.Columns)
            {
                g.DrawRectangle(pen, x, y, width, height);
                heightText = g.MeasureString(dc.ColumnName, fontTitle);
                xText = (width - heightText.Width) / 2;
                g.DrawString(dc.ColumnName, fontTitle, brBlack, x + xText, y + 5);
                x = x + width;
            }
            x = 0;
            y = y + 30;
            int cnt = dtReport.Columns.Count;
            int rec = 0;
            int cell;
            foreach (DataRow dr in dtReport.Rows)
            {
                for (cell = 0; cell < cnt; cell++)
                {
                    g.DrawRectangle(pen, x, y, width, height);
                    heightText = g.MeasureString(dr[cell].ToString(), fontText);
                    xText = (width - heightText.Width) / 2;
                    g.DrawString(dr[cell].ToString(), fontText, brBlack, x + xText, y + 5);
                    x = x + width;
                }
                rec++;
                x = 0;
                y = y + 30;
            }
        }
        /// <summary>
        /// Prints the grid's bound table as a text list. The page limit is LinesPerPage, or 50 when
        /// that is 0. The title goes at y 10 and rows start at y 25, 20 pixels apart, with columns
        /// read by name. intPage counts up to the limit, and the row after that sets HasMorePages
        /// and stops. With a limit of 50, rows 0 to 49 raise the count to 50, and row 50 is drawn
        /// and then breaks, giving 51 rows per page.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int intRow = 0;
            int intPage = 0;
            int intMaxRows = 0;
            float flHeight = 10;
            try
            {
                if (boReport.LinesPerPage == 0)
                {
                    intMaxRows = 50;
                }
                else
                {
                    intMaxRows = boReport.LinesPerPage;
                }
                dtReport = (DataTable)egcReport.dgcMain.DataSource;
                e.Graphics.DrawString(boReport.ReportTitle, DefaultFont, Brushes.Black, 10, flHeight);
                flHeight = flHeight + 15;
                while (intRow <= dtReport.Rows.Count - 1)
                {
                    // Reads columns 1 to 4 by position. A table with fewer than five columns
                    // throws here, and the error is shown by the catch below.
                    string rowdata = dtReport.Rows[intRow][1].ToString() + dtReport.Rows[intRow][2].ToString() + dtReport.Rows[intRow][3].ToString() + dtReport.Rows[intRow][4].ToString();
                    e.Graphics.DrawString(intRow.ToString(), DefaultFont, Brushes.Black, 50, flHeight);
                    e.Graphics.DrawString(dtReport.Rows[intRow]["TransDate"].ToString(), DefaultFont, Brushes.Black, 100, flHeight);
                    e.Graphics.DrawString(dtReport.Rows[intRow]["LedgerName"].ToString(), DefaultFont, Brushes.Black, 300, flHeight);
                    e.Graphics.DrawString(dtReport.Rows[intRow]["TransNarration"].ToString(), DefaultFont, Brushes.Black, 500, flHeight);
                    e.Graphics.DrawString(dtReport.Rows[intRow]["DebitAmount"].ToString(), DefaultFont, Brushes.Black, 700, flHeight);
                    e.Graphics.DrawString(dtReport.Rows[intRow]["CreditAmount"].ToString(), DefaultFont, Brushes.Black, 900, flHeight);
                    intRow++;
                    flHeight = flHeight + 20;
                    if (intPage < intMaxRows)
                    {
                        intPage++;
                        e.HasMorePages = false;
                    }
                    else
                    {
                        intPage = 0;
                        e.HasMorePages = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PrintDocument PrintPage", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Also reached from F8 and F9 in the data combo, which pass their KeyEventArgs as the
        /// event argument.
        /// </summary>
        private void btnDataSearch_Click(object sender, EventArgs e)
        {
            try
            {
                SearchDetails();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the starting copy mode to no headers. The two copy menu items change it later.
        /// </summary>
        private void egcReport_Load(object sender, EventArgs e)
        {
            try
            {
                egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "EGC Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the drill-down request from the current pickers and combos. Its ReportNumber
        /// comes from boReport.ReportSource. Header clicks (RowIndex -1) send nothing. Row values
        /// are read only from columns present by name, so a grid with TransHeadNumber but no
        /// TransTypeNumber leaves the type number unset. The request goes out only when
        /// dlgRptSource is not null.
        /// </summary>
        private void egcReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int intRow = 0;
            BOReportSource BORptSource = new BOReportSource();
            try
            {
                intRow = e.RowIndex;
                BORptSource.ReportGroup = boReport.ReportGroup;
                BORptSource.ReportNumber = boReport.ReportSource;
                BORptSource.ReportStartDate = dtpRptStart.Value;
                BORptSource.ReportStopDate = dtpRptStop.Value;
                BORptSource.ReportTypeName = BLCommon.UnboxString(cboReportTypeLookup.Text, 250);
                BORptSource.ReportTypeNumber = BLCommon.UnboxInteger(cboReportTypeLookup.SelectedValue);
                BORptSource.ReportKeyName = BLCommon.UnboxString(cboReportDataLookup.Text, 250);
                BORptSource.ReportKeyNumber = BLCommon.UnboxInteger(cboReportDataLookup.SelectedValue);
                if (intRow >= 0)
                {
                    if (egcReport.dgcMain.Columns.Contains("TransTypeNumber"))
                    {
                        BORptSource.TransTypeNumber = BLCommon.UnboxInteger(egcReport.dgcMain["TransTypeNumber", intRow].Value);
                    }
                    if (egcReport.dgcMain.Columns.Contains("TransHeadNumber"))
                    {
                        BORptSource.TransHeadNumber = BLCommon.UnboxLongInt(egcReport.dgcMain["TransHeadNumber", intRow].Value);
                    }
                    if (egcReport.dgcMain.Columns.Contains("MasterKeyNumber"))
                    {
                        BORptSource.MasterKeyNumber = BLCommon.UnboxLongInt(egcReport.dgcMain["MasterKeyNumber", intRow].Value);
                    }
                    if (egcReport.dgcMain.Columns.Contains("MasterKeyName"))
                    {
                        BORptSource.MasterKeyName = BLCommon.UnboxString(egcReport.dgcMain["MasterKeyName", intRow].Value, 250);
                    }
                    if (dlgRptSource != null)
                    {
                        dlgRptSource(BORptSource);
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "EGC CellDoubleClick", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies with headers and leaves the grid in that mode until Copy Cell Data or the grid's
        /// Load sets it back.
        /// </summary>
        private void tsmCopyHeader_Click(object sender, EventArgs e)
        {
            try
            {
                if (egcReport.dgcMain.GetCellCount(DataGridViewElementStates.Selected) > 0)
                {
                    DataObject dataObject = new DataObject();
                    egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                    Cursor.Current = Cursors.WaitCursor;
                    dataObject = egcReport.dgcMain.GetClipboardContent();
                    Clipboard.SetDataObject(dataObject, true);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "CopyCellData", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void tsmReportFilter_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// CheckOnClick has already toggled the item when Click fires, so Checked holds the new
        /// state.
        /// </summary>
        private void tsmShowFilterRow_Click(object sender, EventArgs e)
        {
            try
            {
                egcReport.ShowFilterRow = tsmShowFilterRow.Checked;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "FilterRow", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void cboReportDataLookup_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user's choice in the list, not when code sets
        /// SelectedValue, so Clear and SearchDetails never reset the dates. It runs only in normal
        /// mode, with a non-empty list, ResetReportDate set and blSpecial present. The pickers take
        /// the dates from boSpecial only when ResetReportDate returns true.
        /// </summary>
        private void cboReportDataLookup_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bool blnRet = false;
            TransTools.BOL.BOReportDate boSpecial = new TransTools.BOL.BOReportDate();
            try
            {
                if ((ReportSource == null))
                {
                    if (cboReportDataLookup.Items.Count > 0)
                    {
                        if (boReport.ResetReportDate == true && blSpecial != null)
                        {
                            boSpecial.ReportNumber = ReportNumber;
                            boSpecial.ReportKeyNumber=BLCommon.UnboxInteger(cboReportDataLookup.SelectedValue);
                            blnRet = blSpecial.ResetReportDate(boSpecial);
                            if (blnRet == true)
                            {
                                dtpRptStart.Value = boSpecial.ReportStartDate;
                                dtpRptStop.Value = boSpecial.ReportStopDate;
                             }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "CBO SelectionChangeCommitted", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmItemPrintTable_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// FileSave returns an empty or null path when the user cancels. The grid's table is copied
        /// so that renaming columns for the XML leaves the grid untouched. WriteXml names each row
        /// element after TableName. Each grid column found in the table is renamed to its title
        /// without spaces; for example, a column titled "Debit Amount" is written as DebitAmount.
        /// Two titles that reduce to the same name make the rename throw, and the catch reports it.
        /// </summary>
        private void tsmItemXMLFile_Click(object sender, EventArgs e)
        {
            string strFile = "";
            DataTable dtMain = new DataTable();            
            try
            {
                strFile = FileAccess.BLL.BLFileAccess.FileSave(FileAccess.BOL.eFileTypes.XMLFile);
                if (!string.IsNullOrEmpty(strFile))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    dtMain = ((DataTable)egcReport.dgcMain.DataSource).Copy();
                    dtMain.TableName = "ExpXMLData";
                    for (int intCol = 0; intCol < egcReport.GridColumns.Count(); intCol++)
                    {
                        if (dtMain.Columns.Contains(egcReport.GridColumns[intCol].Name))
                        {
                            dtMain.Columns[egcReport.GridColumns[intCol].Name].ColumnName = egcReport.GridColumns[intCol].Title.Replace(" ", "");
                        }
                    }
                    dtMain.WriteXml(strFile);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Needs columns in dtReport, so a report must have been shown first. It generates field
        /// text from that table and opens it in a text editor as an MDI child of this form's
        /// MdiParent. A null dtReport throws, and the catch reports it.
        /// </summary>
        private void tsmRDLCTags_Click(object sender, EventArgs e)
        {
            string strQuery = "";
            frmRichTextEditor frmText = new frmRichTextEditor();
            try
            {
                if (dtReport.Columns.Count!=0)
                {
                    strQuery = GeneralTools.BLL.BLGeneralTools.GenerateReportFields(dtReport);
                    frmText.MdiParent = this.MdiParent;
                    frmText.Show();
                    frmText.ShowTextContent(strQuery);
                }
                else
                {
                    MessageBox.Show("Please Show the report to list its tags", "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
