/*
 * Lets the user list transactions from a chosen source and return one of them to the caller. The
 * caller fills the public fields dtSeries, intSeriesDefault, intTransTypeNumber and dlgListTrans.
 * The constructor binds the server and transaction-type lists, and each activation rebinds the
 * series list and reselects the defaults. Show packs the filter controls into a BOTransSearch and
 * passes it to dlgListTrans, whose DataTable fills the grid. OK, a double-click or Ctrl+Enter
 * stores the chosen row's head number and the search's server in lngHeadNumber and
 * intServerNumber, then closes the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using MasterTools.BLL;
using TransTools.BLL;
using TransTools.BOL;
using UserControls.UIL;
namespace Inventory.UIL
{
    public partial class frmImportTransaction : Form
    {

        /// <summary>
        /// Clear reports its own errors in a message box, so this silent catch in practice only
        /// covers InitializeComponent.
        /// </summary>
        public frmImportTransaction()
        {
            try
            {
                InitializeComponent();
                FormInitialize();
            }
            catch (Exception)
            {
            }
        }
        public void FormInitialize()
        {
            try
            {
                Clear();
            }
            catch (Exception)
            {
            }
        }
        private void Clear()
        {
            try
            {
                // Both dates start at the same day, so a fresh search with the date filter on
                // covers a single day.
                dtpTranStart.Value = BOGlobal.DateToday;
                dtpTranStop.Value = BOGlobal.DateToday;
                dgvSearch.EnableHeadersVisualStyles = false;
                dgvSearch.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                cboDataServers.DataSource = BLDataAccess.SearchDataServers();
                // Leaves no server chosen until the user picks one.
                cboDataServers.SelectedIndex = -1;
                // With auto-generation off, a bound table shows only the eight designed columns,
                // matched by DataPropertyName; extra table columns are not added.
                dgvSearch.AutoGenerateColumns = false;
                // Index 7 is TransactionAmount in the designer's column order, so reordering the
                // columns moves this right alignment to another column.
                dgvSearch.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvSearch.Columns[7].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvSearch.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
                cboTransType.DataSource = BLMaster.EnumToDataTable(typeof(eTransInventory));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Filter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on every activation, not once. Returning to the form rebinds dtSeries and restores
        /// intSeriesDefault and intTransTypeNumber, discarding the user's earlier picks in those
        /// two lists.
        /// </summary>
        private void frmSearchTransaction_Activated(object sender, EventArgs e)
        {
            try
            {
                txtTransNumber.Focus();
                cboSeries.SelectedIndex = -1; cboTransType.SelectedIndex = -1;
                cboSeries.DataSource = dtSeries;
                // Setting SelectedValue is skipped when dtSeries has no rows.
                if (cboSeries.Items.Count > 0) { cboSeries.SelectedValue = intSeriesDefault; }                
                cboTransType.SelectedValue = intTransTypeNumber;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Read by the caller after the form closes; only SelectHeadValue sets lngHeadNumber and
        /// intServerNumber.
        /// </summary>
        public long lngHeadNumber;
        public int intServerNumber;
        public int intSeriesDefault;
        public int intTransTypeNumber;
        /// <summary>
        /// Show calls this with the filled search, and the grid's rows come only from the table it
        /// returns, so it must be assigned before Show is pressed.
        /// </summary>
        public ImportTransListing dlgListTrans;
        /// <summary>
        /// Keeps the last search so SelectHeadValue can report the server the listed rows came
        /// from.
        /// </summary>
        BOTransSearch boSearch;
        private void btnShow_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            try
            { 
                // A value of 0 counts as no type chosen and stops the search before anything is
                // queried.
                intTransTypeNumber = cboTransType.SelectedValue.UnboxInteger();
                if(intTransTypeNumber == 0)
                {
                    MessageBox.Show("Please select a transaction type", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboTransType.Focus(); return;
                }
                boSearch = new BOTransSearch(intTransTypeNumber);
                boSearch.FilterEnabled = true;
                boSearch.StartDate = dtpTranStart.Value;
                boSearch.StopDate = dtpTranStop.Value;
                boSearch.TransTypeImport = intTransTypeNumber;
                boSearch.DateCondition = chkDateCheck.Checked;
                boSearch.TransKeyNumber = txtTransNumber.Text.UnboxLongInt();
                boSearch.ServerNumber = cboDataServers.SelectedValue.UnboxInteger();
                boSearch.FilterLedger = txtFilterLedger.Text.UnboxString(250);
                boSearch.SeriesNumber = cboSeries.SelectedValue.UnboxInteger();
                // The checkbox means "show all", so the flag is its inverse: unchecked leaves
                // already imported transactions out.
                boSearch.ExcludeImported = !chkIncludeImported.Checked;
                // The wait cursor is reset in finally even when the delegate throws.
                Cursor.Current = Cursors.WaitCursor;
                dt = dlgListTrans(boSearch); 
                dgvSearch.DataSource = dt;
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
            try
            {
                // Only checks that the grid has rows; SelectHeadValue then demands exactly one
                // selected row.
                if (dgvSearch.RowCount > 0)
                {
                    SelectHeadValue();
                }
                else
                {
                    MessageBox.Show("No transactions listed or no number entered", "Accept", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Accept", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog; lngHeadNumber keeps whatever value it held before.
            Close();
        }
        /// <summary>
        /// The clicked cell is not read; the grid's selected row decides the result, and full-row
        /// selection makes that the double-clicked row.
        /// </summary>
        private void dgvSearch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                SelectHeadValue();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Filter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void SelectHeadValue()
        {
            try
            {
                // MultiSelect is off and selection is by full row, so the count is 0 or 1, and 0
                // shows the prompt.
                if (dgvSearch.SelectedRows.Count == 1)
                {
                    // TransHeadNumber is hidden but still bound, so its cell carries the head
                    // number of the selected row.
                    lngHeadNumber = dgvSearch.SelectedRows[0].Cells["TransHeadNumber"].Value.UnboxLongInt();
                    // The server is read from boSearch, so it is the one the listed rows came from.
                    intServerNumber = boSearch.ServerNumber;
                    // Closing a dialog keeps the instance alive, so the caller can still read
                    // lngHeadNumber and intServerNumber (Mono leaves other windows disabled after a
                    // hidden dialog).
                    Close();
                }
                else
                {
                    MessageBox.Show("Please select one row or enter the transaction number", "Accept", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception)
            {
            }
        }

        private void txtTransNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Enter acts as Tab, moving focus along the tab order: start date (8), stop date (9), then
        /// the Field checkbox (10).
        /// </summary>
        private void dtpTranStart_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SendKeys.Send("{Tab}");
                }
            }
            catch (Exception)
            {
            }
        }

        private void dtpTranStop_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SendKeys.Send("{Tab}");
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Builds tab-separated text from the visible columns: a header line, then one line per
        /// row, with null cells left empty. Each line ends in a tab that Substring drops before the
        /// newline, so headers SlNo and Series become SlNo, tab, Series. The hidden TransHeadNumber
        /// column is left out.
        /// </summary>
        private void btnCopyData_Click(object sender, EventArgs e)
        {
            string s = "";
            DataGridViewColumn dgvCurColumn;
            DataObject d = new DataObject();
            try
            {
                dgvSearch.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                dgvCurColumn = dgvSearch.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                do
                {
                    s += dgvCurColumn.HeaderText + char.ConvertFromUtf32(9);
                    dgvCurColumn = dgvSearch.Columns.GetNextColumn(dgvCurColumn, DataGridViewElementStates.Visible, DataGridViewElementStates.None);
                } while (dgvCurColumn != null);
                s = s.Substring(0, s.Length - 1);
                s += System.Environment.NewLine;      // Add newline.
                foreach (DataGridViewRow dgvCurRow in dgvSearch.Rows)
                {
                    dgvCurColumn = dgvSearch.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                    do
                    {
                        if (dgvCurRow.Cells[dgvCurColumn.Index].Value != null)
                        {
                            s += dgvCurRow.Cells[dgvCurColumn.Index].Value.ToString();
                        }
                        s += char.ConvertFromUtf32(9);
                        dgvCurColumn = dgvSearch.Columns.GetNextColumn(dgvCurColumn, DataGridViewElementStates.Visible, DataGridViewElementStates.None);
                    } while (dgvCurColumn != null);
                    s = s.Substring(0, s.Length - 1);
                    s += System.Environment.NewLine;      // Add newline.
                }
                d.SetText(s);
                // Passing true keeps the text on the clipboard after the application exits.
                // Clipboard failures raise ExternalException, which the catch ignores.
                Clipboard.SetDataObject(d, true);
            }
            catch (ExternalException)
            {
            }
        }

        private void txtTransNumber_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                // Enter runs Show and Ctrl+Enter runs OK, so a number can be typed, listed and
                // accepted without the mouse.
                if (e.KeyCode == Keys.Return)
                {
                    if (e.Control)
                    {
                        btnSubmit_Click(sender, e);
                    }
                    else
                    {
                        btnShow_Click(sender, e);
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // Up and Down move the grid's current cell one row, within bounds, while focus
                    // stays in the text box. With an empty grid there is no current cell, and the
                    // resulting exception is ignored.
                    if (dgvSearch.CurrentCell.RowIndex < dgvSearch.Rows.Count - 1)
                    {
                        dgvSearch.CurrentCell = dgvSearch[dgvSearch.CurrentCell.ColumnIndex, dgvSearch.CurrentCell.RowIndex + 1];

                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (dgvSearch.CurrentCell.RowIndex >= 1)
                    {
                        dgvSearch.CurrentCell = dgvSearch[dgvSearch.CurrentCell.ColumnIndex, dgvSearch.CurrentCell.RowIndex - 1];
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
