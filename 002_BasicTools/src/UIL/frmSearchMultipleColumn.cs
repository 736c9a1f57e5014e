/*
 * Serves as a lookup dialog for picking one record from a caller-supplied DataTable. The caller
 * fills dtDataSearch, and optionally ColumnWidth, before the form loads. A single editable row in
 * dgvSearchText sits above the read-only results grid dgvSearch. Each keystroke in that row is
 * committed at once, which rebuilds a DataView RowFilter that ANDs LIKE clauses over the six text
 * columns. Enter, double-click or Submit copies the number, name and code of the selected row into
 * public fields and closes the form, while Escape or Cancel hides it and clears the number and
 * name.
 */
using BasicTools.BLL;
using BasicTools.BOL;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace BasicTools.UIL
{
    /// <summary>
    /// this form accept multiple search fields at a time and filter the master table. then show result on dataGridview.
    /// Use for search person from database
    /// </summary>
    public partial class frmSearchMultipleColumn : Form
    {
        #region Variable 
        /// <summary>
        /// variable contain column number of field which column selected from obj searchTextbox
        /// </summary>
        public byte SearchColumn = 1;
        /// <summary>
        /// variable contain name of selected element
        /// </summary>
        public string strMstrString = "";
        /// <summary>
        /// variable contain code of selected element
        /// </summary>
        public string strCodeString = "";
        /// <summary>
        /// variable contain MStr Pk number of selected element
        /// </summary>
        public long lngMstrNumber;
        /// <summary>
        /// variable contain table for rowfilter
        /// </summary>
        public DataTable dtDataSearch = new DataTable();
        /// <summary>
        /// variable used to begin above and below keys search
        /// </summary>
        private bool blnBeginSearch;
        #endregion
        public BasicTools.BLL.ShowMasterListing dlgListMstr;
        /// <summary>
        /// When null, column widths are computed as percentages of the form width; when set, its
        /// widths are applied as given, and a zero width hides that column in both grids.
        /// </summary>
        public LookupColumnWidthMultiple ColumnWidth { get; set; }
        public frmSearchMultipleColumn()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Set datagridview autogenerate and show master list
        /// </summary>
        private void frmSearchMultipleColumn_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns are bound by DataPropertyName, so the table must use the names
                // NameColumn, CodeColumn, HouseColumn, PlaceColumn, PhoneColumn, GroupColumn and
                // NumberColumn.
                dgvSearch.AutoGenerateColumns = false;
                dgvSearchText.AutoGenerateColumns = false;
                // Adds the one row that holds the per-column filter text; RowFilterCondition reads
                // row 0 only.
                dgvSearchText.Rows.Add(1);
                ShowMasterList();
                // Until this flag is set, the CellValueChanged and CurrentCellDirtyStateChanged
                // handlers do nothing, so setup before this point triggers no filtering or
                // commits.
                blnBeginSearch = true;
                // Group is hidden by default; SetColumnWidth below shows it again when GroupWidth
                // is nonzero.
                dgvSearch.Columns["GroupColumn"].Visible = false;
                if (ColumnWidth != null)
                {
                    SetColumnWidth();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Change width of datagridview column at form size changing
        /// </summary>
        private void frmSearchMultipleColumn_ResizeEnd(object sender, EventArgs e)
        {
            try
            {
                if (ColumnWidth == null)
                {
                    // Each width assignment raises dgvSearch_ColumnWidthChanged, which carries the
                    // new width to the filter row.
                    ChangeColumnWidth();

                }
                else
                {
                    SetColumnWidth();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FRM ResizeEnd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void frmSearchMultipleColumn_Shown(object sender, EventArgs e)
        {
            try
            {
                dgvSearchText.Focus();
                // Column 1 of the filter row is the Name filter, since column 0 only mirrors the
                // serial number column.
                dgvSearchText.CurrentCell = dgvSearchText[1, 0];
                // Passing true selects any existing text, so typing replaces it.
                dgvSearchText.BeginEdit(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FRM Shown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// add serial number column to the master table if missing and show it in the grid
        /// </summary>
        public void ShowMasterList()
        {
            long lngSlNumber = 1;
            try
            {
                // The Contains check means repeated calls neither add the column twice nor
                // renumber the rows.
                if (dtDataSearch != null && !dtDataSearch.Columns.Contains("SlNumber"))
                {
                    dtDataSearch.Columns.Add("SlNumber", typeof(long));
                    // Rows are numbered 1, 2, 3 and so on, in the order Select() returns them, for
                    // example 1 to 3 for a three-row table.
                    dtDataSearch.Select().ToList().ForEach(rw =>
                    {
                        rw["SlNumber"] = lngSlNumber++;
                    });

                }
                // Binds the unfiltered table; SearchColumnValues later replaces this source with a
                // filtered DataView.
                dgvSearch.DataSource = dtDataSearch;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Show", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// save selected item number, name and code in variables and hide form
        /// if no element selected or selected element number is null, show warning message
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Exactly one selected row is required, and it must carry a value in the hidden
                // NumberColumn.
                if (dgvSearch.SelectedRows.Count == 0)
                {
                    MessageBox.Show("Please select a master record", "No Row Selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (dgvSearch.SelectedRows.Count == 1)
                {
                    // Convert.ToString turns null and DBNull into an empty string, so rows without
                    // a number are caught here.
                    if (string.IsNullOrEmpty(Convert.ToString(dgvSearch.SelectedRows[0].Cells["NumberColumn"].Value)))
                    {
                        MessageBox.Show("Please select any one record having master information", "Null Value Row Selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // These public fields are what the caller reads once the dialog closes.
                        lngMstrNumber = Convert.ToInt64(dgvSearch.SelectedRows[0].Cells["NumberColumn"].Value);
                        strMstrString = Convert.ToString(dgvSearch.SelectedRows[0].Cells["NameColumn"].Value);
                        strCodeString = Convert.ToString(dgvSearch.SelectedRows[0].Cells["CodeColumn"].Value);
                        // Closing a dialog keeps the form alive so the caller can still read the
                        // number, name and code fields (Mono leaves the other windows disabled
                        // when a dialog is only hidden).
                        Close();
                    }
                }
                else
                {
                    MessageBox.Show("Please select any one record", "No Row Selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Call btn Submit click
        /// </summary>
        private void dgvSearch_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Goes through the same selection checks as the Submit button.
                btnSubmit_Click(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV DoubleClick", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// hide form, then reset selected number and name
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Hide();
                // Resetting to 0 and empty tells the caller that nothing was chosen.
                lngMstrNumber = 0;
                strMstrString = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void SearchColumnValues()
        {
            string strCondition = "";
            // The view wraps the table without changing it, so clearing the filter brings back
            // every row.
            DataView dv = new DataView(dtDataSearch);
            try
            {
                BLCommon.UnboxString(dgvSearchText.CurrentCell.Value, 250);
                // With no table or no rows, the grid keeps its current source and no filter is
                // applied.
                if (dtDataSearch == null)
                {
                    return;
                }
                else if (dtDataSearch.Rows.Count == 0)
                {
                    return;
                }

                strCondition = RowFilterCondition();
                dv.RowFilter = strCondition;
                // Rebinding to the view swaps the grid to the filtered rows; an empty condition
                // shows all rows.
                dgvSearch.DataSource = dv;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchColumnValues", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// set width of columns according to form width
        /// </summary>
        private void ChangeColumnWidth()
        {
            int intGridWidth = 940;
            try
            {
                // Keeps 40 pixels for borders and scrollbar; the shares 4+32+11+16+16+21 add up to
                // 100 percent.
                intGridWidth = this.Width - 40;

                // Integer arithmetic truncates; a 980 pixel form gives 940 and widths of 37, 300,
                // 103, 150, 150 and 197, for 937 in total.
                dgvSearch.Columns["SlNumber"].Width = intGridWidth * 4 / 100;
                dgvSearch.Columns["NameColumn"].Width = intGridWidth * 32 / 100;
                dgvSearch.Columns["CodeColumn"].Width = intGridWidth * 11 / 100;
                dgvSearch.Columns["HouseColumn"].Width = intGridWidth * 16 / 100;
                dgvSearch.Columns["PlaceColumn"].Width = intGridWidth * 16 / 100;
                dgvSearch.Columns["PhoneColumn"].Width = intGridWidth * 21 / 100;
                // Group gets no share of the width and is hidden in both grids.
                dgvSearch.Columns["GroupColumn"].Width = 0;
                dgvSearch.Columns["GroupColumn"].Visible = false;
                dgvSearchText.Columns["dgvColSearchGroup"].Width = 0;
                dgvSearchText.Columns["dgvColSearchGroup"].Visible = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ChangeColumnWidth", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void SetColumnWidth()
        {
            try
            {
                // The serial number column stays at 40 pixels whatever ColumnWidth holds.
                dgvSearch.Columns["SlNumber"].Width = 40;
                dgvSearch.Columns["NameColumn"].Width = ColumnWidth.NameWidth;
                dgvSearch.Columns["CodeColumn"].Width = ColumnWidth.CodeWidth;
                dgvSearch.Columns["HouseColumn"].Width = ColumnWidth.HouseWidth;
                dgvSearch.Columns["PlaceColumn"].Width = ColumnWidth.PlaceWidth;
                dgvSearch.Columns["PhoneColumn"].Width = ColumnWidth.PhoneWidth;
                dgvSearch.Columns["GroupColumn"].Width = ColumnWidth.GroupWidth;
                // Only these four filter columns are set directly; Name and Code reach the filter
                // row through the ColumnWidthChanged handler.
                dgvSearchText.Columns["dgvColSearchHouse"].Width = ColumnWidth.HouseWidth;
                dgvSearchText.Columns["dgvColSearchPlace"].Width = ColumnWidth.PlaceWidth;
                dgvSearchText.Columns["dgvColSearchPhone"].Width = ColumnWidth.PhoneWidth;
                dgvSearchText.Columns["dgvColSearchGroup"].Width = ColumnWidth.GroupWidth;
                // A width of zero in ColumnWidth is the signal to hide the matching column in both
                // grids.
                dgvSearch.Columns["HouseColumn"].Visible = (ColumnWidth.HouseWidth != 0);
                dgvSearch.Columns["PlaceColumn"].Visible = (ColumnWidth.PlaceWidth != 0);
                dgvSearch.Columns["PhoneColumn"].Visible = (ColumnWidth.PhoneWidth != 0);
                dgvSearch.Columns["GroupColumn"].Visible = (ColumnWidth.GroupWidth != 0);
                dgvSearchText.Columns["dgvColSearchHouse"].Visible = (ColumnWidth.HouseWidth != 0);
                dgvSearchText.Columns["dgvColSearchPlace"].Visible = (ColumnWidth.PlaceWidth != 0);
                dgvSearchText.Columns["dgvColSearchPhone"].Visible = (ColumnWidth.PhoneWidth != 0);
                dgvSearchText.Columns["dgvColSearchGroup"].Visible = (ColumnWidth.GroupWidth != 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SetColumnWidth", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region Filter condition Present
        /// <summary>
        /// Builds a DataView RowFilter expression from the six filter cells, column 1 (Name)
        /// through column 6 (Group), joining every word clause of every column with AND.
        /// </summary>
        public string RowFilterCondition()
        {
            int intMatchMode = 1, intMaxIndex = 0, j, k;
            string[] words;
            string strFilterText = "", strCondition = "";
            string[] strSpace = { " " };
            string strColName = "NameColumn";
            try
            {
                // Starts at 1 so the serial number filter cell in column 0 is never used.
                for (int i = 1; i < 7; i++)
                {
                    //////////////////Column assign
                    if (i == 1)
                    {
                        strColName = "NameColumn";
                    }
                    else if (i == 2)
                    {
                        strColName = "CodeColumn";
                    }
                    else if (i == 3)
                    {
                        strColName = "HouseColumn";
                    }
                    else if (i == 4)
                    {
                        strColName = "PlaceColumn";
                    }
                    else if (i == 5)
                    {
                        strColName = "PhoneColumn";
                    }
                    else if (i == 6)
                    {
                        strColName = "GroupColumn";
                    }
                    else 
                    {
                        strColName = "NameColumn";
                    }
                    ///////////////////after value
                    intMatchMode = 1;
                    strFilterText = "";
                    if (dgvSearchText[i, 0].Value != null)
                    {
                        strFilterText = dgvSearchText[i, 0].Value.ToString();
                    }
                    // Only text longer than one character that starts with a space switches to
                    // contains mode, so a lone space stays in prefix mode.
                    if (strFilterText.Length > 1)
                    {
                        if (strFilterText.Substring(0, 1) == " ")
                        {
                            intMatchMode = 2;
                        }
                    }
                    // Single quotes would end the quoted LIKE literal, so they are swapped for
                    // backticks, and question marks are removed.
                    strFilterText = strFilterText.Replace("'", "`");
                    strFilterText = strFilterText.Replace("?", "");
                    // RemoveEmptyEntries drops the spaces between words; the limit of 5 leaves any
                    // text after the fourth word together as the fifth entry.
                    words = strFilterText.Split(strSpace, 5, StringSplitOptions.RemoveEmptyEntries);
                    // Empty text yields no words, so the upper bound is -1, the loops below do not
                    // run and that column adds no clause.
                    intMaxIndex = words.GetUpperBound(0);
                    if (intMatchMode == 1)
                    {
                        for (j = 0; j <= intMaxIndex; j++)
                        {
                            if (j == 0)
                            {
                                // The first word must start the column value; later words must
                                // start a word after a space, so "jo sm" on Name gives NameColumn
                                // LIKE 'jo%' AND NameColumn LIKE '% sm%'.
                                strCondition = strCondition + strColName + " LIKE '" + words[j].Trim() + "%'";
                            }
                            else
                            {
                                strCondition = strCondition + strColName + " LIKE '% " + words[j].Trim() + "%'";
                            }
                            strCondition = strCondition + " AND ";
                        }
                    }
                    else
                    {
                        for (k = 0; k <= intMaxIndex; k++)
                        {
                            // In contains mode each word may appear anywhere, so " sm" gives
                            // NameColumn LIKE '%sm%'.
                            strCondition = strCondition + strColName + " LIKE '%" + words[k].Trim() + "%'";
                            strCondition = strCondition + " AND ";
                        }
                    }
                }
                if (strCondition.Length > 4)
                {
                    // Removes the last four characters, "AND ", of the final " AND ", leaving one
                    // trailing space, which the filter parser accepts.
                    strCondition = strCondition.Substring(0, strCondition.Length - 4);
                }
                return strCondition;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "RowFilterCondition", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // An empty string, when used as RowFilter, shows every row.
                return "";
            }
        }
        #endregion


        private void dgvSearch_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The two grids share column order for their first seven columns, so copying by
                // index keeps each filter cell above its result column; the Count check skips the
                // extra hidden NumberColumn.
                if (dgvSearchText.Columns.Count > e.Column.Index)
                {
                    dgvSearchText.Columns[e.Column.Index].Width = dgvSearch.Columns[e.Column.Index].Width;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV ColumnWidthChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void dgvSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down move through the results while the focus stays in the filter row,
                // keeping the same column and stopping at the first and last rows.
                if (e.KeyCode == Keys.Down)
                {
                    if (dgvSearch.CurrentCell != null && dgvSearch.CurrentCell.RowIndex < dgvSearch.Rows.Count - 1)
                    {
                        dgvSearch.CurrentCell = dgvSearch[dgvSearch.CurrentCell.ColumnIndex, dgvSearch.CurrentCell.RowIndex + 1];
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (dgvSearch.CurrentCell != null && dgvSearch.CurrentCell.RowIndex >= 1)
                    {
                        dgvSearch.CurrentCell = dgvSearch[dgvSearch.CurrentCell.ColumnIndex, dgvSearch.CurrentCell.RowIndex - 1];
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    btnCancel_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    // Because dgvSearch uses full-row selection, the row moved to with the arrow
                    // keys is the selected row that Submit reads.
                    btnSubmit_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void dgvSearchText_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Runs once per committed edit, so the results update as the user types.
                if (blnBeginSearch)
                {
                    SearchColumnValues();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV CellValueChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void dgvSearchText_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {

                if (blnBeginSearch)
                {
                    // Committing on every dirty change makes CellValueChanged fire for each
                    // keystroke rather than only when the cell is left, so filtering is live.
                    dgvSearchText.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV CurrentCellDirtyStateChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void dgvSearchText_Leave(object sender, EventArgs e)
        {
            try
            {
                // A white selection colour keeps the filter cells from looking selected while
                // focus is in the results grid.
                dgvSearchText.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV Leave", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void dgvSearchText_Enter(object sender, EventArgs e)
        {
            try
            {
                // Restores the normal highlight while the user is typing in the filter row.
                dgvSearchText.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV Enter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
