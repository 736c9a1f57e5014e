/*
 * Edits the nutrition and ingredient lines of one item on the base settings sheet. The item list
 * fills the transaction-type combo. Each selection loads that item's lines into dtNutrients, which
 * is bound to the grid, so grid edits land in that table. Save stamps every line with the item and
 * numbers the lines that have no number before it hands the table to BLItemNutrients. Delete
 * removes all lines of the item and then reloads them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using Inventory.BLL;

namespace Inventory.UIL
{
    /// <summary>
    /// Nutritional values: the numbered nutrition and ingredient lines of one item (printed on its
    /// labels), read, saved and deleted through BLItemNutrients.
    /// </summary>
    public class frmNutritionLabels : frmSettingsSheet
    {
        /// <summary>
        /// Used by every action; its objErr carries the message shown when a call fails.
        /// </summary>
        BLItemNutrients blNutrients = new BLItemNutrients();
        /// <summary>
        /// Bound to the grid; Save reads the edits from this table, so it must be the one last
        /// loaded.
        /// </summary>
        DataTable dtNutrients = new DataTable();

        public frmNutritionLabels()
        {
            Name = "frmNutritionLabels";
            Text = "Nutritional Values";
            ClientSize = new System.Drawing.Size(790, 570);
            lblTransType.Text = "Item";
            cboTransType.Width = 400;
            HideSeries();
            btnDelete.Visible = true;
            UseGrid(GridColumn("SerialNumber", "No", 50), GridColumn("NutritionalValues", "Nutritional Values", 330), GridColumn("ItemIngredients", "Ingredients", 330));
        }

        protected override void LoadDetails()
        {
            cboTransType.DataSource = new BLConfigBarCode().SearchItemDetails();
            // Starts with no item selected, so the first ShowDetails runs with item number 0.
            cboTransType.SelectedIndex = -1;
            ShowDetails();
        }

        protected override void ShowDetails()
        {
            int intItemNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
            dtNutrients = blNutrients.FindDetails(intItemNumber);
            // On a failed find the grid keeps its previous table.
            if (dtNutrients == null)
            {
                MessageBox.Show(blNutrients.objErr.ErrorMessage, "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            dgvSettings.DataSource = dtNutrients;
        }

        protected override void SaveDetails()
        {
            int intItemNumber = 0;
            int intSerial = 0;
            // Commits the cell being edited into dtNutrients; otherwise the last typed value would
            // be missed.
            dgvSettings.EndEdit();
            intItemNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
            // Every line belongs to the selected item; lines without a number take the next one.
            foreach (DataRow drLine in dtNutrients.Rows)
            {
                // Fields of a deleted DataRow cannot be read or written.
                if (drLine.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                drLine["ItemNumber"] = intItemNumber;
                if (BLCommon.UnboxInteger(drLine["SerialNumber"]) == 0)
                {
                    // Numbering continues from the highest number seen so far: lines numbered 3,
                    // 0, 0 become 3, 4, 5.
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

        protected override void DeleteDetails()
        {
            int intItemNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
            // Item number 0 means no item is selected.
            if (intItemNumber == 0)
            {
                MessageBox.Show("Please select the item", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboTransType.Focus();
                return;
            }
            // The default button is No, so pressing Enter keeps the lines.
            if (MessageBox.Show("Are you sure to delete the nutritional values of this item?", "Delete", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            if (blNutrients.DeleteDetails(intItemNumber))
            {
                // On success the grid is reloaded for the same item.
                ShowDetails();
            }
            else
            {
                MessageBox.Show(blNutrients.objErr.ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
