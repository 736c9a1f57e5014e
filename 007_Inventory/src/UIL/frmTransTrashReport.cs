/*
 * Shows trashed inventory transactions as a three-level drill-down built from one shared
 * BOReportGeneral. On load the two combos are filled from enums and the item-level grid columns
 * are laid out. ShowReport copies the date range and combo choices into boReport and calls
 * ShowRecords, which checks the View privilege and fills the summary grid with group type 1.
 * Double-clicking a summary row queries group type 2 for that row's hidden head number into the
 * head grid. Double-clicking a head row queries group type 3 into the item grid. Any exception in
 * these steps is caught and dropped without a message.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using MasterTools.BLL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using UserControls.UIL;
using Inventory.BLL;
using TransTools.BLL;
using TransTools.BOL;

namespace Inventory.UIL
{
    public partial class frmTransTrashReport : Form, IWinChildReports
    {
        #region Properties Launch
        public int ReportNumber { get; set; }
        public bool HideDates { get; set; }
        public BOReportSource ReportSource;
        public ShowReportSource dlgRptSource;
        public ToolStripLabel StatusLabel { get; set; }
        string strUserPrivilege = "";
        /// <summary>
        /// Each level overwrites this table, so it holds only the most recent query's result; each
        /// grid keeps its own DataSource reference.
        /// </summary>
        DataTable dtReport = new DataTable();
        /// <summary>
        /// The two double-click handlers change only GroupTypeNumber and GroupKeyNumber here, so
        /// the dates, type and key set by the last ShowReport still filter the drill-down queries.
        /// </summary>
        BOReportGeneral boReport = new BOReportGeneral();
        #endregion

        #region Constructors
        public frmTransTrashReport()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        private void frmTransTrashReport_Load(object sender, EventArgs e)
        {
            try
            {
                // The designer binds these combos to display NameColumn and to return NumberColumn
                // as SelectedValue.
                cboReportTypeLookup.DataSource = new BLGeneralOptions().EnumToDataTable(typeof(eTransInventory));
                cboReportDataLookup.DataSource = new BLGeneralOptions().EnumToDataTable(typeof(eTrashType));
                // With auto-generation off, only the designer columns appear, filled by their
                // DataPropertyName, so the hidden key columns can still be read by name.
                dgvTrashSummary.AutoGenerateColumns = false;
                dgvTrashHead.AutoGenerateColumns = false;
                ColumnSettings();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Methods Main
        public void ShowReport()
        {
            string strReportCaption = "";
            try
            {
                boReport.ReportStartDate = dtpRptStart.Value;
                boReport.ReportStopDate = dtpRptStop.Value;
                // The number is fixed at 33 here and does not come from the ReportNumber property.
                boReport.ReportNumber = 33;
                boReport.ReportTypeNumber = BLCommon.UnboxInteger(cboReportTypeLookup.SelectedValue);
                boReport.ReportKeyNumber = BLCommon.UnboxInteger(cboReportDataLookup.SelectedValue);
                strReportCaption = BLCommon.UnboxString(boReport.ReportName, 250).ToUpper();
                // Both dates are formatted as in the pickers, giving a title shaped like "TYPE
                // FROM dd/MMM/yyyy TO dd/MMM/yyyy".
                boReport.ReportTitle = cboReportTypeLookup.Text.ToUpper() + " FROM " + dtpRptStart.Value.ToString("dd/MMM/yyyy") + " TO " + dtpRptStop.Value.ToString("dd/MMM/yyyy");
                // A SelectedIndex of -1 means nothing is chosen, and then the caption stays as the
                // report name alone.
                if (cboReportDataLookup.SelectedIndex >= 0)
                {
                    strReportCaption = strReportCaption + " " + BLCommon.UnboxString(cboReportDataLookup.Text, 250).ToUpper();
                }
                boReport.ReportCaption = strReportCaption;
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
                BLReportInventory blReport;
                // If the check fails, the user sees a message and the method returns with the
                // grids left as they were.
                if (!new GeneralTools.BLL.BLMstrUserPrivileges().PrivilegeValidation(strUserPrivilege, ePrivileges.View))
                {
                    MessageBox.Show("No user privileges assigned for this operation", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                // Group type 1 asks for the summary level, one row per trashed transaction.
                boReport.GroupTypeNumber = 1;
                blReport = new BLReportInventory();
                dtReport = blReport.ShowReport(boReport);
                dgvTrashSummary.DataSource = dtReport;
            }
            catch (Exception)
            {
            }
            finally
            {
                // This runs on the early return and after an exception too, so the wait cursor
                // never sticks.
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// NewDetails, SaveDetails, FindDetails and PrintReport have empty bodies, so calling them
        /// changes nothing on this form.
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
        public void PrintReport()
        {
        }
        private void ColumnSettings()
        {
            try
            {
                // Each row holds seven strings: data field, position, header caption, width, then
                // three flags read by CreateReportColumns. The 15 rows match the count passed
                // below.
                string[,] strSettings = {
                {"SlNumber","1","SlNo","40","","",""},
                {"ItemName","2","Name","250","","",""},
                {"ItemCode","3","Code","80","","",""},
                {"MaxRetailPrice","4","MRP","80","1","","1"},
                {"ItemUnitPrice","5","UnitPrice","100","1","","1"},
                {"ItemQuantity","6","Quantity","100","1","1","1"},
                {"DiscQuantity","7","Free","50","1","1","1"},
                {"GrossAmount","8","GrossAmount","100","1","1","1"},
                {"ItemDiscAmount","9","Disc","80","1","1","1"},
                {"SpecialDiscAmount","10","SpDisc","80","1","1","1"},
                {"ItemNetAmount","11","NetAmount","100","1","1","1"},
                {"SalesTaxRate","12","Tax %","80","1","","1"},
                {"SalesTaxAmount","13","TaxAmount","100","1","1","1"},
                {"ItemTotalAmount","14","TotalAmount","100","1","1","1"},

                {"TransHeadNumber","15","TransHeadNumber","0","","",""} };
                DGVColumn[] gridColumns;
                gridColumns = BLReportGeneral.CreateReportColumns(strSettings, 15);
                // The first two columns, SlNo and Name, are set to left alignment.
                gridColumns[0].Align = DataGridViewContentAlignment.MiddleLeft;
                gridColumns[1].Align = DataGridViewContentAlignment.MiddleLeft;
                egcReport.GridColumns = gridColumns;
            }
            catch (Exception)
            {
            }
        }
        public void SearchDetails()
        {
        }
        private void dgvTrashSummary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            long lngHeadNumber = 0;
            try
            {
                // The group type is set before the key is checked, so boReport keeps type 2 even
                // when no query runs.
                boReport.GroupTypeNumber = 2;
                lngHeadNumber = BLCommon.UnboxLongInt(dgvTrashSummary.CurrentRow.Cells["dgvSumTransHeadNumber"].Value);
                // A zero head number skips the query, and the head grid keeps its previous rows.
                if (lngHeadNumber!=0)
                {
                    boReport.GroupKeyNumber = lngHeadNumber;
                    dtReport = new BLReportInventory().ShowReport(boReport);
                    dgvTrashHead.DataSource = dtReport;
                }
            }
            catch (Exception)
            {
            }
        }
        private void dgvTrashHead_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            long lngHeadNumber = 0;
            try
            {
                // Group type 3 uses the hidden TrashTransNumber of the clicked head row as its
                // key.
                boReport.GroupTypeNumber = 3;
                lngHeadNumber = BLCommon.UnboxLongInt(dgvTrashHead.CurrentRow.Cells["dgvHeadTrashTransNumber"].Value);
                if (lngHeadNumber != 0)
                {
                    boReport.GroupKeyNumber = lngHeadNumber;
                    dtReport = new BLReportInventory().ShowReport(boReport);
                    egcReport.dgcMain.DataSource = dtReport;
                    // Totals are calculated only when the query returned a table with at least one
                    // row, so an empty result shows no total row.
                    if(null!= dtReport)
                    {
                        if(dtReport.Rows.Count>0)
                        {
                            egcReport.ShowColumnTotal();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
      
        #endregion
    }
}
