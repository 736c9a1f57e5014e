/*
 * Lets the user pick a sales type, a period and one of five return tables, then fills the
 * read-only grid with the table BLSalesTaxReturn builds for that choice. FormInitialize fills the
 * two lists and the default period once, from the constructor. btnShow_Click sets
 * BLSalesTaxReturn's static sales type and period, creates an instance and calls the method that
 * matches the chosen table number.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Sales tax return filing: shows, for a period and goods or service sales, the tables the
    /// return is filed from (BLSalesTaxReturn): B2B invoices, small and large B2C sales, the HSN
    /// summary and the document numbers.
    /// </summary>
    public partial class frmSalesTaxReturnFiling : Form
    {
        public frmSalesTaxReturnFiling()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it fills controls that InitializeComponent
            // creates.
            FormInitialize();
        }

        public void FormInitialize()
        {
            DataTable dtbSection = new DataTable();
            try
            {
                cboSalesType.DataSource = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(eItemEntryOnly));
                dtbSection.Columns.Add("NumberColumn", typeof(int));
                dtbSection.Columns.Add("NameColumn", typeof(string));
                // The numbers 1 to 5 are the values btnShow_Click switches on, so renumbering or
                // adding a row needs the same change there.
                dtbSection.Rows.Add(1, "B2B Invoices");
                dtbSection.Rows.Add(2, "B2C Small");
                dtbSection.Rows.Add(3, "B2C Large");
                dtbSection.Rows.Add(4, "HSN Summary");
                dtbSection.Rows.Add(5, "Documents");
                cboSection.DataSource = dtbSection;
                // The last month, the period a return is filed for.
                DateTime dtMonthFirst = new DateTime(BasicTools.BOL.BOGlobal.DateToday.Year, BasicTools.BOL.BOGlobal.DateToday.Month, 1);
                // Working back from the first of the current month also handles the turn of the
                // year: in January, start becomes 1 December of the year before and stop becomes
                // 31 December.
                dtpDateStart.Value = dtMonthFirst.AddMonths(-1);
                dtpDateStop.Value = dtMonthFirst.AddDays(-1);
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Form Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            BLSalesTaxReturn blReturn;
            DataTable dtbData = null;
            try
            {
                // BLSalesTaxReturn takes the period and sales type when it is built.
                BLSalesTaxReturn.SalesTypeNumber = BLCommon.UnboxByte(cboSalesType.SelectedValue);
                // Date drops the time part of the picked values, so both ends of the period are
                // whole days.
                BLSalesTaxReturn.ReportStartDate = dtpDateStart.Value.Date;
                BLSalesTaxReturn.ReportStopDate = dtpDateStop.Value.Date;
                blReturn = new BLSalesTaxReturn();
                Cursor.Current = Cursors.WaitCursor;
                // A section value that has no case, such as when nothing is selected, leaves
                // dtbData null.
                switch (BLCommon.UnboxInteger(cboSection.SelectedValue))
                {
                    case 1:
                        dtbData = blReturn.B2BInvoices();
                        break;
                    case 2:
                        dtbData = blReturn.B2CSmall();
                        break;
                    case 3:
                        dtbData = blReturn.B2CLarge();
                        break;
                    case 4:
                        dtbData = blReturn.HSNSummary();
                        break;
                    case 5:
                        dtbData = blReturn.DocumentNumbers();
                        break;
                }
                Cursor.Current = Cursors.Default;
                dgvReturn.DataSource = dtbData;
                // A null table, whether from no matching case or from a section method, clears the
                // grid and shows the message held in BLSalesTaxReturn.objErr.
                if (dtbData == null)
                {
                    MessageBox.Show(BLSalesTaxReturn.objErr.ErrorMessage, "Tax Return Filing", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, "Show", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
