/*
 * Wraps a main data grid between a one-row filter grid above and a totals grid below, and keeps
 * all three in column step. Setting GridColumns builds matching columns in the two side grids and
 * binds each main-grid column to its source field, while ReportSource holds the unfiltered table
 * that every filter pass starts from. Editing the filter row builds a filtered copy, rebinds the
 * main grid to it and refreshes the column totals. Horizontal scrolling and column widths are
 * mirrored between the grids, and the totals grid grows to make room for its scrollbar. Most
 * handlers catch errors and show them in a message box.
 */
using BasicTools;
using BasicTools.BLL;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace UserControls.UIL
{
    public partial class ReportGridControl : UserControl
    {
        /// <summary>
        /// Relayed from the main grid's CellDoubleClick with that grid as sender, so subscribers
        /// get main-grid row and column indexes.
        /// </summary>
        public event EventHandler<DataGridViewCellEventArgs> CellDoubleClick;
        public event EventHandler<MouseEventArgs> MouseUp;

        /// <summary>
        /// Index of the totals column whose header reads "Total"; 0 gives no caption, and the value
        /// must be below the filter grid's column count to take effect.
        /// </summary>
        public int TotalCaption { get; set; }
        /// <summary>
        /// Name of a main-grid column that SetColumnDisplay makes read-only, left-aligned and
        /// unfocusable; null or empty skips this.
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// Index of a column that decides which rows enter manual totals: rows whose value there
        /// unboxes to 0 are left out, and 0 here counts every row. Used only when the main grid has
        /// no data source.
        /// </summary>
        public int TotalValidation { get; set; }
        /// <summary>
        /// When set, releasing the left button over several selected cells shows their sum and
        /// average in this tooltip.
        /// </summary>
        public ToolTip ToolTipTotal { get; set; }

        /// <summary>
        /// Passes straight through to the main grid; the filter and totals grids keep their own
        /// read-only settings.
        /// </summary>
        public bool ReadOnly
        {
            get { return this.dgcMain.ReadOnly; }
            set { this.dgcMain.ReadOnly = value; }
        }

        /// <summary>
        /// Backing flag for ShowTotalRow; ShowColumnTotal returns early when it is false, and
        /// SetColumnDisplay reapplies it to the totals grid's visibility.
        /// </summary>
        private bool blnTotalRow = true;
        public bool ShowFilterRow
        {
            get { return blnHeaderRow; }
            set
            {
                this.blnHeaderRow = value;
                dgvHeader.Visible = blnHeaderRow;
            }
        }

        /// <summary>
        /// Backing flag for ShowFilterRow.
        /// </summary>
        private bool blnHeaderRow = true;
        public bool ShowTotalRow
        {
            get { return blnTotalRow; }
            set
            {
                this.blnTotalRow = value;
                this.dgvTotal.Visible = blnTotalRow;
            }
        }

        private DGVColumn[] gcColumns;
        public DGVColumn[] GridColumns
        {
            get
            {
                return gcColumns;
            }
            set
            {
                gcColumns = value;
                // Columns are built only when the array has a non-null first entry; null, an empty
                // array or a null first entry just store the value.
                if (GridColumns != null &&
                    GridColumns.Count() > 0 &&
                    GridColumns[0] != null)
                {
                    this.SetColumnDisplay();
                    this.ShowScrollbar();
                }
            }
        }

        /// <summary>
        /// Unfiltered source, kept apart from the main grid's DataSource, which after filtering
        /// points to a filtered copy instead.
        /// </summary>
        private DataTable dtRptData = new DataTable();
        public DataTable ReportSource
        {
            get
            {
                return dtRptData;
            }

            set
            {
                // Both the filter base and the binding are replaced, so a filter typed earlier is
                // not reapplied until the filter row is edited again.
                dtRptData = value;
                dgcMain.DataSource = value;
            }
        }

        public ReportGridControl()
        {
            InitializeComponent();
        }

        private void ReportGridControl_Load(object sender, EventArgs e)
        {
            try
            {
                this.ShowScrollbar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unbinds first because a bound DataGridView refuses Rows.Clear; the stored ReportSource
        /// table is left as it was.
        /// </summary>
        public virtual void ClearRows()
        {
            try
            {
                if (this.dgcMain.DataSource != null)
                {
                    this.dgcMain.DataSource = null;
                }
                this.dgcMain.Rows.Clear();
                this.dgvTotal.Rows.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ClearRows", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sizes the totals grid: 30 pixels when its visible columns fit across it, 50 when they
        /// are at least as wide and a horizontal scrollbar needs room. With the grid 208 wide and
        /// columns totalling 300, the height is 50.
        /// </summary>
        private void ShowScrollbar()
        {
            int intHeight = 50;
            try
            {
                if (this.dgvTotal.Width > this.dgvTotal.Columns.GetColumnsWidth(DataGridViewElementStates.Visible))
                {
                    intHeight = 30;
                }

                this.dgvTotal.Height = intHeight;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowScrollbar", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The main grid builds its own columns first; the loop below then relies on main-grid
        /// column i matching GridColumns[i] when it sets DataPropertyName.
        /// </summary>
        public void SetColumnDisplay()
        {
            int intColumn = 0;
            int intCtr = 0;
            try
            {

                this.dgcMain.GridColumns = GridColumns;
                this.dgcMain.SetColumnDisplay();

                if (GridColumns == null)
                {
                    MessageBox.Show("Grid Columns not specified", "SetColumnDisplay", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }

                intColumn = GridColumns.Count();
                dgvTotal.Columns.Clear();
                dgvHeader.Columns.Clear();
                for (intCtr = 0; intCtr < intColumn; intCtr++)
                {
                    if (GridColumns[intCtr] != null)
                    {
                        dgvTotal.Columns.Add(GridColumns[intCtr].Name, GridColumns[intCtr].Title);
                        // Header text is blanked because ShowColumnTotal and the Total caption
                        // later write into these headers, which is where totals are displayed.
                        dgvTotal.Columns[intCtr].HeaderText = "";
                        dgvTotal.Columns[intCtr].ReadOnly = true;
                        // Width never drops below the column's minimum, so a configured width of 2
                        // with a minimum of 5 gives 5.
                        dgvTotal.Columns[intCtr].Width = Math.Max(GridColumns[intCtr].Width, dgvTotal.Columns[intCtr].MinimumWidth);
                        dgvTotal.Columns[intCtr].Visible = GridColumns[intCtr].Visible;
                        dgvTotal.Columns[intCtr].DefaultCellStyle.Alignment = GridColumns[intCtr].Align;
                        dgvTotal.Columns[intCtr].HeaderCell.Style.Alignment = GridColumns[intCtr].Align;

                        dgvHeader.Columns.Add(GridColumns[intCtr].Name, GridColumns[intCtr].Title);
                        // Filter cells stay editable so users can type criteria into them.
                        dgvHeader.Columns[intCtr].ReadOnly = false;
                        dgvHeader.Columns[intCtr].Width = Math.Max(GridColumns[intCtr].Width, dgvHeader.Columns[intCtr].MinimumWidth);
                        dgvHeader.Columns[intCtr].Visible = GridColumns[intCtr].Visible;
                        dgvHeader.Columns[intCtr].DefaultCellStyle.Alignment = GridColumns[intCtr].Align;

                        // Ties each main-grid column to a field of the bound data table.
                        dgcMain.Columns[intCtr].DataPropertyName = GridColumns[intCtr].Binding;
                    }
                }
                // Display order is set once every column has been added, as in the main grid.
                for (intCtr = 0; intCtr < intColumn; intCtr++)
                {
                    if (GridColumns[intCtr] != null)
                    {
                        // DataGridView rejects a DisplayIndex at or beyond the current column
                        // count, which is why this runs only after all columns exist.
                        dgvTotal.Columns[intCtr].DisplayIndex = GridColumns[intCtr].Order;
                        dgvHeader.Columns[intCtr].DisplayIndex = GridColumns[intCtr].Order;
                    }
                }
                dgvHeader.Rows.Clear();

                if (dgvHeader.Columns.Count > 0)
                {
                    // A single empty row holds one filter value per column; it is added only when
                    // there are columns.
                    dgvHeader.Rows.Add(1);
                }

                // Both side grids start at header height; ShowScrollbar below then resets the
                // totals grid to 30 or 50.
                dgvHeader.Height = dgvTotal.ColumnHeadersHeight;
                dgvTotal.Height = dgvTotal.ColumnHeadersHeight;

                if (TotalCaption != 0 && dgvHeader.Columns.Count > TotalCaption)
                {
                    dgvTotal.Columns[TotalCaption].HeaderText = "Total";
                }
                if (SerialNumber != "" && SerialNumber != null)
                {
                    dgcMain.Columns[SerialNumber].ReadOnly = true;
                    // Marks the serial column unfocusable in its column definition, found through
                    // the column's index in the main grid.
                    GridColumns[dgcMain.Columns[SerialNumber].Index].Focus = false;
                    dgcMain.Columns[SerialNumber].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }

                dgvTotal.ReadOnly = true;
                dgvHeader.ReadOnly = false;
                // With auto-generation off, rebinding in the filter handler does not add columns
                // for table fields that GridColumns does not list.
                dgcMain.AutoGenerateColumns = false;
                dgvTotal.AutoGenerateColumns = false;
                dgvHeader.AutoGenerateColumns = false;

                this.ShowScrollbar();
                this.dgvTotal.Visible = this.blnTotalRow;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SetColumnDisplay", MessageBoxButtons.OK,
                        MessageBoxIcon.Error); ;
            }
        }

        /// <summary>
        /// Writes each flagged column's sum, formatted "0.00" (1234.5 becomes "1234.50"), into the
        /// totals grid's column header; column 0 is never totalled because the loop starts at 1.
        /// </summary>
        public void ShowColumnTotal()
        {
            double decTotal = 0;
            double decValue = 0;
            try
            {
                if (!this.blnTotalRow) return;
                if (GridColumns == null)
                {
                    MessageBox.Show("Grid Columns not specified", "ShowColumnTotal", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }

                for (int c = 1; c < dgcMain.Columns.Count; c++)
                {

                    if (GridColumns[c].Total)
                    {
                        if (dgcMain.DataSource != null)
                        {
                            // Columns absent from the bound table keep their previous header text.
                            if (((DataTable)dgcMain.DataSource).Columns.Contains(GridColumns[c].Name))
                            {
                                // Compute sums the whole bound table, which after filtering is the
                                // filtered copy, so totals follow the filter; TotalValidation does
                                // not apply in this branch.
                                decTotal = BLCommon.UnboxDouble(((DataTable)dgcMain.DataSource).Compute("SUM(" + GridColumns[c].Name + ")", ""));

                                dgvTotal.Columns[c].HeaderText = decTotal.ToString("0.00");
                            }
                        }
                        else
                        {
                            decTotal = 0;
                            // Manual sum over unbound rows: with values 5 and 7 and validation
                            // cells 1 and 0, only the 5 counts and the header reads "5.00".
                            for (int r = 0; r < dgcMain.Rows.Count; r++)
                            {

                                decValue = BLCommon.UnboxDouble(dgcMain.Rows[r].Cells[c].Value);
                                if (TotalValidation == 0 || BLCommon.UnboxDouble(dgcMain.Rows[r].Cells[TotalValidation].Value) != 0)
                                {
                                    decTotal += decValue;
                                }
                            }
                            dgvTotal.Columns[c].HeaderText = decTotal.ToString("0.00");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowColumnTotal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds up selected cells whose displayed text parses as a number and shows the result for
        /// three seconds at the pointer, offset by the parent's top.
        /// </summary>
        private void dgcMain_MouseUp(object sender, MouseEventArgs e)
        {
            double dblValue = 0;
            double dblTotal = 0;
            string strtempTotal = "";

            try
            {
                if (e.Button == MouseButtons.Left && ToolTipTotal != null && dgcMain.SelectedCells.Count > 1)
                {
                    string strHeaderText = dgcMain.Columns[dgcMain.SelectedCells[0].ColumnIndex].Name;
                    for (int i = 0; i < dgcMain.SelectedCells.Count; i++)
                    {
                        if (double.TryParse(dgcMain.SelectedCells[i].FormattedValue.ToString(), out dblValue))
                        {
                            dblTotal += dblValue;
                        }
                    }

                    // Nothing appears when the sum is zero or negative.
                    if (dblTotal > 0)
                    {
                        strtempTotal = "Total : " + dblTotal.ToString() + Environment.NewLine;
                        ToolTipTotal.ToolTipTitle = strtempTotal;
                        // The average divides by every selected cell, numeric or not: "10", "20"
                        // and "abc" give total 30 and average 10.
                        strtempTotal = "Agerage : " + Math.Round(dblTotal / dgcMain.SelectedCells.Count, 2).ToString();

                        ToolTipTotal.Show(strtempTotal, this, e.X, e.Y + this.Parent.Top, 3000);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV MouseUp", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Set while one grid's scroll is being copied to the others, so any Scroll raised by those
        /// offset changes returns without echoing back.
        /// </summary>
        private bool blnScrolling = false;
        private void dgcMain_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            try
            {
                // Only horizontal moves are mirrored; the main grid scrolls vertically on its own.
                if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {
                    if (!blnScrolling)
                    {
                        blnScrolling = true;
                        dgvTotal.HorizontalScrollingOffset = e.NewValue;
                        dgvHeader.HorizontalScrollingOffset = e.NewValue;
                        blnScrolling = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGC Scroll", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvTotal_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (!blnScrolling)
                {
                    blnScrolling = true;
                    dgcMain.HorizontalScrollingOffset = e.NewValue;
                    dgvHeader.HorizontalScrollingOffset = e.NewValue;
                    blnScrolling = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGC Scroll", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvHeader_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (!blnScrolling)
                {
                    blnScrolling = true;
                    dgcMain.HorizontalScrollingOffset = e.NewValue;
                    dgvTotal.HorizontalScrollingOffset = e.NewValue;
                    blnScrolling = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGC Scroll", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgcMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Widths are copied by index only when the totals grid has a column there, which
                // skips main-grid width changes before the side grids have columns.
                if (dgvTotal.Columns.Count > e.Column.Index)
                {
                    dgvHeader.Columns[e.Column.Index].Width = e.Column.Width;
                    dgvTotal.Columns[e.Column.Index].Width = e.Column.Width;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV ColumnWidthChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Width changes in either side grid only resize the totals grid; they are not copied back
        /// to the main grid.
        /// </summary>
        private void dgvTotal_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                this.ShowScrollbar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV ColumnWidthChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvHeader_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                this.ShowScrollbar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV ColumnWidthChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Quotes a value for a DataView RowFilter literal: single quotes are doubled and, for LIKE
        /// patterns, [, ], * and % are wrapped in brackets so they match literally. "O'Br[1]%" with
        /// blnLike becomes "O''Br[[]1[]][%]".
        /// </summary>
        private static string EscapeFilterValue(object value, bool blnLike)
        {
            StringBuilder sbValue = new StringBuilder();
            foreach (char ch in Convert.ToString(value))
            {
                if (ch == '\'')
                {
                    sbValue.Append("''");
                }
                else if (blnLike && (ch == '[' || ch == ']' || ch == '*' || ch == '%'))
                {
                    sbValue.Append('[').Append(ch).Append(']');
                }
                else
                {
                    sbValue.Append(ch);
                }
            }
            return sbValue.ToString();
        }

        /// <summary>
        /// Reapplies every column filter starting from the unfiltered ReportSource, so clearing a
        /// filter cell brings rows back. Each non-blank cell narrows the table left by the previous
        /// column, giving an AND of all conditions, then the main grid is rebound to the result and
        /// totals are refreshed. Does nothing while the main grid is unbound.
        /// </summary>
        private void dgvHeader_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataView dvFilter;
            double decFilterString = 0;
            DataTable dt = new DataTable();
            try
            {
                if (dgcMain.DataSource != null)
                {
                    dt = dtRptData;
                    dvFilter = new DataView(dt);

                    for (int c = 0; c < dgvHeader.Columns.Count; c++)
                    {
                        dvFilter = new DataView(dt);
                        // Blank cells add no condition, but the table is still copied below.
                        if (BLCommon.UnboxString(dgvHeader.Rows[0].Cells[c].Value, 250) != "" && dgvHeader.Rows[0].Cells[c].Value != null)
                        {
                            // Mono leaves a bound column's ValueType unset: the table column's type stands for it.
                            Type typValue = dgcMain.Columns[c].ValueType ?? (dt.Columns.Contains(dgcMain.Columns[c].Name) ? dt.Columns[dgcMain.Columns[c].Name].DataType : null);
                            // Text filters match by prefix, so "ab" keeps both "ab" and "abc".
                            if (typValue == typeof(string))
                            {
                                dvFilter.RowFilter = dgcMain.Columns[c].Name + " LIKE '" + EscapeFilterValue(dgvHeader.Rows[0].Cells[c].Value, true) + "%'";
                            }
                            else if (typValue == typeof(DateTime))
                            {
                                // An entry that fails the date check leaves this column
                                // unfiltered.
                                if (BLCommon.CheckIsDate(dgvHeader.Rows[0].Cells[c].Value))
                                {
                                    dvFilter.RowFilter = dgcMain.Columns[c].Name + " = '" + EscapeFilterValue(dgvHeader.Rows[0].Cells[c].Value, false) + "'";
                                }
                            }
                            else
                            {
                                // Any other type, including an unknown one, is compared as a
                                // number; the invariant culture keeps the decimal separator a dot
                                // in the filter text.
                                decFilterString = BLCommon.UnboxDouble(dgvHeader.Rows[0].Cells[c].Value);
                                dvFilter.RowFilter = dgcMain.Columns[c].Name + " = " + decFilterString.ToString(CultureInfo.InvariantCulture);
                            }

                        }
                        // Feeding this copy into the next iteration is what chains the column
                        // conditions together.
                        dt = dvFilter.ToTable();
                    }

                    dgcMain.DataSource = dt;

                    this.ShowColumnTotal();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Selection is highlighted only while the filter row has focus; on leave it returns to the
        /// window color. Errors here and in the Leave handler are ignored.
        /// </summary>
        private void dgvHeader_Enter(object sender, EventArgs e)
        {
            try
            {
                dgvHeader.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            }
            catch (Exception)
            {
            }
        }

        private void dgvHeader_Leave(object sender, EventArgs e)
        {
            try
            {
                dgvHeader.DefaultCellStyle.SelectionBackColor = SystemColors.Window;
            }
            catch (Exception)
            {
            }
        }

        private void dgcMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.CellDoubleClick != null)
                {
                    this.CellDoubleClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGC Main CellDoubleClick", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Delete or Backspace empties the current filter cell and reruns filtering at once; the
        /// filter handler does not read its event arguments, so null is passed. Errors are ignored.
        /// </summary>
        private void dgvHeader_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete | e.KeyCode == Keys.Back)
                {
                    dgvHeader.CurrentCell.Value = null;
                    this.dgvHeader_CellEndEdit(sender, null);
                }
            }
            catch (Exception)
            {

            }
        }

        private void ReportGridControl_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (this.CellDoubleClick != null)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGC Main CellDoubleClick", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
    }
}
