using System;
using System.Data;
using System.Windows.Forms;

namespace Inventory.UIL
{
    /* Form Name		: frmSearchItemRows
     * Description		: Asks for one of the rows found for an item (its units, or the items, batches
     *                    and units found for a code typed with a price); the choice goes into ItemBasic.
     *                    frmSearchItemUnits and frmSearchItemPlusPrice give the columns and what a
     *                    row sets.
     */
    public partial class frmSearchItemRows : Form
    {
        /// <summary>
        /// Set by the caller before the dialog is shown. On a selection the chosen values are
        /// written into this object, and the caller reads them after the dialog closes.
        /// </summary>
        public BOL.BOMstrItemBatch ItemBasic;

        protected DataTable dtRows;

        public frmSearchItemRows()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A read-only column of the grid; a width of 0 keeps it hidden.
        /// </summary>
        protected static DataGridViewTextBoxColumn RowColumn(string strName, string strProperty, string strHeader, int intWidth)
        {
            return new DataGridViewTextBoxColumn { Name = strName, DataPropertyName = strProperty, HeaderText = strHeader, ReadOnly = true, Visible = intWidth > 0, Width = intWidth > 0 ? intWidth : 100 };
        }

        /// <summary>
        /// Writes the chosen row into ItemBasic.
        /// </summary>
        protected virtual void PickRow(DataGridViewRow dgvRow) { }

        private void frmSearchItemRows_Load(object sender, EventArgs e)
        {
            try
            {
                dgvMain.AutoGenerateColumns = false;
                dgvMain.DataSource = dtRows;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "FRM Load", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SelectRow();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            SelectRow();
        }

        private void dgvMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                SelectRow();
            }
        }

        private void SelectRow()
        {
            try
            {
                if (dgvMain.SelectedRows.Count == 1)
                {
                    PickRow(dgvMain.SelectedRows[0]);
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Please select one row", "Accept", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "SelectRow", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
