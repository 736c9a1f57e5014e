/*
 * Shows a borderless lookup grid under another control and hands the chosen row back to it. A
 * caller binds a table through LookupData, sets DropDownColumns and SourceControl, and then sets
 * NameColumn or SearchText, which filters the rows and lays out the columns. Enter or a cell click
 * reads the current row into NumberColumn and NameColumn, returns focus to SourceControl and
 * closes the form. While closing, the form reads the row again and sets ValidSearch. Escape only
 * hides the form, so the last values stay.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using BasicTools.BLL;

namespace UserControls.UIL
{
    public partial class frmSearchDropdown : Form
    {
        /// <summary>
        /// Errors from setup are shown in a message box rather than thrown, so the form is still
        /// created.
        /// </summary>
        public frmSearchDropdown()
        {
            InitializeComponent();
            try
            {
                FormInitialize();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "FRM", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        public void FormInitialize()
        {
            try
            {
                // Without this, binding a DataTable would add a column for every table column; now
                // only the designer columns show data, matched by DataPropertyName.
                this.dgvSearch.AutoGenerateColumns = false;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "FormInitialize", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void frmSearchDropdown_Load(object sender, EventArgs e)
        {
            try
            {
                // The name column starts as wide as the whole form; any failure here is ignored.
                dgvSearch.Columns["dgvColString"].Width = this.Width;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Sets each column's width as a percentage of the grid width. Any exception is swallowed,
        /// so a bad DropDownColumns array leaves the widths unchanged.
        /// </summary>
        private void frmSearchDropdown_Resize(object sender, EventArgs e)
        {
            int tw = 0;
            int w = 0;
            try
            {
                if (grdColsWidth == null)
                {
                    dgvSearch.Columns["dgvColString"].Width = dgvSearch.Width;
                    return;
                }
                // Twenty pixels are held back from the grid width before the percentages are
                // applied.
                tw = dgvSearch.Width - 20;
                // Starts at 1 because grid column 0 is the hidden serial-number column; entry i in
                // DropDownColumns sizes grid column i.
                for (int i = 1; i < grdColsWidth.Count(); i++)
                {                    
                    // Integer math: with the grid 284 wide, tw is 264, and 50 percent gives 264 *
                    // 50 / 100 = 132.
                    w = tw * grdColsWidth[i].Width / 100;
                    dgvSearch.Columns[i].Width = w;
                    // A zero percentage, or one that rounds down to zero, hides the column.
                    if (w == 0)
                        dgvSearch.Columns[i].Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The dropdown is shown without taking focus, so the control the user types in keeps the
        /// keyboard.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
        /// <summary>
        /// Closing code writes this field directly rather than through NameColumn, so reading a row
        /// does not run the filter again.
        /// </summary>
        private string mSearchString = "";
        private string mSearchText = "";
        private System.Data.DataTable dtTable = new System.Data.DataTable();

        private void dgvSearch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Hide rather than Close, so FormClosing does not run and the earlier values and
                // ValidSearch are kept.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Hide();
                }
                else if (e.KeyCode == Keys.Return)
                {
                    GetSearchValues();
                    // Focus goes back to the source control before the form closes; Close then
                    // runs DataSearch_FormClosing, which reads the row again.
                    this.SourceControl.Focus();
                    this.Close();
                    // The check uses the base type, so only controls whose direct parent type is
                    // TextBox or DataGridView match; a plain TextBox has TextBoxBase as its base
                    // type and gets neither branch.
                    System.Type waytoget = SourceControl.GetType().BaseType;

                    if (waytoget == (new TextBox()).GetType())
                    {
                        this.SourceControl.Text = NameColumn;
                    }
                    else if (waytoget == (new DataGridView()).GetType())
                    {
                        ((DataGridView)this.SourceControl).EndEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MasterSearch_Deactivate(object sender, EventArgs e)
        {
            try
            {
                // Losing activation puts the dropdown on top again, so it stays above the form it
                // was opened from.
                this.TopMost = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MasterSearch Deactivate", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Binds the whole table unfiltered; the next LookupSearch replaces the grid's source with
        /// a filtered DataView over this table.
        /// </summary>
        public DataTable LookupData
        {
            get { return dtTable; }
            set 
            { 
                dtTable = value;
                dgvSearch.DataSource = value;
            }
        }
        private void LookupSearch()
        {
            int tw = 0;
            try
            {
                if (dtTable == null)
                    return;
                if (dtTable.Columns.Count == 0)
                    return;
                DataView dv = new DataView(dtTable);
                // The filter text is built from NameColumn, not SearchText, whichever property
                // started the search.
                dv.RowFilter = BLGeneral.RowFilterCondition(NameColumn, 1);
                dgvSearch.DataSource = dv;

                dgvSearch.Columns["SlNumber"].Visible = false;
                dgvSearch.Columns["dgvColValue"].Visible = false;

                // With no column layout, only the name column shows, at full width and with no
                // headers.
                if (grdColsWidth == null)
                {
                    dgvSearch.ColumnHeadersVisible = false;
                    dgvSearch.Columns["dgvColString"].Width = dgvSearch.Width;
                }
                else
                {
                    tw = dgvSearch.Width - 20;
                    dgvSearch.ColumnHeadersVisible = true;
                    // Only grid columns 1 to 3 (name, code, price) are sized and aligned here, so
                    // DropDownColumns needs at least four entries; each width is kept at or above
                    // the column's MinimumWidth.
                    for (int i = 1; i < 4; i++)
                    {
                        dgvSearch.Columns[i].Width = Math.Max(tw * grdColsWidth[i].Width / 100, dgvSearch.Columns[i].MinimumWidth);
                        dgvSearch.Columns[i].HeaderCell.Style.Alignment = grdColsWidth[i].Align;
                        dgvSearch.Columns[i].DefaultCellStyle.Alignment = grdColsWidth[i].Align;
                        // Format shows the column with two decimals, for example 12.5 as 12.50.
                        if (grdColsWidth[i].Format)
                            dgvSearch.Columns[i].DefaultCellStyle.Format = "0.00";
                    }
                }

                // The first match is selected, so Enter straight away picks it.
                if (dgvSearch.Rows.Count > 0)
                    dgvSearch.Rows[0].Selected = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lookup Search", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private long mSearchValue = 0;
        public long NumberColumn
        {
            get { return mSearchValue; }
            set { mSearchValue = value; }
        }
        /// <summary>
        /// Setting this runs the filter at once, so set LookupData and DropDownColumns first.
        /// </summary>
        public string NameColumn
        {
            get { return mSearchString; }
            set
            {
                mSearchString = value;
                LookupSearch();
            }
        }
        public string SearchText
        {
            get { return mSearchText; }
            set
            {
                mSearchText = value;
                LookupSearch();
            }
        }
        public void Position(int intLeft, int intTop)
        {
            try
            {
                this.Left = intLeft;
                this.Top = intTop;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Position", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// True only after a row was read on closing or by GetSearchValues; false when the grid had
        /// no row.
        /// </summary>
        public bool ValidSearch { get; set; }

        /// <summary>
        /// A selected row comes first, then the current row; with neither, the value is 0, the name
        /// is empty and ValidSearch is false.
        /// </summary>
        private void DataSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (dgvSearch.SelectedRows.Count > 0)
                {
                    mSearchValue = Convert.ToInt64(dgvSearch.SelectedRows[0].Cells["dgvColValue"].Value);
                    mSearchString = Convert.ToString(dgvSearch.SelectedRows[0].Cells["dgvColString"].Value).Trim();
                    ValidSearch = true;
                    return;
                }
                if (dgvSearch.CurrentRow != null)
                {
                    mSearchValue = Convert.ToInt64(dgvSearch.CurrentRow.Cells["dgvColValue"].Value);
                    mSearchString = Convert.ToString(dgvSearch.CurrentRow.Cells["dgvColString"].Value).Trim();
                    ValidSearch = true;
                    return;
                }
                mSearchValue = 0;
                mSearchString = "";
                ValidSearch = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DataSearch FormClosing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DataSearch_VisibleChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// ValidSearch is cleared first, so it stays false when there is no current row.
        /// </summary>
        public void GetSearchValues()
        {
            try
            {
                ValidSearch = false;

                if (dgvSearch.CurrentRow != null)
                {
                    this.ValidSearch = true;
                    mSearchValue = BLCommon.UnboxLongInt(dgvSearch.CurrentRow.Cells["dgvColValue"].Value);
                    mSearchString = BLCommon.UnboxString(dgvSearch.CurrentRow.Cells["dgvColString"].Value, 250);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GetSearchValues", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Must be set before Enter or a click, or the handlers end in the error message box.
        /// </summary>
        public Control SourceControl { get; set; }

        private void dgvSearch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// A single click picks the row, the same way Enter does.
        /// </summary>
        private void dgvSearch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GetSearchValues();
                this.SourceControl.Focus();
                this.Close();
                System.Type waytoget = SourceControl.GetType().BaseType;

                if (waytoget == (new TextBox()).GetType())
                {
                    this.SourceControl.Text = NameColumn;
                }
                else if (waytoget == (new DataGridView()).GetType())
                {
                    ((DataGridView)this.SourceControl).EndEdit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV CellClick", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Indexed by grid column position; entry 0 is never read.
        /// </summary>
        private DGVWidth[] grdColsWidth;
        public DGVWidth[] DropDownColumns
        {
            get { return grdColsWidth; }
            set { grdColsWidth = value; }
        }
    }
}
