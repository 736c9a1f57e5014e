/*
 * Shows one of two tabular reports in a read-only grid, chosen from a tile list, and opens the
 * transaction behind a row on double-click. A tile click calls ShowReport with report 1 or 2.
 * ShowReport stores the number, loads the column layout through ColumnSettings, binds the rows
 * from blReport, then adds totals. The double-click handler reads the reference cell from the
 * column layout that ColumnSettings left in boReport. blReport is public and is never created
 * here, so the caller must assign it before any report is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.UIL;
using TransTools.BLL;

namespace TransTools.UIL
{
    public partial class frmPanelReports : Form, IWinChildReports
    {
        public BLReportGeneral blReport;
        private TransTools.BOL.BOReportGeneral boReport = new TransTools.BOL.BOReportGeneral();
        public frmPanelReports()
        {
            InitializeComponent();
            egcReport.AutoGenerateColumns = false;
        }


        public void ColumnSettings(int intReport)
        {
            try
            {
                // The layout is kept in boReport, not only given to the grid, because the
                // double-click handler later reads TransHeadColumn from it.
                boReport.ReportColumns = blReport.ColumnSettingsPanel(intReport);
                egcReport.GridColumns = boReport.ReportColumns.grdColsReport;
                egcReport.TotalCaption = boReport.ReportColumns.TotalCaption;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ShowReport()
        {
        }

        /// <summary>
        /// Columns must be set and displayed before the data source is bound, and totals can only
        /// be computed once the rows are bound.
        /// </summary>
        public void ShowReport(int intReport)
        {
            DataTable dtbReport = new DataTable();
            try
            {
                // Stored so that a later double-click passes the number of the report now on
                // screen.
                ReportNumber = intReport;
                ColumnSettings(intReport);
                egcReport.SetColumnDisplay();
                egcReport.DataSource = blReport.ShowReportDirect(intReport);
                egcReport.ShowColumnTotal();
                egcReport.ReadOnly = true;
                egcReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception)
            {
            }
        }

        public void PrintReport()
        {
        }

        public void SearchDetails()
        {
        }

        private void lstVwTasks_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedItems[0] throws when the click selects nothing; the catch below absorbs
                // it. The MESSAGE and CALCULATOR tiles match neither branch and load nothing.
                if (lstVwTasks.SelectedItems[0].Tag.ToString() == "TASKS")
                {
                    ShowReport(1);
                }
                else if (lstVwTasks.SelectedItems[0].Tag.ToString() == "SUMMERY")
                {
                    ShowReport(2);
                }
            }
            catch (Exception)
            {
            }
        }

        private void dgcReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            long intReference = 0;
            try
            {
                // A TransHeadColumn of 0 means the report has no reference column, so column 0 can
                // never serve as the reference.
                if (boReport.ReportColumns.TransHeadColumn == 0)
                {
                    MessageBox.Show("No reference found to popup detailed report", "Popup Report"
                                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Relies on a selected row, which the full-row selection set in ShowReport
                // provides; the cell text is converted to a long.
                intReference = BLCommon.UnboxLongInt(egcReport.dgcMain.SelectedRows[0].Cells[boReport.ReportColumns.TransHeadColumn].Value.ToString());
                blReport.ShowTransaction(ReportNumber, intReference, MdiParent);
            }
            catch (Exception)
            {
            }

        }
    }
}
