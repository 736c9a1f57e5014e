/*
 * Shows a purchase requisition report. On load, BLReportInventory initializes the shared
 * BOReportGeneral for ReportNumber, which supplies the window title and the default date range.
 * Load also fills the item group and supplier lists, each headed by an "all" row numbered 0. Show
 * copies the dates, both selections and both text boxes into that same boReport, then binds
 * whatever ShowReport returns to the grid. ReportNumber must be set before the form loads, because
 * it is read only there.
 */
using System;
using System.Data;
using System.Windows.Forms;

using BasicTools.BLL;

using TransTools.BOL;

using Inventory.BLL;

namespace Inventory.UIL
{
    /// <summary>
    /// Purchase requisition: suggests order quantities per item from the sales of a period
    /// (report ReportNumber of BLReportInventory, 71). The days to cover go in GroupTypeNumber and
    /// the extra percentage in GroupKeyNumber; an item group and a supplier may narrow the list.
    /// </summary>
    public partial class frmPurchaseRequisition : Form
    {
        /// <summary>
        /// Keys the initialization and both lookup calls in Load.
        /// </summary>
        public int ReportNumber { get; set; }

        /// <summary>
        /// One report object lives as long as the form, so settings filled by ReportInitialize stay
        /// in place while Show overwrites only the filter fields.
        /// </summary>
        private BLReportInventory blReport = new BLReportInventory();
        private BOReportGeneral boReport = new BOReportGeneral();

        public frmPurchaseRequisition()
        {
            InitializeComponent();
        }

        private void frmPurchaseRequisition_Load(object sender, EventArgs e)
        {
            DataTable dtLookup;
            try
            {
                boReport.ReportNumber = ReportNumber;
                blReport.ReportInitialize(boReport);
                this.Text = boReport.ReportName;
                dtpRptStart.Value = boReport.ReportStartDate;
                dtpRptStop.Value = boReport.ReportStopDate;

                // Number 0 in either list means no filter.
                dtLookup = blReport.ReportTypeLookup(ReportNumber);
                cboItemGroup.DataSource = WithAllRow(dtLookup, "All groups");
                dtLookup = blReport.ReportDataLookup(ReportNumber, 0);
                cboSupplier.DataSource = WithAllRow(dtLookup, "All suppliers");
                // These are the starting values of 7 days and 0 extra; the text is parsed only
                // when Show is clicked.
                txtOrderDays.Text = "7";
                txtOrderExtra.Text = "0";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns a new table with NumberColumn (long) and NameColumn (string). Its first row is 0
        /// with the given caption, followed by the lookup rows in order. A null lookup, or one
        /// missing either column, yields only the first row. For example, lookup rows (5, "Tools")
        /// give (0, "All groups"), (5, "Tools").
        /// </summary>
        private DataTable WithAllRow(DataTable dtLookup, string strAll)
        {
            DataTable dtList = new DataTable();
            dtList.Columns.Add("NumberColumn", typeof(long));
            dtList.Columns.Add("NameColumn", typeof(string));
            dtList.Rows.Add(0L, strAll);
            if (dtLookup != null && dtLookup.Columns.Contains("NumberColumn") && dtLookup.Columns.Contains("NameColumn"))
            {
                foreach (DataRow dr in dtLookup.Rows)
                {
                    // Each value goes through the BLCommon unbox helpers, so the new table's typed
                    // columns always receive a long and a string.
                    dtList.Rows.Add(BLCommon.UnboxLongInt(dr["NumberColumn"]), BLCommon.UnboxString(dr["NameColumn"], 250));
                }
            }
            return dtList;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // .Date drops the time part the pickers carry, so both ends of the period hold
                // only the calendar day.
                boReport.ReportStartDate = dtpRptStart.Value.Date;
                boReport.ReportStopDate = dtpRptStop.Value.Date;
                // The item group is sent as an int and the supplier as a long, matching the report
                // object's fields.
                boReport.ReportTypeNumber = BLCommon.UnboxInteger(cboItemGroup.SelectedValue);
                boReport.ReportKeyNumber = BLCommon.UnboxLongInt(cboSupplier.SelectedValue);
                // The days to cover and extra percent reuse the grouping fields. For example,
                // texts "7" and "10" set GroupTypeNumber 7 and GroupKeyNumber 10.
                boReport.GroupTypeNumber = BLCommon.UnboxInteger(txtOrderDays.Text);
                boReport.GroupKeyNumber = BLCommon.UnboxLongInt(txtOrderExtra.Text);
                dgvRequisition.DataSource = blReport.ShowReport(boReport);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Show", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on both success and error, so the wait cursor never stays on.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
