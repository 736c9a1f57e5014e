/*
 * Shows a read-only report grid in a popup. The caller assigns blReport and the Report*
 * properties, then calls ShowReport with a filled BOReportGeneral. ShowReport loads the column
 * layout and the data through blReport into egcReport and shows column totals. The refresh button
 * switches boReport.ReportTypeNumber between 0 and ReportTypeNumber, then reruns ShowReport on the
 * same object.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using TransTools.BLL;
using TransTools.BOL;

namespace TransTools.UIL
{
    public partial class frmReportDetails : Form, IWinChildReports
    {
        private BOReportGeneral boReport = new BOReportGeneral();
        private MasterTools.BOL.BOMasterBasic boRptLookup = new MasterTools.BOL.BOMasterBasic();
        private MasterTools.BLL.BLMasterBasic blReportLookup = new MasterTools.BLL.BLMasterBasic();
        /// <summary>
        /// Must be assigned before ShowReport runs; if it is null, ColumnSettings throws and
        /// ShowReport shows the error in a message box.
        /// </summary>
        public BLReportGeneral blReport;
        /// <summary>
        /// Chooses what the next refresh click runs: false runs type 0 and true runs
        /// ReportTypeNumber. It starts false, so the first click runs type 0.
        /// </summary>
        private bool RefreshActive;
        public int ReportNumber { get; set; }
        public int ReportTypeNumber { get; set; }
        public string ReportCaption { get; set; }
        public string ReportTypeTrue { get; set; }
        public string ReportTypeFalse { get; set; }
        public frmReportDetails()
        {
            try
            {
                InitializeComponent();
                Clear();
            }
            catch (Exception exp) { }
        }
        private void frmReportDetails_Load(object sender, EventArgs e)
        {
            try
            {
                // The button starts with ReportTypeTrue and is switched to ReportTypeFalse below
                // when ReportTypeNumber is nonzero.
                btnRefreshReport.Text = ReportTypeTrue;
                if (!string.IsNullOrEmpty(ReportCaption)) { lblCaption.Text = ReportCaption.ToUpper(); }
                if (ReportTypeNumber != 0)
                {
                    RefreshActive = false;
                    btnRefreshReport.Visible = true;
                    btnRefreshReport.Text = ReportTypeFalse;
                }
            }
            catch (Exception exp) { }
        }
        private void ColumnSettings(int intReport)
        {
            try
            {
                // Column layout and total caption come from blReport for this report number;
                // errors are rethrown to ShowReport, which displays them.
                boReport.ReportColumns = blReport.ColumnSettingsPopup(intReport);
                egcReport.GridColumns = boReport.ReportColumns.grdColsReport;
                egcReport.TotalCaption = boReport.ReportColumns.TotalCaption;
            }
            catch (Exception exp) { throw; }
        }
        public void ShowReport() { }
        public void ShowReport(BOReportGeneral boRepPopup)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Keeps the passed object so the refresh button can rerun it with a changed
                // ReportTypeNumber.
                boReport = boRepPopup;
                ReportNumber = boReport.ReportNumber;
                ColumnSettings(ReportNumber);
                egcReport.SetColumnDisplay();
                boReport.ReportData = blReport.ShowReportPopup(boReport);
                egcReport.DataSource = boReport.ReportData;
                egcReport.ShowColumnTotal();
                egcReport.ReadOnly = true;
            }
            catch (Exception exp) { MessageBox.Show(exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default; }
        }
        public void PrintReport() { }
        public void Clear() { }
        public void SearchDetails() { }
        private void btnRefreshReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Example with ReportTypeNumber 3: the first click shows type 0 and sets the
                // caption to ReportTypeTrue, the second shows type 3 with ReportTypeFalse, and the
                // third goes back to 0.
                if (RefreshActive)
                {
                    btnRefreshReport.Text = ReportTypeFalse;
                    boReport.ReportTypeNumber = ReportTypeNumber;
                }
                else
                {
                    btnRefreshReport.Text = ReportTypeTrue;
                    boReport.ReportTypeNumber = 0;
                }
                ShowReport(boReport);
                // This is flipped after ShowReport returns. ShowReport catches its own errors, so
                // a failed load still switches the state.
                RefreshActive = !RefreshActive;
            }
            catch (Exception exp) { }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception exp) { }
        }
    }
}
