/*
 * Shows one report in a read-only grid inside a popup form. A caller sets the caption and subtitle
 * properties and assigns blReport, then passes a BOReportGeneral to ShowReport. ShowReport loads
 * the column layout for that report's number, fetches the rows, binds them and adds column totals.
 * The Load handler fills the header labels. Context menu items select all cells or copy the
 * selected cells to the clipboard, with or without header text, and Escape or the Close button
 * closes the form.
 */
namespace TransTools.UIL
{
    using TransTools.BLL;
    using TransTools.BOL;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using BasicTools.BLL;
    using GeneralTools.BLL;
    using UserControls.UIL;
    using MasterTools.BLL;
    using MasterTools.BOL;
    using GeneralTools.UIL;
    using MasterTools.UIL;

    public partial class frmReportPopups : Form, IWinChildReports
    {
        #region Property
        public int ReportNumber { get; set; }
        public string ReportCaption { get; set; }
        public string ReportSubTitle { get; set; }
        #endregion Property
        #region Initializations
        /// <summary>
        /// Nothing in this class assigns this field, and ShowReport calls it twice, so the caller
        /// must set it before calling ShowReport.
        /// </summary>
        public BLReportGeneral blReport;
        /// <summary>
        /// ShowReport replaces this with the caller's instance, so the column settings and report
        /// data fetched later are written onto the caller's object.
        /// </summary>
        BOReportGeneral boReport = new BOReportGeneral();
        BOMasterBasic boRptLookup = new BOMasterBasic();
        BLMasterBasic blReportLookup = new BLMasterBasic();
        #endregion Initializations

        #region Form Events
        public frmReportPopups()
        {
            try
            {
                InitializeComponent();
                this.Clear();
            }
            catch (Exception ex)
            { 
            }
        }

        private void frmReportPopups_Load(object sender, EventArgs e)
        { 
            try
            {
                // The designer gives this label the text "Report", so it is cleared first to stay
                // blank when no subtitle is supplied.
                lblSubTitle.Text = "";
                if (!String.IsNullOrEmpty(ReportCaption))
                {
                    lblCaption.Text = ReportCaption.ToUpper();
                }
                if (!String.IsNullOrEmpty(ReportSubTitle))
                {
                    lblSubTitle.Text = ReportSubTitle.ToUpper();
                    // The label auto-sizes, so its width is known once the text is set, and this
                    // keeps a 20-pixel gap from the panel's right edge. For example, a 678-wide
                    // panel and a 120-wide label give Left = 538.
                    lblSubTitle.Left = panHeader.Width - lblSubTitle.Width - 20;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion Form Events

        #region User Functions
        private void ColumnSettings(int intReport)
        {
            try
            {
                // Gets the popup column layout for the report number from the business layer, then
                // applies both the column definitions and the total-caption setting to the grid.
                boReport.ReportColumns = blReport.ColumnSettingsPopup(intReport);
                egcReport.GridColumns = boReport.ReportColumns.grdColsReport;
                egcReport.TotalCaption = boReport.ReportColumns.TotalCaption;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ColumnSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion User Functions

        #region IWinChildReports Methods
        public void ShowReport()
        {
        }

        public void ShowReport(BOReportGeneral boRepPopup)
        {
            try
            {
                boReport = boRepPopup;
                ReportNumber = boReport.ReportNumber;

                // Columns are configured and displayed before the data is bound, so the rows go
                // into the popup layout for this report.
                ColumnSettings(ReportNumber);
                egcReport.SetColumnDisplay();

                boReport.ReportData = blReport.ShowReportPopup(boReport);
                egcReport.DataSource = boReport.ReportData;

                // Totals run after binding because they are computed from the rows just loaded.
                egcReport.ShowColumnTotal();
                egcReport.ReadOnly = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowReport", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void PrintReport()
        {
        }

        public void Clear()
        {
        }

        public void SearchDetails()
        {
        }
        #endregion IWinChildReports Methods

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                egcReport.dgcMain.SelectAll();  
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TSM Click : SelectAll", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Counts only the selected cells, so nothing is copied when the selection is
                // empty.
                if (egcReport.dgcMain.GetCellCount(DataGridViewElementStates.Selected) > 0) //SelectedCells
                {
                    DataObject dtoClipBoard = new DataObject();
                    // Both copy items share the grid and each one sets its own mode, so the mode
                    // is set again on every click.
                    egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
                    Cursor.Current = Cursors.WaitCursor;
                    dtoClipBoard = egcReport.dgcMain.GetClipboardContent();
                    // Passing true keeps the copied data on the clipboard after the application
                    // exits.
                    Clipboard.SetDataObject(dtoClipBoard,true); // Copy to clipboard 
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TSM Click : Copy", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs even when the copy throws, so the wait cursor never stays on.
                Cursor.Current = Cursors.Default;
            }
        }

        private void tsmCopyHeader_Click(object sender, EventArgs e)
        {
            try
            {
                if (egcReport.dgcMain.GetCellCount(DataGridViewElementStates.Selected) > 0) //SelectedCells
                {
                    DataObject dtoClipBoard = new DataObject();
                    // Same as the plain copy, except that column header text is included as the
                    // first row.
                    egcReport.dgcMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                    Cursor.Current = Cursors.WaitCursor;
                    dtoClipBoard = egcReport.dgcMain.GetClipboardContent();
                    Clipboard.SetDataObject(dtoClipBoard,true); // Copy to clipboard 
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TSM Click : CopyHeader", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void frmReportPopups_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so the form sees Escape even when the grid has focus, and it
                // reuses the Close button handler.
                if (e.KeyCode == Keys.Escape)
                {
                    btnClose_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FRM KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
 
    }
}
