/*
 * Runs a modal lookup: the caller fills dtDataSearch (and, when needed, ColumnWidth, GridColumns
 * and dlgListMstr), shows the form, then reads the result fields after it hides. Load clears the
 * results, builds the custom columns when given, binds a filtered DataView and sizes the standard
 * columns. Every change to the search text rebinds through SearchList. Enter in the box or the
 * grid, or a double click on a row, ends in SelectRow, which copies the current row and sets
 * DialogResult to OK. SearchList always reads whatever table dtDataSearch holds at that moment, so
 * an F5 reload is picked up by the next rebind.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using BasicTools.BLL;
using BasicTools.BOL;

namespace BasicTools.UIL
{
    /// <summary>
    /// Modal master search over one list: dtDataSearch holds NameColumn and NumberColumn, and
    /// where present CodeColumn and RemarksColumn. Typing narrows the list by name, Enter or a
    /// double click picks the row into lngMstrNumber, strMstrString, strCodeString and
    /// strRemarkString, Escape leaves lngMstrNumber at 0, F5 reloads the list via dlgListMstr.
    /// </summary>
    public partial class frmSearchPopup : Form
    {
        /// <summary>
        /// Result fields read by the caller after the form hides. Load clears all four, and
        /// SelectRow fills all four together, so lngMstrNumber stays 0 unless a row was picked.
        /// </summary>
        public string strMstrString = "";
        public string strCodeString = "";
        public string strRemarkString = "";
        public long lngMstrNumber;
        /// <summary>
        /// The table's columns, not the grid's, decide what SearchList can filter and what
        /// SelectRow can read. It starts empty, so without a filled table the grid is left unbound.
        /// </summary>
        public DataTable dtDataSearch = new DataTable();
        public BasicTools.BLL.ShowMasterListing dlgListMstr;

        /// <summary>
        /// Name, code and remarks widths in percent of the list; 0 hides that column. When null
        /// the name takes what the code and remarks columns of the table leave.
        /// </summary>
        public LookupColumnWidth ColumnWidth { get; set; }

        /// <summary>
        /// Column definitions (UserControls.UIL.DGVColumn, which this part cannot name) that replace
        /// the four list columns: Name, Title, Width, Visible, Align and Format are read from each.
        /// </summary>
        public object[] GridColumns { get; set; }

        public frmSearchPopup()
        {
            InitializeComponent();
            // Only columns defined in the designer or by SetGridColumns are shown, and each finds
            // its data through DataPropertyName. Other table columns are in the bound view but get
            // no grid column.
            dgvSearch.AutoGenerateColumns = false;
        }

        private void frmSearchPopup_Load(object sender, EventArgs e)
        {
            try
            {
                lngMstrNumber = 0;
                strMstrString = "";
                strCodeString = "";
                strRemarkString = "";
                // Custom columns must exist before the first bind in SearchList. SetColumnWidth
                // runs last because it sizes the columns as the bind leaves them.
                if (GridColumns != null)
                {
                    SetGridColumns();
                }
                txtSearch.Text = "";
                SearchList();
                SetColumnWidth();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmSearchPopup_Shown(object sender, EventArgs e)
        {
            txtSearch.Focus();
        }

        /// <summary>
        /// Replaces every grid column with one per non-null entry of GridColumns, each read by
        /// property name through TypeDescriptor, so any object exposing those properties works. A
        /// missing property, or a Visible or Align value of the wrong type, throws; the loop stops
        /// there and keeps the columns already added.
        /// </summary>
        private void SetGridColumns()
        {
            DataGridViewTextBoxColumn dgvCol;
            PropertyDescriptorCollection pdcCol;
            byte bytFormat;
            try
            {
                dgvSearch.Columns.Clear();
                foreach (object objCol in GridColumns)
                {
                    if (objCol == null) continue;
                    pdcCol = TypeDescriptor.GetProperties(objCol);
                    dgvCol = new DataGridViewTextBoxColumn();
                    dgvCol.Name = BLCommon.UnboxString(pdcCol["Name"].GetValue(objCol), 250);
                    // Binding by the same name means each definition's Name must match a column of
                    // dtDataSearch for data to show.
                    dgvCol.DataPropertyName = dgvCol.Name;
                    dgvCol.HeaderText = BLCommon.UnboxString(pdcCol["Title"].GetValue(objCol), 250);
                    // A zero width (a hidden column) is kept at the grid's minimum, which refuses less.
                    dgvCol.Width = Math.Max(BLCommon.UnboxInteger(pdcCol["Width"].GetValue(objCol)), dgvCol.MinimumWidth);
                    dgvCol.Visible = (bool)pdcCol["Visible"].GetValue(objCol);
                    dgvCol.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)pdcCol["Align"].GetValue(objCol);
                    dgvCol.HeaderCell.Style.Alignment = dgvCol.DefaultCellStyle.Alignment;
                    // The grids' rule: 0 keeps the default format, 1 or 2 two decimals, 3 three, more four.
                    bytFormat = BLCommon.UnboxByte(pdcCol["Format"].GetValue(objCol));
                    if (bytFormat != 0)
                    {
                        // For example, Format 2 gives "0.00", 3 gives "0.000" and 5 gives
                        // "0.0000".
                        dgvCol.DefaultCellStyle.Format = bytFormat <= 2 ? "0.00" : bytFormat == 3 ? "0.000" : "0.0000";
                    }
                    dgvSearch.Columns.Add(dgvCol);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SetGridColumns", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sizes NameColumn, CodeColumn and RemarksColumn as percentages of the grid's client width
        /// less 20 pixels, each at least 5 pixels; it runs on Load and on every Resize so the split
        /// holds. Example: client width 420 and a table with CodeColumn only gives code 25, remarks
        /// 0 and name 75, so name 400*75/100 = 300, code 100, and remarks 5 and hidden.
        /// </summary>
        private void SetColumnWidth()
        {
            int intGridWidth = 0;
            LookupColumnWidth lcwWidth = ColumnWidth;
            try
            {
                // Custom definitions carry their own widths, and without the standard NameColumn
                // there is nothing to size.
                if (GridColumns != null || !dgvSearch.Columns.Contains("NameColumn"))
                {
                    return;
                }
                if (lcwWidth == null)
                {
                    lcwWidth = new LookupColumnWidth(0, HasColumn("CodeColumn") ? 25 : 0, HasColumn("RemarksColumn") ? 25 : 0);
                    // The name takes what is left: 100, 75 or 50, depending on which optional
                    // columns the table has.
                    lcwWidth.NameWidth = 100 - lcwWidth.CodeWidth - lcwWidth.RemarksWidth;
                }
                intGridWidth = dgvSearch.ClientSize.Width - 20;
                // Integer arithmetic truncates, e.g. 401*75/100 = 300. The floor of 5 keeps a 0
                // percent column at the grid's smallest allowed width.
                dgvSearch.Columns["NameColumn"].Width = Math.Max(intGridWidth * lcwWidth.NameWidth / 100, 5);
                dgvSearch.Columns["CodeColumn"].Width = Math.Max(intGridWidth * lcwWidth.CodeWidth / 100, 5);
                dgvSearch.Columns["RemarksColumn"].Width = Math.Max(intGridWidth * lcwWidth.RemarksWidth / 100, 5);
                // A 0 percent width hides the column; its width was still set above.
                dgvSearch.Columns["CodeColumn"].Visible = (lcwWidth.CodeWidth != 0);
                dgvSearch.Columns["RemarksColumn"].Visible = (lcwWidth.RemarksWidth != 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SetColumnWidth", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks the table, not the grid, so optional values are read only when the source
        /// supplies them; a null table counts as having none.
        /// </summary>
        private bool HasColumn(string strColumn)
        {
            return dtDataSearch != null && dtDataSearch.Columns.Contains(strColumn);
        }

        /// <summary>Shows the rows whose name matches the search text (BLGeneral.RowFilterCondition).</summary>
        private void SearchList()
        {
            DataView dvSearch;
            try
            {
                // Without a table or its NameColumn the grid is cleared instead of bound.
                if (dtDataSearch == null || !dtDataSearch.Columns.Contains("NameColumn"))
                {
                    dgvSearch.DataSource = null;
                    return;
                }
                // A new view on every call drops the previous filter, and rebinding resets the
                // grid's current row.
                dvSearch = new DataView(dtDataSearch);
                // Blank or all-space text shows every row; otherwise the filter expression from
                // BLGeneral.RowFilterCondition is used as it comes.
                if (txtSearch.Text.Trim() != "")
                {
                    dvSearch.RowFilter = BLGeneral.RowFilterCondition(txtSearch.Text, 1);
                }
                dgvSearch.DataSource = dvSearch;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchList", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Takes the current row into the result fields and closes the search.</summary>
        private void SelectRow()
        {
            DataRowView drvRow;
            try
            {
                // When no row is current, for example when the filter matches nothing, nothing is
                // picked and the form stays open.
                if (dgvSearch.CurrentRow == null || !(dgvSearch.CurrentRow.DataBoundItem is DataRowView))
                {
                    return;
                }
                drvRow = (DataRowView)dgvSearch.CurrentRow.DataBoundItem;
                // NumberColumn and NameColumn must be in the table, while CodeColumn and
                // RemarksColumn fall back to empty text.
                lngMstrNumber = BLCommon.UnboxLongInt(drvRow["NumberColumn"]);
                strMstrString = BLCommon.UnboxString(drvRow["NameColumn"], 250);
                strCodeString = HasColumn("CodeColumn") ? BLCommon.UnboxString(drvRow["CodeColumn"], 250) : "";
                strRemarkString = HasColumn("RemarksColumn") ? BLCommon.UnboxString(drvRow["RemarksColumn"], 250) : "";
                // Setting DialogResult before hiding gives the modal caller OK as the ShowDialog
                // result.
                this.DialogResult = DialogResult.OK;
                this.Hide();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SelectRow", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            SearchList();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            int intRow = 0;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // SuppressKeyPress keeps the Enter from going on to the text box as a key
                    // press.
                    e.SuppressKeyPress = true;
                    SelectRow();
                }
                else if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && dgvSearch.CurrentCell != null)
                {
                    // The arrows move through the list while typing stays in the search box.
                    intRow = dgvSearch.CurrentCell.RowIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                    // At either end the move is ignored (Up on row 0 gives -1 and stays put), but
                    // the key is still consumed below.
                    if (intRow >= 0 && intRow < dgvSearch.Rows.Count)
                    {
                        dgvSearch.CurrentCell = dgvSearch[dgvSearch.CurrentCell.ColumnIndex, intRow];
                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                SelectRow();
            }
        }

        private void dgvSearch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header double click, which picks nothing.
            if (e.RowIndex >= 0)
            {
                SelectRow();
            }
        }

        private void frmSearchPopup_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape ends with Cancel and a zero number, which tells the caller nothing
                    // was picked.
                    lngMstrNumber = 0;
                    strMstrString = "";
                    this.DialogResult = DialogResult.Cancel;
                    this.Hide();
                }
                else if (e.KeyCode == Keys.F5 && dlgListMstr != null)
                {
                    // The delegate's table replaces the list and the current search text is
                    // applied to it. A null result leaves the grid unbound through SearchList's
                    // check.
                    dtDataSearch = dlgListMstr();
                    SearchList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FRM KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmSearchPopup_Resize(object sender, EventArgs e)
        {
            SetColumnWidth();
        }
    }
}
