using System;
using System.Data;
using System.Windows.Forms;

using BasicTools.BLL;

namespace UserControls.UIL
{
    /// <summary>
    /// Modal master search: lists dtDataSearch (NameColumn, NumberColumn, and where present
    /// CodeColumn and RemarksColumn), narrows it as the search text is typed, and hands the
    /// picked row back in lngMstrNumber, strMstrString, strCodeString and strRemarkString.
    /// Closed without a pick, lngMstrNumber stays 0.
    /// </summary>
    public partial class frmSearchPopup : Form
    {
        public DataTable dtDataSearch = new DataTable();
        public long lngMstrNumber;
        public string strMstrString = "";
        public string strCodeString = "";
        public string strRemarkString = "";

        /// <summary>Columns to show; when null the table's own columns show, NumberColumn hidden.</summary>
        public DGVColumn[] GridColumns { get; set; }

        public frmSearchPopup()
        {
            InitializeComponent();
        }

        private void frmSearchPopup_Load(object sender, EventArgs e)
        {
            try
            {
                lngMstrNumber = 0;
                SetColumnDisplay();
                SearchList();
                txtSearch.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SetColumnDisplay()
        {
            DataGridViewColumn dgvCol;
            try
            {
                if (GridColumns == null)
                {
                    dgvSearch.AutoGenerateColumns = true;
                    return;
                }
                dgvSearch.AutoGenerateColumns = false;
                dgvSearch.Columns.Clear();
                foreach (DGVColumn gcCol in GridColumns)
                {
                    if (gcCol == null) continue;
                    dgvCol = new DataGridViewTextBoxColumn();
                    dgvCol.Name = gcCol.Name;
                    dgvCol.DataPropertyName = string.IsNullOrEmpty(gcCol.Binding) ? gcCol.Name : gcCol.Binding;
                    dgvCol.HeaderText = gcCol.Title;
                    dgvCol.Width = gcCol.Width;
                    dgvCol.Visible = gcCol.Visible;
                    dgvCol.DefaultCellStyle.Alignment = gcCol.Align;
                    // The same decimals rule as DataGridControl.SetColumnDisplay.
                    if (gcCol.Format != 0)
                    {
                        dgvCol.DefaultCellStyle.Format = gcCol.Format <= 2 ? "0.00" : gcCol.Format == 3 ? "0.000" : "0.0000";
                    }
                    dgvSearch.Columns.Add(dgvCol);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SetColumnDisplay", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SearchList()
        {
            DataView dvSearch;
            try
            {
                if (dtDataSearch == null || !dtDataSearch.Columns.Contains("NameColumn"))
                {
                    return;
                }
                dvSearch = new DataView(dtDataSearch);
                if (txtSearch.Text.Trim() != "")
                {
                    dvSearch.RowFilter = BLGeneral.RowFilterCondition(txtSearch.Text, 1);
                }
                dgvSearch.DataSource = dvSearch;
                if (GridColumns == null && dgvSearch.Columns.Contains("NumberColumn"))
                {
                    dgvSearch.Columns["NumberColumn"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchList", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Takes the current row into the result fields and closes.</summary>
        private void SelectRow()
        {
            DataRowView drvRow;
            try
            {
                if (dgvSearch.CurrentRow == null || !(dgvSearch.CurrentRow.DataBoundItem is DataRowView))
                {
                    return;
                }
                drvRow = (DataRowView)dgvSearch.CurrentRow.DataBoundItem;
                lngMstrNumber = BLCommon.UnboxLongInt(drvRow["NumberColumn"]);
                strMstrString = BLCommon.UnboxString(drvRow["NameColumn"], 250);
                if (dtDataSearch.Columns.Contains("CodeColumn"))
                {
                    strCodeString = BLCommon.UnboxString(drvRow["CodeColumn"], 250);
                }
                if (dtDataSearch.Columns.Contains("RemarksColumn"))
                {
                    strRemarkString = BLCommon.UnboxString(drvRow["RemarksColumn"], 250);
                }
                this.Close();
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
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                    SelectRow();
                }
                else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    // The arrows move through the list while typing stays in the search box.
                    if (dgvSearch.CurrentRow != null)
                    {
                        int intRow = dgvSearch.CurrentRow.Index + (e.KeyCode == Keys.Down ? 1 : -1);
                        if (intRow >= 0 && intRow < dgvSearch.Rows.Count)
                        {
                            dgvSearch.CurrentCell = dgvSearch.Rows[intRow].Cells[dgvSearch.CurrentCell.ColumnIndex];
                        }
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
            if (e.RowIndex >= 0)
            {
                SelectRow();
            }
        }

        private void frmSearchPopup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
