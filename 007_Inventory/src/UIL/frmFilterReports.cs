using System;
using System.Data;
using System.Windows.Forms;
using TransTools.BOL;
using UserControls.UIL;

namespace TransTools.UIL
{
    /// <summary>
    /// The extended report screen opened with its Filter button (EAInventory.ShowReportsFilter),
    /// which can also show a table its caller has already read (ShowRecords(DataTable), the sales
    /// entry's previous invoices of a customer).
    /// </summary>
    public class frmFilterReports : frmExtendedReport
    {
        /// <summary>
        /// Shows dtbReport in the report grid with the columns blReport sets for ReportNumber.
        /// </summary>
        public void ShowRecords(DataTable dtbReport)
        {
            ReportGridControl egcReport;
            BOColumnSettings boColumns;
            try
            {
                Control[] ctlFound = this.Controls.Find("egcReport", true);
                if (ctlFound.Length == 0) { return; }
                egcReport = (ReportGridControl)ctlFound[0];
                // The layout by report and keys, else the report's own (as the general reports take it).
                boColumns = blReport.ColumnSettings(ReportNumber, 0, 0, 0, 0);
                if (boColumns == null || boColumns.grdColsReport == null)
                { boColumns = blReport.ColumnSettings(ReportNumber); }
                if (boColumns != null && boColumns.grdColsReport != null)
                {
                    egcReport.GridColumns = boColumns.grdColsReport;
                    egcReport.TotalCaption = boColumns.TotalCaption;
                }
                egcReport.SetColumnDisplay();
                egcReport.ReportSource = dtbReport;
                if (dtbReport != null && dtbReport.Rows.Count > 0)
                { egcReport.ShowColumnTotal(); }
                egcReport.ReadOnly = true;
            }
            catch (Exception exp)
            { MessageBox.Show(exp.Message, "ShowRecords", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
    }
}
