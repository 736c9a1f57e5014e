using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Nutritional values: the numbered nutrition and ingredient lines of one item (printed on its
    /// labels), read, saved and deleted through BLItemNutrients.
    /// </summary>
    public partial class frmNutritionLabels : Form
    {
        BLItemNutrients blNutrients = new BLItemNutrients();
        DataTable dtNutrients = new DataTable();

        public frmNutritionLabels()
        {
            InitializeComponent();
        }

        private void frmNutritionLabels_Load(object sender, EventArgs e)
        {
            try
            {
                dgvNutrients.AutoGenerateColumns = false;
                cboItem.DataSource = new BLConfigBarCode().SearchItemDetails();
                cboItem.SelectedIndex = -1;
                ShowDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowDetails()
        {
            int intItemNumber = 0;
            try
            {
                intItemNumber = BLCommon.UnboxInteger(cboItem.SelectedValue);
                dtNutrients = blNutrients.FindDetails(intItemNumber);
                if (dtNutrients == null)
                {
                    MessageBox.Show(blNutrients.objErr.ErrorMessage, "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                dgvNutrients.DataSource = dtNutrients;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int intItemNumber = 0;
            int intSerial = 0;
            try
            {
                dgvNutrients.EndEdit();
                intItemNumber = BLCommon.UnboxInteger(cboItem.SelectedValue);
                // Every line belongs to the selected item; lines without a number take the next one.
                foreach (DataRow drLine in dtNutrients.Rows)
                {
                    if (drLine.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    drLine["ItemNumber"] = intItemNumber;
                    if (BLCommon.UnboxInteger(drLine["SerialNumber"]) == 0)
                    {
                        drLine["SerialNumber"] = intSerial + 1;
                    }
                    intSerial = Math.Max(intSerial, BLCommon.UnboxInteger(drLine["SerialNumber"]));
                }
                dtNutrients.AcceptChanges();
                if (blNutrients.SaveDetails(dtNutrients))
                {
                    MessageBox.Show("Nutritional values saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(blNutrients.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int intItemNumber = 0;
            try
            {
                intItemNumber = BLCommon.UnboxInteger(cboItem.SelectedValue);
                if (intItemNumber == 0)
                {
                    MessageBox.Show("Please select the item", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboItem.Focus();
                    return;
                }
                if (MessageBox.Show("Are you sure to delete the nutritional values of this item?", "Delete", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                if (blNutrients.DeleteDetails(intItemNumber))
                {
                    ShowDetails();
                }
                else
                {
                    MessageBox.Show(blNutrients.objErr.ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cboItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDetails();
        }
    }
}
