using System;
using System.Data;
using System.Windows.Forms;

using MyLibrary = BasicTools.BLL.BLCommon;

namespace Inventory.UIL
{
    /* Form Name		: frmSearchItemPlusPrice
     * Description		: Asks which of the items, batches and units found for a code typed with a price
     *                    ("code+price") is meant; the choice goes into ItemBasic.
     */
    public partial class frmSearchItemPlusPrice : Form
    {
        /// <summary>
        /// Set by the caller before the dialog is shown. On a selection the chosen values are
        /// written into this object, and the caller reads them after the dialog hides.
        /// </summary>
        public BOL.BOMstrItemBatch ItemBasic;

        public DataTable DataItemBatch { get; set; }

        public frmSearchItemPlusPrice()
        {
            InitializeComponent();
        }

        private void frmSearchItemPlusPrice_Load(object sender, EventArgs e)
        {
            try
            {
                dgvMain.AutoGenerateColumns = false;
                dgvMain.DataSource = DataItemBatch;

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
                    ItemBasic.ItemNumber = MyLibrary.UnboxLongInt(dgvMain.SelectedRows[0].Cells["dgvcItemNumber"].Value);
                    ItemBasic.ItemCode = MyLibrary.UnboxString(dgvMain.SelectedRows[0].Cells["dgvcItemCode"].Value, 250);
                    ItemBasic.ItemName = MyLibrary.UnboxString(dgvMain.SelectedRows[0].Cells["dgvcItemName"].Value, 250);
                    ItemBasic.BatchNumber = MyLibrary.UnboxLongInt(dgvMain.SelectedRows[0].Cells["dgvcBatchNumber"].Value);
                    ItemBasic.BatchCode = MyLibrary.UnboxString(dgvMain.SelectedRows[0].Cells["dgvcBatchCode"].Value, 250);
                    ItemBasic.UnitNumber = MyLibrary.UnboxInteger(dgvMain.SelectedRows[0].Cells["dgvcUnitNumber"].Value);
                    ItemBasic.UnitCode = MyLibrary.UnboxString(dgvMain.SelectedRows[0].Cells["dgvcUnitCode"].Value, 250);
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
