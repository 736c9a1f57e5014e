/*
 * Runs a transaction search dialog. Load fixes the date range, the type list and the listing
 * routine. Show builds a BOTransSearch from the header fields and binds what that routine returns
 * to the grid. OK or a double-click reads the hidden TransHeadNumber of the current row into
 * lngHeadNumber and closes the form. The caller passes boHead through the constructor and may set
 * dlgListTrans before the form loads, because Load fills dlgListTrans only while it is still null.
 * Pressing Enter runs Show, not OK, since AcceptButton is btnShow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using TransTools.BLL;
using TransTools.BOL;

namespace TransTools.UIL
{
    /// <summary>
    /// Transaction search: lists the transactions of one type by number, date and ledger, and
    /// hands back the head number of the row picked (lngHeadNumber; 0 when closed without a pick).
    /// The caller gives the kind of transaction (boHead) and the module's listing (dlgListTrans);
    /// without them the type is chosen here and ListTransactions lists.
    /// </summary>
    public partial class frmSearchTransaction : Form
    {
        /// <summary>
        /// Stays at its default 0 unless SelectHeadValue reads a row, so the caller can tell a pick
        /// from a cancel.
        /// </summary>
        public long lngHeadNumber;
        /// <summary>
        /// btnShow_Click calls this with the filled search object, and the grid shows the DataTable
        /// it returns.
        /// </summary>
        public ShowTransListing dlgListTrans;
        /// <summary>
        /// Null when the form stands alone. Then the type comes from the combo and the search
        /// carries no table names.
        /// </summary>
        BOTransHead boHead;
        /// <summary>
        /// Rebuilt on every Show click, so no field from an earlier search carries over.
        /// </summary>
        BOTransSearch boSearch;

        public frmSearchTransaction()
        {
            InitializeComponent();
        }

        public frmSearchTransaction(BOTransHead boHead)
        {
            InitializeComponent();
            this.boHead = boHead;
        }

        private void frmSearchTransaction_Load(object sender, EventArgs e)
        {
            try
            {
                // Starts the range at the year start only when that value lies after the picker's
                // MinDate; otherwise both pickers start at today.
                dtpTranStart.Value = BOGlobal.DateYearStart > dtpTranStart.MinDate ? BOGlobal.DateYearStart : DateTime.Today;
                dtpTranStop.Value = DateTime.Today;
                cboTransType.DisplayMember = "NameColumn";
                cboTransType.ValueMember = "NumberColumn";
                if (boHead == null)
                {
                    // Started on its own: connect with the saved settings; any configured
                    // transaction type can be searched.
                    if (!DataAccess.BLL.BLDataAccess.DataConnection())
                    {
                        MessageBox.Show(DataAccess.BLL.BLDataAccess.objErr.ErrorMessage, "Database Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // As the other programs do: the settings screen, then the connection again.
                        DataAccess.BLL.BLDataAccess.DatabaseSettings();
                        DataAccess.BLL.BLDataAccess.DataConnection();
                    }
                    // Group 0 is passed here, while frmSeriesNextNumber passes its TransTypeGroup
                    // to the same call.
                    cboTransType.DataSource = new BLTransHead().ListConfigTransactions(0);
                }
                else
                {
                    // boHead fixes the type, so the combo stays disabled and is never given a data
                    // source.
                    cboTransType.Enabled = false;
                    Text = "Search " + boHead.TransactionName;
                }
                if (dlgListTrans == null)
                {
                    // A standalone search uses this form's own SQL listing. With a boHead,
                    // BLTransHead.SearchDetails lists, using the table names that btnShow_Click
                    // copies into the search.
                    dlgListTrans = boHead == null ? new ShowTransListing(ListTransactions) : new ShowTransListing(new BLTransHead().SearchDetails);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                if (boHead != null)
                {
                    // The table names are copied so that the listing can query the tables of this
                    // transaction kind.
                    boSearch = new BOTransSearch(boHead.TransTypeNumber);
                    boSearch.TransactionTableName = boHead.TransactionTableName;
                    boSearch.TransDetailsTableName = boHead.TransDetailsTableName;
                    boSearch.TransServiceTableName = boHead.TransServiceTableName;
                }
                else
                {
                    boSearch = new BOTransSearch(BLCommon.UnboxInteger(cboTransType.SelectedValue));
                }
                // ListTransactions adds the number condition only when this value is not 0.
                boSearch.TransKeyNumber = BLCommon.UnboxLongInt(txtTransNumber.Text);
                boSearch.DateCondition = chkDateCheck.Checked;
                boSearch.StartDate = dtpTranStart.Value;
                boSearch.StopDate = dtpTranStop.Value;
                // The ledger text goes through UnboxString with 250, and the ledger filter is
                // enabled only when the result is not empty.
                boSearch.FilterLedger = BLCommon.UnboxString(txtFilterLedger.Text, 250);
                boSearch.FilterEnabled = !string.IsNullOrEmpty(boSearch.FilterLedger);

                Cursor.Current = Cursors.WaitCursor;
                // The finally block resets the wait cursor even when the listing throws.
                dgvSearch.DataSource = dlgListTrans(boSearch);
                if (dgvSearch.Columns.Contains("TransHeadNumber"))
                {
                    // The column stays in the data because SelectHeadValue reads the head number
                    // from it; it is only hidden from view.
                    dgvSearch.Columns["TransHeadNumber"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Show", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            SelectHeadValue();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgvSearch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SelectHeadValue();
        }

        /// <summary>
        /// The listing used when no module hands one in: the rows of the chosen type in the head
        /// table that DATransHead names for it, by number, period and the name of a ledger it posts to.
        /// </summary>
        private DataTable ListTransactions(BOTransSearch boSearch)
        {
            BOTransTable boTable = new BOTransTable { TransTypeNumber = boSearch.TransTypeNumber };
            // When no head table is found for the type, an empty table is returned, which clears
            // the grid instead of leaving old rows.
            if (!new TransTools.DAL.DATransHead().TransactionHeadTableName(ref boTable)) return new DataTable();
            List<object> lstValues = new List<object>();
            // WHERE (1 = 1) lets every optional condition be appended with AND. Each parameter is
            // named by its index in lstValues. With a shared table, number 25 and the date box
            // ticked, the list is type, 25, start, stop, and the conditions use @p0, @p1, @p2 and
            // @p3.
            string strQuery = "SELECT TransHeadNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount FROM " + boTable.TransactionTableName + " WHERE (1 = 1)";
            // A table shared by several types must be narrowed to the chosen type.
            if (boTable.CommonTransTypeTable) { lstValues.Add(boSearch.TransTypeNumber); strQuery += " AND (TransTypeNumber = @p" + (lstValues.Count - 1) + ")"; }
            if (boSearch.TransKeyNumber != 0) { lstValues.Add(boSearch.TransKeyNumber); strQuery += " AND (TransactionNumber = @p" + (lstValues.Count - 1) + ")"; }
            // The time of day is dropped and BETWEEN includes both ends, so transactions on the
            // stop date itself are listed.
            if (boSearch.DateCondition) { lstValues.Add(boSearch.StartDate.Date); lstValues.Add(boSearch.StopDate.Date); strQuery += " AND (TransactionDate BETWEEN @p" + (lstValues.Count - 2) + " AND @p" + (lstValues.Count - 1) + ")"; }
            // Keeps heads that have an AccTransaction row of the same type whose book or head
            // ledger name contains the text anywhere; the % on both sides make LIKE match inside
            // the name. The type is added again as its own parameter.
            if (boSearch.FilterEnabled) { lstValues.Add(boSearch.TransTypeNumber); lstValues.Add("%" + boSearch.FilterLedger + "%"); strQuery += " AND (TransHeadNumber IN (SELECT AccTransaction.TransHeadNumber FROM AccTransaction INNER JOIN MstrLedger ON (MstrLedger.LedgerNumber = AccTransaction.LedgerNumberBook OR MstrLedger.LedgerNumber = AccTransaction.LedgerNumberHead) WHERE (AccTransaction.TransTypeNumber = @p" + (lstValues.Count - 2) + ") AND (MstrLedger.LedgerName LIKE @p" + (lstValues.Count - 1) + ")))"; }
            // Rows are ordered by date, then by number within a date.
            return DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery + " ORDER BY TransactionDate, TransactionNumber", lstValues);
        }

        /// <summary>
        /// The head number comes from the row's TransHeadNumber column.
        /// </summary>
        private void SelectHeadValue()
        {
            try
            {
                // Before any Show click the grid has no such column, so OK only brings up the
                // prompt.
                if (dgvSearch.CurrentRow == null || !dgvSearch.Columns.Contains("TransHeadNumber"))
                {
                    MessageBox.Show("Please select one transaction", "Accept", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Close runs only after the value is read, so a failed read leaves the form open
                // with lngHeadNumber unchanged.
                lngHeadNumber = BLCommon.UnboxLongInt(dgvSearch.CurrentRow.Cells["TransHeadNumber"].Value);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Accept", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
