using System;
using System.Data;
using System.Windows.Forms;

using MyLibrary = BasicTools.BLL.BLCommon;

namespace Inventory.UIL
{
    /* Form Name		: frmSearchItemUnits
     * Description		: Asks for one of the units of an item (the basic unit and its other units with the
     *                    quantity of basic units in each); the choice goes into ItemBasic.
     */
    public partial class frmSearchItemUnits : Form
    {
        /// <summary>
        /// Set by the caller before the dialog is shown. On a selection the chosen values are
        /// written into this object, and the caller reads them after the dialog hides.
        /// </summary>
        public BOL.BOMstrItemBatch ItemBasic;

        public DataTable DataItemUnits { get; set; }

        public frmSearchItemUnits()
        {
            InitializeComponent();
        }

        private void frmSearchItemUnits_Load(object sender, EventArgs e)
        {
            try
            {
                dgvMain.AutoGenerateColumns = false;
                dgvMain.DataSource = DataItemUnits;
                if (ItemBasic != null)
                {
                    lblTitle.Text = "Select Item Unit (Item: " + ItemBasic.ItemName + ")";
                }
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
                    ItemBasic.UnitNumber = MyLibrary.UnboxInteger(dgvMain.SelectedRows[0].Cells["dgvcUnitNumber"].Value);
                    ItemBasic.UnitName = MyLibrary.UnboxString(dgvMain.SelectedRows[0].Cells["dgvcUnitName"].Value, 250);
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
